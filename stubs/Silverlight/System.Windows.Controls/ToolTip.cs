// Stand-in for Silverlight's ToolTip and ToolTipService: the tool tip of an element is kept.
using System.Windows;
using System.Windows.Controls.Primitives;

namespace System.Windows.Controls
{
    public class ToolTip : ContentControl
    {
        /// <summary>
        /// IsOpen is a plain value here: setting it shows nothing and never raises Opened or
        /// Closed, unlike Silverlight's ToolTip, which raises them as it opens and closes.
        /// </summary>
        public bool IsOpen { get; set; }

        public double HorizontalOffset { get; set; }

        public double VerticalOffset { get; set; }

        public PlacementMode Placement { get; set; }

        public event RoutedEventHandler Opened;

        public event RoutedEventHandler Closed;
    }

    public static class ToolTipService
    {
        public static readonly DependencyProperty ToolTipProperty = DependencyProperty.RegisterAttached("ToolTip", typeof(object), typeof(ToolTipService), new PropertyMetadata(null));
        public static readonly DependencyProperty PlacementProperty = DependencyProperty.RegisterAttached("Placement", typeof(PlacementMode), typeof(ToolTipService), new PropertyMetadata(PlacementMode.Mouse));

        public static object GetToolTip(DependencyObject element) { return element.GetValue(ToolTipProperty); }
        public static void SetToolTip(DependencyObject element, object value) { element.SetValue(ToolTipProperty, value); }
        public static PlacementMode GetPlacement(DependencyObject element) { return (PlacementMode)element.GetValue(PlacementProperty); }
        public static void SetPlacement(DependencyObject element, PlacementMode value) { element.SetValue(PlacementProperty, value); }
    }
}

namespace System.Windows.Controls.Primitives
{
    public enum PlacementMode
    {
        Bottom = 2,
        Right = 4,
        Mouse = 7,
        Left = 9,
        Top = 10
    }
}
