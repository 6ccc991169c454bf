// Stand-in for Silverlight's VisualTreeHelper: the element tree as the stand-in keeps it; hit testing uses set sizes and Canvas
// offsets (there is no layout); a control with nothing below it, as one without its template, is not hit.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace System.Windows.Media
{
    public static class VisualTreeHelper
    {
        public static DependencyObject GetParent(DependencyObject reference)
        {
            var element = reference as UIElement;
            if (element == null) throw new InvalidOperationException("Reference is not a valid visual DependencyObject.");
            return element.VisualParent;
        }

        public static int GetChildrenCount(DependencyObject reference)
        {
            var element = reference as UIElement;
            return element == null ? 0 : element.VisualChildren.Count();
        }

        public static DependencyObject GetChild(DependencyObject reference, int childIndex)
        {
            var element = reference as UIElement;
            if (element == null) throw new ArgumentOutOfRangeException("childIndex");
            return element.VisualChildren.ElementAt(childIndex);
        }

        public static IEnumerable<Popup> GetOpenPopups()
        {
            return Popup.OpenPopups;
        }

        /// <summary>The elements under intersectingPoint within subtree, topmost first; an element's area is its set or arranged size at its offset.</summary>
        public static IEnumerable<UIElement> FindElementsInHostCoordinates(Point intersectingPoint, UIElement subtree)
        {
            return FindElementsInHostCoordinates(new Rect(intersectingPoint.X, intersectingPoint.Y, 0, 0), subtree);
        }

        public static IEnumerable<UIElement> FindElementsInHostCoordinates(Rect intersectingRect, UIElement subtree)
        {
            var hits = new List<UIElement>();
            if (subtree != null) Collect(subtree, intersectingRect, hits);
            hits.Reverse();
            return hits;
        }

        private static void Collect(UIElement element, Rect area, List<UIElement> hits)
        {
            if (element.Visibility != Visibility.Visible || !element.IsHitTestVisible) return;
            var fe = element as FrameworkElement;
            // A control draws only through its template, so one with nothing below it is not hit, as in Silverlight.
            if (fe != null && (!(element is Controls.Control) || element.VisualChildren.Any()))
            {
                Point origin = element.TransformToVisual(null).Transform(new Point());
                var bounds = new Rect(origin.X, origin.Y, fe.ActualWidth, fe.ActualHeight);
                if (area.X <= bounds.Right && area.Right >= bounds.X && area.Y <= bounds.Bottom && area.Bottom >= bounds.Y) hits.Add(element);
            }
            foreach (UIElement child in element.VisualChildren) Collect(child, area, hits);
        }
    }
}
