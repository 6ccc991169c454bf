// Stand-in for Silverlight's FrameworkElement: name, DataContext inherited from parents, size properties, resources, styles,
// Loaded/Unloaded when the element joins or leaves the root, FindName over the loaded XAML, bindings.
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;

namespace System.Windows
{
    public abstract class FrameworkElement : UIElement
    {
        public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(FrameworkElement), new PropertyMetadata(""));
        public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("DataContext", typeof(object), typeof(FrameworkElement), new PropertyMetadata(null));
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN, OnSizePropertyChanged));
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN, OnSizePropertyChanged));
        public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register("MinWidth", typeof(double), typeof(FrameworkElement), new PropertyMetadata(0.0));
        public static readonly DependencyProperty MinHeightProperty = DependencyProperty.Register("MinHeight", typeof(double), typeof(FrameworkElement), new PropertyMetadata(0.0));
        public static readonly DependencyProperty MaxWidthProperty = DependencyProperty.Register("MaxWidth", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.PositiveInfinity));
        public static readonly DependencyProperty MaxHeightProperty = DependencyProperty.Register("MaxHeight", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.PositiveInfinity));
        /// <summary>
        /// Nothing ever sets ActualWidthProperty or ActualHeightProperty, so GetValue or a binding
        /// on them always gives 0.0 here; the ActualWidth and ActualHeight getters do not read
        /// them. In Silverlight these properties hold the arranged size.
        /// </summary>
        public static readonly DependencyProperty ActualWidthProperty = DependencyProperty.Register("ActualWidth", typeof(double), typeof(FrameworkElement), new PropertyMetadata(0.0));
        public static readonly DependencyProperty ActualHeightProperty = DependencyProperty.Register("ActualHeight", typeof(double), typeof(FrameworkElement), new PropertyMetadata(0.0));
        public static readonly DependencyProperty MarginProperty = DependencyProperty.Register("Margin", typeof(Thickness), typeof(FrameworkElement), new PropertyMetadata(new Thickness()));
        public static readonly DependencyProperty HorizontalAlignmentProperty = DependencyProperty.Register("HorizontalAlignment", typeof(HorizontalAlignment), typeof(FrameworkElement), new PropertyMetadata(HorizontalAlignment.Stretch));
        public static readonly DependencyProperty VerticalAlignmentProperty = DependencyProperty.Register("VerticalAlignment", typeof(VerticalAlignment), typeof(FrameworkElement), new PropertyMetadata(VerticalAlignment.Stretch));
        public static readonly DependencyProperty TagProperty = DependencyProperty.Register("Tag", typeof(object), typeof(FrameworkElement), new PropertyMetadata(null));
        public static readonly DependencyProperty StyleProperty = DependencyProperty.Register("Style", typeof(Style), typeof(FrameworkElement), new PropertyMetadata(null, OnStyleChanged));
        public static readonly DependencyProperty CursorProperty = DependencyProperty.Register("Cursor", typeof(Cursor), typeof(FrameworkElement), new PropertyMetadata(null));
        public static readonly DependencyProperty FlowDirectionProperty = DependencyProperty.Register("FlowDirection", typeof(FlowDirection), typeof(FrameworkElement), new PropertyMetadata(FlowDirection.LeftToRight));
        public static readonly DependencyProperty LanguageProperty = DependencyProperty.Register("Language", typeof(XmlLanguage), typeof(FrameworkElement), new PropertyMetadata(null));

        public static readonly RoutedEvent LoadedEvent = new RoutedEvent("Loaded", false);

        private FrameworkElement parent;
        private ResourceDictionary resources;
        private bool isLoaded;
        private bool loadedRaised;

        static FrameworkElement()
        {
            DataContextProperty.Inherits = true;
        }

        public string Name { get { return (string)GetValue(NameProperty); } set { SetValue(NameProperty, value); } }

        public object DataContext { get { return GetValue(DataContextProperty); } set { SetValue(DataContextProperty, value); } }

        public double Width { get { return (double)GetValue(WidthProperty); } set { SetValue(WidthProperty, value); } }

        public double Height { get { return (double)GetValue(HeightProperty); } set { SetValue(HeightProperty, value); } }

        public double MinWidth { get { return (double)GetValue(MinWidthProperty); } set { SetValue(MinWidthProperty, value); } }

        public double MinHeight { get { return (double)GetValue(MinHeightProperty); } set { SetValue(MinHeightProperty, value); } }

        public double MaxWidth { get { return (double)GetValue(MaxWidthProperty); } set { SetValue(MaxWidthProperty, value); } }

        public double MaxHeight { get { return (double)GetValue(MaxHeightProperty); } set { SetValue(MaxHeightProperty, value); } }

        /// <summary>No layout: the set Width, else the width the last Arrange gave.</summary>
        public double ActualWidth { get { return double.IsNaN(Width) ? RenderSize.Width : Width; } }

        /// <summary>No layout: the set Height, else the height the last Arrange gave.</summary>
        public double ActualHeight { get { return double.IsNaN(Height) ? RenderSize.Height : Height; } }

        public Thickness Margin { get { return (Thickness)GetValue(MarginProperty); } set { SetValue(MarginProperty, value); } }

        public HorizontalAlignment HorizontalAlignment { get { return (HorizontalAlignment)GetValue(HorizontalAlignmentProperty); } set { SetValue(HorizontalAlignmentProperty, value); } }

        public VerticalAlignment VerticalAlignment { get { return (VerticalAlignment)GetValue(VerticalAlignmentProperty); } set { SetValue(VerticalAlignmentProperty, value); } }

        public object Tag { get { return GetValue(TagProperty); } set { SetValue(TagProperty, value); } }

        public Style Style { get { return (Style)GetValue(StyleProperty); } set { SetValue(StyleProperty, value); } }

        public Cursor Cursor { get { return (Cursor)GetValue(CursorProperty); } set { SetValue(CursorProperty, value); } }

        public FlowDirection FlowDirection { get { return (FlowDirection)GetValue(FlowDirectionProperty); } set { SetValue(FlowDirectionProperty, value); } }

        public XmlLanguage Language { get { return (XmlLanguage)GetValue(LanguageProperty); } set { SetValue(LanguageProperty, value); } }

        public ResourceDictionary Resources { get { return resources ?? (resources = new ResourceDictionary()); } set { resources = value; } }

        public DependencyObject Parent { get { return parent; } }

        /// <summary>The control whose template created this element (for TemplateBinding and RelativeSource TemplatedParent).</summary>
        internal DependencyObject TemplatedParent { get; set; }

        /// <summary>Names registered by the XAML loaded with this element as its root (FindName looks here first).</summary>
        internal Dictionary<string, object> NameScope { get; set; }

        internal bool IsLoaded
        {
            get { return isLoaded; }
        }

        public event RoutedEventHandler Loaded { add { AddHandler(LoadedEvent, value, false); } remove { RemoveHandler(LoadedEvent, value); } }

        public event RoutedEventHandler Unloaded;

        public event SizeChangedEventHandler SizeChanged;

        private EventHandler layoutUpdated;

        /// <summary>Raised by each layout pass (LayoutManager), on every element that has a handler.</summary>
        public event EventHandler LayoutUpdated
        {
            add
            {
                layoutUpdated += value;
                LayoutManager.Subscribe(this);
            }
            remove { layoutUpdated -= value; }
        }

        internal bool HasLayoutUpdatedHandlers
        {
            get { return layoutUpdated != null; }
        }

        internal void RaiseLayoutUpdated()
        {
            EventHandler handler = layoutUpdated;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public object FindName(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            object found;
            for (FrameworkElement e = this; e != null; e = (e.parent ?? e.VisualParent ?? e.TemplatedParent) as FrameworkElement)
            {
                if (e.NameScope != null && e.NameScope.TryGetValue(name, out found)) return found;
            }
            return FindInTree(this, name);
        }

        private static object FindInTree(UIElement root, string name)
        {
            foreach (UIElement child in root.VisualChildren)
            {
                FrameworkElement fe = child as FrameworkElement;
                if (fe != null && fe.Name == name) return fe;
                object found = FindInTree(child, name);
                if (found != null) return found;
            }
            return null;
        }

        public BindingExpressionBase SetBinding(DependencyProperty dp, Binding binding)
        {
            return BindingOperations.SetBinding(this, dp, binding);
        }

        public BindingExpression GetBindingExpression(DependencyProperty dp)
        {
            return GetBindingExpressionBase(dp) as BindingExpression;
        }

        public virtual void OnApplyTemplate()
        {
        }

        protected virtual Size MeasureOverride(Size availableSize)
        {
            var size = new Size();
            foreach (UIElement child in VisualChildren)
            {
                child.Measure(availableSize);
                size.Width = Math.Max(size.Width, child.DesiredSize.Width);
                size.Height = Math.Max(size.Height, child.DesiredSize.Height);
            }
            return size;
        }

        protected virtual Size ArrangeOverride(Size finalSize)
        {
            foreach (UIElement child in VisualChildren) child.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
            return finalSize;
        }

        internal override Size MeasureCore(Size availableSize)
        {
            if (Visibility == Visibility.Collapsed) return new Size();
            // MeasureOverride is handed availableSize unchanged. Silverlight first subtracts the
            // margin and limits the size by Width, Height, Min and Max before it calls
            // MeasureOverride.
            Size own = MeasureOverride(availableSize);
            double w = double.IsNaN(Width) ? own.Width : Width, h = double.IsNaN(Height) ? own.Height : Height;
            Thickness m = Margin;
            // Only MinWidth and MinHeight limit the measured size, and MaxWidth and MaxHeight are
            // never applied in measure or arrange. Silverlight's layout clamps the size between
            // Min and Max.
            return new Size(Math.Max(0, Math.Max(MinWidth, w) + m.Left + m.Right), Math.Max(0, Math.Max(MinHeight, h) + m.Top + m.Bottom));
        }

        internal override void ArrangeCore(Rect finalRect)
        {
            // As in Silverlight, a collapsed element and its children are not arranged.
            if (Visibility == Visibility.Collapsed) return;
            Size old = RenderSize;
            Thickness m = Margin;
            // finalRect.X and finalRect.Y are never read, and HorizontalAlignment and
            // VerticalAlignment take no part. Silverlight positions the element inside its slot by
            // margin and alignment.
            double w = double.IsNaN(Width) ? Math.Max(0, finalRect.Width - m.Left - m.Right) : Width;
            double h = double.IsNaN(Height) ? Math.Max(0, finalRect.Height - m.Top - m.Bottom) : Height;
            // As Silverlight's layout rounding does, the arranged size is in whole pixels.
            Size arranged = ArrangeOverride(new Size(w, h));
            RenderSize = new Size(Math.Round(arranged.Width), Math.Round(arranged.Height));
            if (old != RenderSize && SizeChanged != null) SizeChanged(this, new SizeChangedEventArgs(old, RenderSize));
        }

        private static void OnSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var fe = (FrameworkElement)d;
            double oldW = e.Property == WidthProperty ? (double)e.OldValue : fe.Width, oldH = e.Property == HeightProperty ? (double)e.OldValue : fe.Height;
            Size old = new Size(double.IsNaN(oldW) ? fe.RenderSize.Width : oldW, double.IsNaN(oldH) ? fe.RenderSize.Height : oldH);
            Size now = new Size(fe.ActualWidth, fe.ActualHeight);
            // SizeChanged is raised here at once, as soon as Width or Height is set on a loaded
            // element and before any layout pass. Silverlight raises SizeChanged only after layout
            // has given the element its new size.
            if (fe.isLoaded && old != now && fe.SizeChanged != null) fe.SizeChanged(fe, new SizeChangedEventArgs(old, now));
            fe.InvalidateMeasure();
        }

        private static void OnStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var style = e.NewValue as Style;
            if (style != null) style.ApplyTo((FrameworkElement)d);
        }

        /// <summary>Makes child a logical child of this element: parent, inherited values and, when this is in the root's tree, Loaded.</summary>
        internal void AddLogicalChild(object child)
        {
            var fe = child as FrameworkElement;
            if (fe != null)
            {
                if (fe.parent != null && fe.parent != this) throw new InvalidOperationException("Element is already the child of another element.");
                fe.parent = this;
            }
            AddVisualChild(child as UIElement);
        }

        internal void RemoveLogicalChild(object child)
        {
            var fe = child as FrameworkElement;
            if (fe != null && fe.parent == this) fe.parent = null;
            RemoveVisualChild(child as UIElement);
        }

        internal void AddVisualChild(UIElement child)
        {
            if (child == null) return;
            child.VisualParent = this;
            child.InheritanceParent = this;
            var fe = child as FrameworkElement;
            if (fe != null && isLoaded) fe.JoinTree();
        }

        internal void RemoveVisualChild(UIElement child)
        {
            if (child == null || child.VisualParent != this) return;
            child.VisualParent = null;
            child.InheritanceParent = null;
            var fe = child as FrameworkElement;
            if (fe != null && fe.isLoaded) fe.LeaveTree();
            InvalidateMeasure();
        }

        /// <summary>Called when the element becomes part of the running root's tree: implicit style and template at once,
        /// Loaded (top-down) after the layout pass this queues.</summary>
        internal void JoinTree()
        {
            Prepare();
            LayoutManager.LoadAfterPass(this);
        }

        private void Prepare()
        {
            if (isLoaded) return;
            isLoaded = true;
            if (Style == null && !HasLocalValue(StyleProperty))
            {
                Style implicitStyle = ResourceLookup.Find(this, GetType()) as Style;
                if (implicitStyle != null) Style = implicitStyle;
            }
            OnJoiningTree();
            foreach (UIElement child in new List<UIElement>(VisualChildren))
            {
                var fe = child as FrameworkElement;
                if (fe != null) fe.Prepare();
            }
        }

        internal void RaiseLoaded()
        {
            if (!isLoaded || loadedRaised) return;
            loadedRaised = true;
            RaiseEvent(LoadedEvent, new RoutedEventArgs { OriginalSource = this });
            foreach (UIElement child in new List<UIElement>(VisualChildren))
            {
                var fe = child as FrameworkElement;
                if (fe != null) fe.RaiseLoaded();
            }
        }

        internal void LeaveTree()
        {
            if (!isLoaded) return;
            isLoaded = false;
            loadedRaised = false;
            foreach (UIElement child in new List<UIElement>(VisualChildren))
            {
                var fe = child as FrameworkElement;
                if (fe != null) fe.LeaveTree();
            }
            if (Unloaded != null) Unloaded(this, new RoutedEventArgs { OriginalSource = this });
        }

        /// <summary>Hook for controls to build their template before Loaded.</summary>
        internal virtual void OnJoiningTree()
        {
        }
    }
}
