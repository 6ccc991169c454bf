namespace TeldeRex.Controls.ColorPickerControl.View
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;
    using ColorConversion;

    /// <summary>
    /// Colour picker: a hue slider and a saturation/value plane choose SelectedColor, and a new
    /// SelectedColor moves them. Hue is in degrees, saturation and value 0-1. A compact picker (the
    /// small one of the property editors) goes to its "Compact" visual state.
    /// </summary>
    [TemplatePart(Name = "PART_Swatch", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "PART_HueSlider", Type = typeof(RangeBase))]
    [TemplatePart(Name = "PART_SaturationValue", Type = typeof(FrameworkElement))]
    public class ColorPickerView : Control
    {
        private readonly ColorConverter _converter = new ColorConverter();
        private RangeBase _hueSlider;
        /// <summary>
        /// Set while the picker itself moves SelectedColor or the slider, so the change does not come back.
        /// </summary>
        private bool _updating;

        /// <summary>
        /// Whether a compact picker shows its chooser.
        /// </summary>
        private bool _open;

        public event ColorSelectedHandler ColorSelected;

        public ColorPickerView()
            : this(false)
        {
        }

        public ColorPickerView(bool isCompact)
        {
            DefaultStyleKey = typeof(ColorPickerView);
            IsCompact = isCompact;
            UpdateHsv(SelectedColor);
        }

        public bool IsCompact { get; private set; }

        public double Hue { get; private set; }

        public double Saturation { get; private set; }

        public double Value { get; private set; }

        /// <summary>
        /// The colour as "#rrggbb".
        /// </summary>
        public string ColorText
        {
            get { return _converter.ColorToRgbString(SelectedColor); }
        }

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register("SelectedColor", typeof(Color), typeof(ColorPickerView), new PropertyMetadata(Colors.Black, OnSelectedColorChanged));

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            VisualStateManager.GoToState(this, IsCompact ? "Compact" : "Full", false);
            FrameworkElement swatch = GetTemplateChild("PART_Swatch") as FrameworkElement;
            if (swatch != null && IsCompact)
            {
                // A click on the swatch of a compact picker opens its chooser, the next one closes it.
                swatch.MouseLeftButtonDown += (sender, e) => VisualStateManager.GoToState(this, (_open = !_open) ? "Full" : "Compact", false);
            }
            _hueSlider = GetTemplateChild("PART_HueSlider") as RangeBase;
            if (_hueSlider != null)
            {
                _hueSlider.Value = Hue;
                _hueSlider.ValueChanged += (sender, e) =>
                {
                    if (!_updating)
                        Choose(e.NewValue, Saturation, Value);
                };
            }
            FrameworkElement plane = GetTemplateChild("PART_SaturationValue") as FrameworkElement;
            if (plane != null)
            {
                // Saturation grows to the right, value to the top.
                plane.MouseLeftButtonDown += (sender, e) =>
                {
                    Point point = e.GetPosition(plane);
                    Choose(Hue, point.X / plane.ActualWidth, 1 - point.Y / plane.ActualHeight);
                };
            }
        }

        /// <summary>
        /// Sets SelectedColor from hue, saturation and value, keeping them as given (a grey would
        /// otherwise lose its hue).
        /// </summary>
        public void Choose(double hue, double saturation, double value)
        {
            int red = 0, green = 0, blue = 0;
            double cyan = 0, magenta = 0, yellow = 0, black = 0;
            Color color = _converter.HsvToColor((float)hue, (float)saturation, (float)value, ref red, ref green, ref blue, ref cyan, ref magenta, ref yellow, ref black);
            Hue = hue;
            Saturation = saturation;
            Value = value;
            _updating = true;
            SelectedColor = color;
            _updating = false;
            ShowHue();
        }

        private void UpdateHsv(Color color)
        {
            ColorConverter.HsvColor hsv = _converter.ColorToHsv(color);
            Hue = hsv.Hue;
            Saturation = hsv.Saturation;
            Value = hsv.Value;
            ShowHue();
        }

        private void ShowHue()
        {
            if (_hueSlider != null)
            {
                _updating = true;
                _hueSlider.Value = Hue;
                _updating = false;
            }
        }

        private static void OnSelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColorPickerView picker = (ColorPickerView)d;
            Color color = (Color)e.NewValue;
            if (!picker._updating)
                picker.UpdateHsv(color);
            if (picker.ColorSelected != null)
                picker.ColorSelected(color);
        }
    }
}
