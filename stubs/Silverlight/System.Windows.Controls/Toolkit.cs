// Stand-in for Toolkit controls: WrapPanel, ContextMenu/ContextMenuService/MenuItem/Separator, NumericUpDown, and the Theming ThemeManager.
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace System.Windows.Controls
{
    public class WrapPanel : Panel
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(WrapPanel), new PropertyMetadata(Orientation.Horizontal));
        public static readonly DependencyProperty ItemWidthProperty = DependencyProperty.Register("ItemWidth", typeof(double), typeof(WrapPanel), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty ItemHeightProperty = DependencyProperty.Register("ItemHeight", typeof(double), typeof(WrapPanel), new PropertyMetadata(double.NaN));

        public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
        public double ItemWidth { get { return (double)GetValue(ItemWidthProperty); } set { SetValue(ItemWidthProperty, value); } }
        public double ItemHeight { get { return (double)GetValue(ItemHeightProperty); } set { SetValue(ItemHeightProperty, value); } }
    }

    public abstract class MenuBase : ItemsControl
    {
        protected override bool IsItemItsOwnContainerOverride(object item) { return item is MenuItem || item is Separator; }

        protected override DependencyObject GetContainerForItemOverride() { return new MenuItem(); }
    }

    public class ContextMenu : MenuBase
    {
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(ContextMenu), new PropertyMetadata(false, OnIsOpenChanged));

        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
        public double HorizontalOffset { get; set; }
        public double VerticalOffset { get; set; }

        public event RoutedEventHandler Opened;

        public event RoutedEventHandler Closed;

        protected virtual void OnOpened(RoutedEventArgs e) { if (Opened != null) Opened(this, e); }

        protected virtual void OnClosed(RoutedEventArgs e) { if (Closed != null) Closed(this, e); }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var m = (ContextMenu)d;
            var args = new RoutedEventArgs { OriginalSource = m };
            if ((bool)e.NewValue)
            {
                // Opening only joins the menu to the tree and raises Opened. No popup is shown,
                // and no click outside or Escape key closes it, unlike the Toolkit's ContextMenu.
                if (!m.IsLoaded) m.JoinTree();
                m.OnOpened(args);
            }
            else
            {
                m.OnClosed(args);
            }
        }
    }

    public static class ContextMenuService
    {
        /// <summary>
        /// The menu is only stored: a right click on the element doesn't open it, unlike the
        /// Toolkit, where setting this makes the element's right click open the menu.
        /// </summary>
        public static readonly DependencyProperty ContextMenuProperty = DependencyProperty.RegisterAttached("ContextMenu", typeof(ContextMenu), typeof(ContextMenuService), new PropertyMetadata(null));

        public static ContextMenu GetContextMenu(DependencyObject element) { return (ContextMenu)element.GetValue(ContextMenuProperty); }

        public static void SetContextMenu(DependencyObject element, ContextMenu value) { element.SetValue(ContextMenuProperty, value); }
    }

    public class MenuItem : HeaderedItemsControl
    {
        /// <summary>
        /// Command never changes IsEnabled here and is checked with CanExecute only on a click,
        /// unlike the Toolkit's MenuItem, which follows CanExecute and CanExecuteChanged.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(MenuItem), new PropertyMetadata(null));
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(MenuItem), new PropertyMetadata(null));
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(object), typeof(MenuItem), new PropertyMetadata(null));

        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }
        public object Icon { get { return GetValue(IconProperty); } set { SetValue(IconProperty, value); } }

        public event RoutedEventHandler Click;

        /// <summary>Raises Click, runs Command and closes the menu it belongs to.</summary>
        protected virtual void OnClick()
        {
            if (Click != null) Click(this, new RoutedEventArgs { OriginalSource = this });
            if (Command != null && Command.CanExecute(CommandParameter)) Command.Execute(CommandParameter);
            var menu = (Parent ?? VisualParent) as ContextMenu;
            if (menu != null) menu.IsOpen = false;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (!IsEnabled) return;
            e.Handled = true;
            OnClick();
        }
    }

    public class Separator : Control
    {
    }

    public abstract class UpDownBase : Control
    {
        /// <summary>
        /// An auto-property that starts as false here, unlike the Toolkit's UpDownBase, where
        /// IsEditable starts as true.
        /// </summary>
        public bool IsEditable { get; set; }

        public event EventHandler<SpinEventArgs> Spinned;
    }

    public enum SpinDirection
    {
        Increase,
        Decrease
    }

    public class SpinEventArgs : RoutedEventArgs
    {
        public SpinEventArgs(SpinDirection direction) { Direction = direction; }

        public SpinDirection Direction { get; private set; }
    }

    public abstract class UpDownBase<T> : UpDownBase
    {
        public abstract T Value { get; set; }

        public event RoutedPropertyChangedEventHandler<T> ValueChanged;

        protected virtual void OnValueChanged(RoutedPropertyChangedEventArgs<T> e)
        {
            if (ValueChanged != null) ValueChanged(this, e);
        }
    }

    public class NumericUpDown : UpDownBase<double>
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(NumericUpDown), new PropertyMetadata(0.0, OnValueChanged));
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(NumericUpDown), new PropertyMetadata(0.0, OnRangeChanged));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(NumericUpDown), new PropertyMetadata(100.0, OnRangeChanged));
        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register("Increment", typeof(double), typeof(NumericUpDown), new PropertyMetadata(1.0));
        public static readonly DependencyProperty DecimalPlacesProperty = DependencyProperty.Register("DecimalPlaces", typeof(int), typeof(NumericUpDown), new PropertyMetadata(0));

        private bool coercing;

        public override double Value { get { return (double)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public double Minimum { get { return (double)GetValue(MinimumProperty); } set { SetValue(MinimumProperty, value); } }
        public double Maximum { get { return (double)GetValue(MaximumProperty); } set { SetValue(MaximumProperty, value); } }
        public double Increment { get { return (double)GetValue(IncrementProperty); } set { SetValue(IncrementProperty, value); } }
        public int DecimalPlaces { get { return (int)GetValue(DecimalPlacesProperty); } set { SetValue(DecimalPlacesProperty, value); } }

        protected virtual void OnIncrement() { Value = Math.Min(Maximum, Value + Increment); }

        protected virtual void OnDecrement() { Value = Math.Max(Minimum, Value - Increment); }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var n = (NumericUpDown)d;
            if (n.coercing) return;
            n.Coerce();
            n.OnValueChanged(new RoutedPropertyChangedEventArgs<double>((double)e.OldValue, n.Value) { OriginalSource = n });
        }

        private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((NumericUpDown)d).Coerce();
        }

        private void Coerce()
        {
            double v = Value, c = Math.Max(Minimum, Math.Min(Math.Max(Minimum, Maximum), v));
            if (c == v) return;
            coercing = true;
            try { SetLocal(ValueProperty, c); }
            finally { coercing = false; }
        }
    }
}

namespace System.Windows.Controls.Theming
{
    /// <summary>Stand-in for the Toolkit's ThemeManager: a theme is remembered, not applied.</summary>
    public static class ThemeManager
    {
        public static readonly DependencyProperty ThemeProperty = DependencyProperty.RegisterAttached("Theme", typeof(Uri), typeof(ThemeManager), new PropertyMetadata(null));

        public static Uri GetTheme(DependencyObject element) { return (Uri)element.GetValue(ThemeProperty); }

        public static void SetTheme(DependencyObject element, Uri value) { element.SetValue(ThemeProperty, value); }
    }
}
