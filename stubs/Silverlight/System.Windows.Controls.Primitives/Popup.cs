// Stand-in for Silverlight's Popup: a child shown over the page; opening it puts the child in the running tree (Loaded), nothing is drawn.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;

namespace System.Windows.Controls.Primitives
{
    [ContentProperty("Child")]
    public sealed class Popup : FrameworkElement
    {
        public static readonly DependencyProperty ChildProperty = DependencyProperty.Register("Child", typeof(UIElement), typeof(Popup), new PropertyMetadata(null, OnChildChanged));
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(Popup), new PropertyMetadata(false, OnIsOpenChanged));
        /// <summary>
        /// HorizontalOffset and VerticalOffset are only stored, and nothing in this stub reads
        /// them, while Silverlight's Popup places its child at these offsets.
        /// </summary>
        public static readonly DependencyProperty HorizontalOffsetProperty = DependencyProperty.Register("HorizontalOffset", typeof(double), typeof(Popup), new PropertyMetadata(0.0));
        public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.Register("VerticalOffset", typeof(double), typeof(Popup), new PropertyMetadata(0.0));

        private static readonly List<Popup> open = new List<Popup>();

        public UIElement Child { get { return (UIElement)GetValue(ChildProperty); } set { SetValue(ChildProperty, value); } }
        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
        public double HorizontalOffset { get { return (double)GetValue(HorizontalOffsetProperty); } set { SetValue(HorizontalOffsetProperty, value); } }
        public double VerticalOffset { get { return (double)GetValue(VerticalOffsetProperty); } set { SetValue(VerticalOffsetProperty, value); } }

        public event EventHandler Opened;

        public event EventHandler Closed;

        /// <summary>The popups open now (VisualTreeHelper.GetOpenPopups).</summary>
        internal static Popup[] OpenPopups
        {
            get { lock (open) return open.ToArray(); }
        }

        private static void OnChildChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var p = (Popup)d;
            if (e.OldValue != null) p.RemoveLogicalChild(e.OldValue);
            if (e.NewValue != null) p.AddLogicalChild(e.NewValue);
        }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var p = (Popup)d;
            if ((bool)e.NewValue)
            {
                lock (open) open.Add(p);
                if (!p.IsLoaded) p.JoinTree();
                if (p.Opened != null) p.Opened(p, EventArgs.Empty);
            }
            else
            {
                lock (open) open.Remove(p);
                if (p.VisualParent == null && p.Parent == null) p.LeaveTree();
                if (p.Closed != null) p.Closed(p, EventArgs.Empty);
            }
        }

        internal override IEnumerable<UIElement> VisualChildren
        {
            get
            {
                if (Child != null) yield return Child;
            }
        }
    }
}
