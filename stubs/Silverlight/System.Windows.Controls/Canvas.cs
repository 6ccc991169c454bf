// Stand-in for Silverlight's Canvas: Left/Top attached offsets (kept, not laid out).
using System.Windows;

namespace System.Windows.Controls
{
    public class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = DependencyProperty.RegisterAttached("Left", typeof(double), typeof(Canvas), new PropertyMetadata(0.0));
        public static readonly DependencyProperty TopProperty = DependencyProperty.RegisterAttached("Top", typeof(double), typeof(Canvas), new PropertyMetadata(0.0));

        public static double GetLeft(UIElement element)
        {
            return (double)element.GetValue(LeftProperty);
        }

        public static void SetLeft(UIElement element, double length)
        {
            element.SetValue(LeftProperty, length);
        }

        public static double GetTop(UIElement element)
        {
            return (double)element.GetValue(TopProperty);
        }

        public static void SetTop(UIElement element, double length)
        {
            element.SetValue(TopProperty, length);
        }

        /// <summary>Each child keeps the size it was given (its content's size when it joined); Left/Top place it.</summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (UIElement child in Children) child.Arrange(new Rect(0, 0, child.RenderSize.Width, child.RenderSize.Height));
            return finalSize;
        }
    }
}
