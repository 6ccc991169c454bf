// Stand-in for Silverlight's UIElement: visibility, transforms, input events routed up the tree, and a trivial measure/arrange
// (no drawing; an element keeps the constraint and slot it was last given, and its offset in that slot).
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace System.Windows
{
    public abstract class UIElement : DependencyObject
    {
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), new PropertyMetadata(Visibility.Visible, OnVisibilityChanged));
        public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(UIElement), new PropertyMetadata(1.0));
        public static readonly DependencyProperty IsHitTestVisibleProperty = DependencyProperty.Register("IsHitTestVisible", typeof(bool), typeof(UIElement), new PropertyMetadata(true));
        public static readonly DependencyProperty RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(UIElement), new PropertyMetadata(null));
        public static readonly DependencyProperty EffectProperty = DependencyProperty.Register("Effect", typeof(Effect), typeof(UIElement), new PropertyMetadata(null));
        public static readonly DependencyProperty AllowDropProperty = DependencyProperty.Register("AllowDrop", typeof(bool), typeof(UIElement), new PropertyMetadata(false));
        public static readonly DependencyProperty ClipProperty = DependencyProperty.Register("Clip", typeof(Geometry), typeof(UIElement), new PropertyMetadata(null));

        public static readonly RoutedEvent MouseEnterEvent = new RoutedEvent("MouseEnter", false);
        public static readonly RoutedEvent MouseLeaveEvent = new RoutedEvent("MouseLeave", false);
        public static readonly RoutedEvent MouseMoveEvent = new RoutedEvent("MouseMove", true);
        public static readonly RoutedEvent MouseLeftButtonDownEvent = new RoutedEvent("MouseLeftButtonDown", true);
        public static readonly RoutedEvent MouseLeftButtonUpEvent = new RoutedEvent("MouseLeftButtonUp", true);
        public static readonly RoutedEvent KeyDownEvent = new RoutedEvent("KeyDown", true);
        public static readonly RoutedEvent KeyUpEvent = new RoutedEvent("KeyUp", true);
        public static readonly RoutedEvent GotFocusEvent = new RoutedEvent("GotFocus", true);
        public static readonly RoutedEvent LostFocusEvent = new RoutedEvent("LostFocus", true);
        public static readonly RoutedEvent LostMouseCaptureEvent = new RoutedEvent("LostMouseCapture", false);
        public static readonly RoutedEvent DropEvent = new RoutedEvent("Drop", true);

        private Dictionary<RoutedEvent, List<KeyValuePair<Delegate, bool>>> handlers;

        internal UIElement VisualParent { get; set; }

        public Visibility Visibility { get { return (Visibility)GetValue(VisibilityProperty); } set { SetValue(VisibilityProperty, value); } }

        public double Opacity { get { return (double)GetValue(OpacityProperty); } set { SetValue(OpacityProperty, value); } }

        public bool IsHitTestVisible { get { return (bool)GetValue(IsHitTestVisibleProperty); } set { SetValue(IsHitTestVisibleProperty, value); } }

        public Transform RenderTransform { get { return (Transform)GetValue(RenderTransformProperty); } set { SetValue(RenderTransformProperty, value); } }

        public Geometry Clip { get { return (Geometry)GetValue(ClipProperty); } set { SetValue(ClipProperty, value); } }

        public Effect Effect { get { return (Effect)GetValue(EffectProperty); } set { SetValue(EffectProperty, value); } }

        public bool AllowDrop { get { return (bool)GetValue(AllowDropProperty); } set { SetValue(AllowDropProperty, value); } }

        public Size DesiredSize { get; private set; }

        public Size RenderSize { get; internal set; }

        private Size? measuredIn;
        private Rect? arrangedIn;

        /// <summary>Where the last Arrange placed the element in its parent.</summary>
        internal Point LayoutOffset { get; private set; }

        public void Measure(Size availableSize)
        {
            measuredIn = availableSize;
            DesiredSize = MeasureCore(availableSize);
        }

        public void Arrange(Rect finalRect)
        {
            arrangedIn = finalRect;
            LayoutOffset = new Point(finalRect.X, finalRect.Y);
            ArrangeCore(finalRect);
        }

        /// <summary>Measures and arranges the element again in the constraint and slot it was last given (unlimited, and its
        /// own size at the origin, when it has had none).</summary>
        internal void Relayout()
        {
            Measure(measuredIn ?? new Size(double.PositiveInfinity, double.PositiveInfinity));
            Arrange(arrangedIn ?? new Rect(0, 0, DesiredSize.Width, DesiredSize.Height));
        }

        internal virtual Size MeasureCore(Size availableSize)
        {
            return new Size();
        }

        internal virtual void ArrangeCore(Rect finalRect)
        {
            RenderSize = new Size(finalRect.Width, finalRect.Height);
        }

        /// <summary>Queues the layout pass (see LayoutManager) that measures and arranges the element again, when it is in the
        /// running root's tree.</summary>
        public void InvalidateMeasure()
        {
            var fe = this as FrameworkElement;
            if (fe != null && fe.IsLoaded) LayoutManager.Invalidate(fe);
        }

        public void InvalidateArrange()
        {
            // Queues the same full measure-and-arrange pass as InvalidateMeasure, whereas
            // Silverlight's InvalidateArrange marks only the arrange as invalid.
            InvalidateMeasure();
        }

        /// <summary>Measures and arranges the element again so DesiredSize/ActualWidth are current, then runs the layout pass at once.</summary>
        public void UpdateLayout()
        {
            Relayout();
            LayoutManager.RunPass();
        }

        private static void OnVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((UIElement)d).InvalidateMeasure();
            // Only a visible element holds the focus: the focused element, or the one inside, that is collapsed loses it at once.
            if ((Visibility)e.NewValue == Visibility.Visible) return;
            for (var element = FocusManager.GetFocusedElement() as UIElement; element != null; element = element.VisualParent)
            {
                if (element == d)
                {
                    FocusManager.SetFocused(null);
                    return;
                }
            }
        }

        public bool CaptureMouse()
        {
            // Captures nothing and always returns true, so mouse events still reach only the
            // element they are raised on. In Silverlight, capture sends later mouse input to this
            // element, and the call can return false.
            return true;
        }

        public void ReleaseMouseCapture()
        {
            // Raises LostMouseCapture on every call, even when nothing was captured; in
            // Silverlight the event comes only when this element held the capture.
            RaiseEvent(LostMouseCaptureEvent, new MouseEventArgs());
        }

        /// <summary>No drawing: positions are the arranged offsets, Canvas offsets and TranslateTransforms up the tree.</summary>
        public GeneralTransform TransformToVisual(UIElement visual)
        {
            Point mine = OffsetInRoot(this), theirs = visual == null ? new Point() : OffsetInRoot(visual);
            return new TranslateTransform { X = mine.X - theirs.X, Y = mine.Y - theirs.Y };
        }

        private static Point OffsetInRoot(UIElement e)
        {
            double x = 0, y = 0;
            for (UIElement p = e; p != null; p = p.VisualParent)
            {
                double left = (double)p.GetValue(Controls.Canvas.LeftProperty), top = (double)p.GetValue(Controls.Canvas.TopProperty);
                if (!double.IsNaN(left)) x += left;
                if (!double.IsNaN(top)) y += top;
                x += p.LayoutOffset.X;
                y += p.LayoutOffset.Y;
                // Only a TranslateTransform counts here, so a scale, a rotation or a
                // TransformGroup adds nothing, whereas Silverlight's TransformToVisual applies the
                // full render transforms.
                TranslateTransform t = p.RenderTransform as TranslateTransform;
                if (t != null) { x += t.X; y += t.Y; }
            }
            return new Point(x, y);
        }

        public void AddHandler(RoutedEvent routedEvent, Delegate handler, bool handledEventsToo)
        {
            if (handler == null) return;
            if (handlers == null) handlers = new Dictionary<RoutedEvent, List<KeyValuePair<Delegate, bool>>>();
            List<KeyValuePair<Delegate, bool>> list;
            if (!handlers.TryGetValue(routedEvent, out list)) handlers[routedEvent] = list = new List<KeyValuePair<Delegate, bool>>();
            list.Add(new KeyValuePair<Delegate, bool>(handler, handledEventsToo));
        }

        public void RemoveHandler(RoutedEvent routedEvent, Delegate handler)
        {
            List<KeyValuePair<Delegate, bool>> list;
            if (handlers == null || !handlers.TryGetValue(routedEvent, out list)) return;
            int i = list.FindLastIndex(p => p.Key == handler);
            if (i >= 0) list.RemoveAt(i);
        }

        /// <summary>Raises a routed event here and, if it bubbles, up the parents: the class handler (On...) first, then the handlers.
        /// Not part of Silverlight's public API: the entry point for a host or test to deliver input.</summary>
        public void RaiseEvent(RoutedEvent routedEvent, RoutedEventArgs e)
        {
            if (e.OriginalSource == null) e.OriginalSource = this;
            // Neither IsHitTestVisible nor Visibility is checked, whereas Silverlight delivers no
            // mouse input to an element that is collapsed or not hit-test visible.
            for (UIElement element = this; element != null; element = routedEvent.Bubbles ? element.VisualParent : null)
            {
                element.InvokeClassHandler(routedEvent, e);
                List<KeyValuePair<Delegate, bool>> list;
                if (element.handlers != null && element.handlers.TryGetValue(routedEvent, out list))
                {
                    foreach (KeyValuePair<Delegate, bool> pair in list.ToArray())
                    {
                        if (!e.Handled || pair.Value) pair.Key.DynamicInvoke(element, e);
                    }
                }
            }
        }

        internal virtual void InvokeClassHandler(RoutedEvent routedEvent, RoutedEventArgs e)
        {
            if (routedEvent == MouseEnterEvent) OnMouseEnter((MouseEventArgs)e);
            else if (routedEvent == MouseLeaveEvent) OnMouseLeave((MouseEventArgs)e);
            else if (routedEvent == MouseMoveEvent) OnMouseMove((MouseEventArgs)e);
            else if (routedEvent == MouseLeftButtonDownEvent) OnMouseLeftButtonDown((MouseButtonEventArgs)e);
            else if (routedEvent == MouseLeftButtonUpEvent) OnMouseLeftButtonUp((MouseButtonEventArgs)e);
            else if (routedEvent == KeyDownEvent) OnKeyDown((KeyEventArgs)e);
            else if (routedEvent == KeyUpEvent) OnKeyUp((KeyEventArgs)e);
            else if (routedEvent == GotFocusEvent) OnGotFocus(e);
            else if (routedEvent == LostFocusEvent) OnLostFocus(e);
            else if (routedEvent == LostMouseCaptureEvent) OnLostMouseCapture((MouseEventArgs)e);
        }

        protected virtual void OnMouseEnter(MouseEventArgs e) { }
        protected virtual void OnMouseLeave(MouseEventArgs e) { }
        protected virtual void OnMouseMove(MouseEventArgs e) { }
        protected virtual void OnMouseLeftButtonDown(MouseButtonEventArgs e) { }
        protected virtual void OnMouseLeftButtonUp(MouseButtonEventArgs e) { }
        protected virtual void OnKeyDown(KeyEventArgs e) { }
        protected virtual void OnKeyUp(KeyEventArgs e) { }
        protected virtual void OnGotFocus(RoutedEventArgs e) { }
        protected virtual void OnLostFocus(RoutedEventArgs e) { }
        protected virtual void OnLostMouseCapture(MouseEventArgs e) { }

        public event MouseEventHandler MouseEnter { add { AddHandler(MouseEnterEvent, value, false); } remove { RemoveHandler(MouseEnterEvent, value); } }
        public event MouseEventHandler MouseLeave { add { AddHandler(MouseLeaveEvent, value, false); } remove { RemoveHandler(MouseLeaveEvent, value); } }
        public event MouseEventHandler MouseMove { add { AddHandler(MouseMoveEvent, value, false); } remove { RemoveHandler(MouseMoveEvent, value); } }
        public event MouseButtonEventHandler MouseLeftButtonDown { add { AddHandler(MouseLeftButtonDownEvent, value, false); } remove { RemoveHandler(MouseLeftButtonDownEvent, value); } }
        public event MouseButtonEventHandler MouseLeftButtonUp { add { AddHandler(MouseLeftButtonUpEvent, value, false); } remove { RemoveHandler(MouseLeftButtonUpEvent, value); } }
        public event KeyEventHandler KeyDown { add { AddHandler(KeyDownEvent, value, false); } remove { RemoveHandler(KeyDownEvent, value); } }
        public event KeyEventHandler KeyUp { add { AddHandler(KeyUpEvent, value, false); } remove { RemoveHandler(KeyUpEvent, value); } }
        public event RoutedEventHandler GotFocus { add { AddHandler(GotFocusEvent, value, false); } remove { RemoveHandler(GotFocusEvent, value); } }
        public event RoutedEventHandler LostFocus { add { AddHandler(LostFocusEvent, value, false); } remove { RemoveHandler(LostFocusEvent, value); } }
        public event MouseEventHandler LostMouseCapture { add { AddHandler(LostMouseCaptureEvent, value, false); } remove { RemoveHandler(LostMouseCaptureEvent, value); } }
        public event DragEventHandler Drop { add { AddHandler(DropEvent, value, false); } remove { RemoveHandler(DropEvent, value); } }

        /// <summary>The elements below this one in the tree (children, content, template root).</summary>
        internal virtual IEnumerable<UIElement> VisualChildren
        {
            get { yield break; }
        }

        internal override IEnumerable<DependencyObject> GetInheritanceChildren()
        {
            foreach (UIElement child in VisualChildren) yield return child;
        }
    }
}
