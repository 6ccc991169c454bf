// Stand-in for Silverlight's ScrollViewer: scroll offsets kept and clamped to the content's set size (no layout, so extents come from Width/Height).
using System.Windows;

namespace System.Windows.Controls
{
    public enum ScrollBarVisibility
    {
        Disabled,
        Auto,
        Hidden,
        Visible
    }

    public sealed class ScrollViewer : ContentControl
    {
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = DependencyProperty.RegisterAttached("HorizontalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(ScrollViewer), new PropertyMetadata(ScrollBarVisibility.Disabled));
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.RegisterAttached("VerticalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(ScrollViewer), new PropertyMetadata(ScrollBarVisibility.Visible));
        public static readonly DependencyProperty HorizontalOffsetProperty = DependencyProperty.Register("HorizontalOffset", typeof(double), typeof(ScrollViewer), new PropertyMetadata(0.0));
        public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.Register("VerticalOffset", typeof(double), typeof(ScrollViewer), new PropertyMetadata(0.0));

        public ScrollBarVisibility HorizontalScrollBarVisibility { get { return (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); } set { SetValue(HorizontalScrollBarVisibilityProperty, value); } }
        public ScrollBarVisibility VerticalScrollBarVisibility { get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); } set { SetValue(VerticalScrollBarVisibilityProperty, value); } }
        public double HorizontalOffset { get { return (double)GetValue(HorizontalOffsetProperty); } }
        public double VerticalOffset { get { return (double)GetValue(VerticalOffsetProperty); } }

        public double ViewportWidth { get { return ActualWidth; } }
        public double ViewportHeight { get { return ActualHeight; } }

        public double ExtentWidth { get { var fe = Content as FrameworkElement; return fe != null ? fe.ActualWidth : 0; } }

        public double ExtentHeight { get { var fe = Content as FrameworkElement; return fe != null ? fe.ActualHeight : 0; } }

        public double ScrollableWidth { get { return Math.Max(0, ExtentWidth - ViewportWidth); } }
        public double ScrollableHeight { get { return Math.Max(0, ExtentHeight - ViewportHeight); } }

        /// <summary>
        /// In this stub, the computed visibility depends only on whether there is room to scroll
        /// and ignores the ScrollBarVisibility settings. In Silverlight those settings decide it:
        /// Visible shows the bar even with nothing to scroll, and Disabled hides it.
        /// </summary>
        public Visibility ComputedHorizontalScrollBarVisibility { get { return ScrollableWidth > 0 ? Visibility.Visible : Visibility.Collapsed; } }
        public Visibility ComputedVerticalScrollBarVisibility { get { return ScrollableHeight > 0 ? Visibility.Visible : Visibility.Collapsed; } }

        public void ScrollToHorizontalOffset(double offset)
        {
            SetValue(HorizontalOffsetProperty, Math.Max(0, Math.Min(offset, ScrollableWidth)));
        }

        public void ScrollToVerticalOffset(double offset)
        {
            SetValue(VerticalOffsetProperty, Math.Max(0, Math.Min(offset, ScrollableHeight)));
        }

        public void InvalidateScrollInfo()
        {
        }

        /// <summary>Arrow keys scroll a line and are handled here, so the handlers above see only their KeyUp.</summary>
        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            if (e.Handled) return;
            switch (e.Key)
            {
                case System.Windows.Input.Key.Left: ScrollToHorizontalOffset(HorizontalOffset - 16); break;
                case System.Windows.Input.Key.Right: ScrollToHorizontalOffset(HorizontalOffset + 16); break;
                case System.Windows.Input.Key.Up: ScrollToVerticalOffset(VerticalOffset - 16); break;
                case System.Windows.Input.Key.Down: ScrollToVerticalOffset(VerticalOffset + 16); break;
                default: return;
            }
            e.Handled = true;
        }

        public static ScrollBarVisibility GetHorizontalScrollBarVisibility(DependencyObject element) { return (ScrollBarVisibility)element.GetValue(HorizontalScrollBarVisibilityProperty); }
        public static void SetHorizontalScrollBarVisibility(DependencyObject element, ScrollBarVisibility value) { element.SetValue(HorizontalScrollBarVisibilityProperty, value); }
        public static ScrollBarVisibility GetVerticalScrollBarVisibility(DependencyObject element) { return (ScrollBarVisibility)element.GetValue(VerticalScrollBarVisibilityProperty); }
        public static void SetVerticalScrollBarVisibility(DependencyObject element, ScrollBarVisibility value) { element.SetValue(VerticalScrollBarVisibilityProperty, value); }
    }

    /// <summary>Stand-in for the Toolkit's ScrollViewer helpers.</summary>
    public static class ScrollViewerExtensions
    {
        public static void ScrollToBottom(this ScrollViewer viewer) { viewer.ScrollToVerticalOffset(viewer.ScrollableHeight); }
        public static void ScrollToTop(this ScrollViewer viewer) { viewer.ScrollToVerticalOffset(0); }
        public static void ScrollToLeft(this ScrollViewer viewer) { viewer.ScrollToHorizontalOffset(0); }
        public static void ScrollToRight(this ScrollViewer viewer) { viewer.ScrollToHorizontalOffset(viewer.ScrollableWidth); }
    }
}
