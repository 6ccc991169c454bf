/*
 * Lays a frame over an element by copying the element's Canvas offsets and current rendered size
 * when it is assigned; assigning null collapses the frame.
 */
namespace TeldeRex.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Frame over the element whose text is being edited; shown only while there is one.
    /// </summary>
    public class Editor : Control
    {
        private FrameworkElement _editorElement;

        public Editor()
        {
            DefaultStyleKey = typeof(Editor);
            Visibility = Visibility.Collapsed;
        }

        public FrameworkElement EditorElement
        {
            get { return _editorElement; }
            set
            {
                _editorElement = value;
                Visibility = value == null ? Visibility.Collapsed : Visibility.Visible;
                if (value == null)
                    return;
                Canvas.SetLeft(this, Canvas.GetLeft(value));
                Canvas.SetTop(this, Canvas.GetTop(value));
                // The size is read only once, on assignment. An element not yet laid out gives 0
                // by 0, and later moves or resizes are not followed until the property is set
                // again.
                Width = value.ActualWidth;
                Height = value.ActualHeight;
            }
        }
    }
}
