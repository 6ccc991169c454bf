// Stand-in for Silverlight's RangeBase: Minimum/Maximum/Value kept in range, ValueChanged.
using System.Windows;
using System.Windows.Controls;

namespace System.Windows.Controls.Primitives
{
    public abstract class RangeBase : Control
    {
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(RangeBase), new PropertyMetadata(0.0, OnRangeChanged));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(RangeBase), new PropertyMetadata(1.0, OnRangeChanged));
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(RangeBase), new PropertyMetadata(0.0, OnValueChanged));
        public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register("SmallChange", typeof(double), typeof(RangeBase), new PropertyMetadata(0.1));
        public static readonly DependencyProperty LargeChangeProperty = DependencyProperty.Register("LargeChange", typeof(double), typeof(RangeBase), new PropertyMetadata(1.0));

        private bool coercing;

        public double Minimum { get { return (double)GetValue(MinimumProperty); } set { SetValue(MinimumProperty, value); } }
        public double Maximum { get { return (double)GetValue(MaximumProperty); } set { SetValue(MaximumProperty, value); } }
        public double Value { get { return (double)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public double SmallChange { get { return (double)GetValue(SmallChangeProperty); } set { SetValue(SmallChangeProperty, value); } }
        public double LargeChange { get { return (double)GetValue(LargeChangeProperty); } set { SetValue(LargeChangeProperty, value); } }

        public event RoutedPropertyChangedEventHandler<double> ValueChanged;

        protected virtual void OnMinimumChanged(double oldMinimum, double newMinimum) { }

        protected virtual void OnMaximumChanged(double oldMaximum, double newMaximum) { }

        protected virtual void OnValueChanged(double oldValue, double newValue)
        {
            if (ValueChanged != null) ValueChanged(this, new RoutedPropertyChangedEventArgs<double>(oldValue, newValue));
        }

        private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var r = (RangeBase)d;
            if (e.Property == MinimumProperty) r.OnMinimumChanged((double)e.OldValue, (double)e.NewValue);
            else r.OnMaximumChanged((double)e.OldValue, (double)e.NewValue);
            r.Coerce();
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var r = (RangeBase)d;
            if (r.coercing) return;
            r.Coerce();
            r.OnValueChanged((double)e.OldValue, r.Value);
        }

        private void Coerce()
        {
            // Only Value is clamped, and Maximum keeps a value below Minimum. With Minimum 5,
            // Maximum 2 and Value 0, max is 5 and Value becomes 5, while Maximum still reads 2.
            // Silverlight's RangeBase instead raises Maximum to Minimum and restores the requested
            // Maximum once the range allows it.
            double v = Value, max = Math.Max(Minimum, Maximum);
            double c = v < Minimum ? Minimum : v > max ? max : v;
            if (c == v) return;
            coercing = true;
            try { SetLocal(ValueProperty, c); }
            finally { coercing = false; }
        }
    }

}
