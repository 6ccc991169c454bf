/*
 * Edits a property through a color picker and an opacity slider laid out side by side. The picker
 * binds two-way to PropertyItem.Value through the shared "ColorBrushConverter" instance, while the
 * slider binds two-way to PropertyItem.Opacity over the range 0 to 1. UpdateEditor rebinds both
 * controls to another property, so one cached editor can serve many properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using TeldeRex.Controls;
using TeldeRex.Controls.ColorPickerControl.View;
using TeldeRex.Controls.Converters;
using TeldeRex.Controls.Extension;

namespace TeldeRex.ValueEditors
{
    public class OpacityColorValueEditor : ValueEditorBase
  {
    readonly ColorPickerView pickerColor;
    readonly Slider opacitySlider;

    public OpacityColorValueEditor(TextBlock label, PropertyItem property)
      : base(label, property)
    {
      StackPanel panel;

      pickerColor = new ColorPickerView(true)
      {
        Height = 26,
        Margin = new Thickness(0, 2, 0, 2),
        HorizontalAlignment = HorizontalAlignment.Left,
      };
      // The converter is fetched by name from ConvertersInstaceList rather than created anew for
      // each binding.
      pickerColor.SetBinding(ColorPickerView.SelectedColorProperty,
        new Binding("Value") { Source = property, 
                               Converter = ConvertersInstaceList.GetConverterInstance("ColorBrushConverter"),
                               Mode = BindingMode.TwoWay });
      opacitySlider = new Slider
      {
        Height = 23,
        Width = 70,
        Minimum = 0,
        Maximum = 1,
        Margin = new Thickness(5, 0, 5, 0)
      };
      // Opacity is bound without a converter, so its value passes to and from the slider's double
      // unchanged.
      opacitySlider.SetBinding(Slider.ValueProperty,
        new Binding("Opacity") { Source = property, Mode = BindingMode.TwoWay });
      // A horizontal StackPanel places the slider to the right of the picker.
      panel = new StackPanel
      {
        VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
        Orientation = Orientation.Horizontal,
      };
      panel.Children.Add(pickerColor);
      panel.Children.Add(opacitySlider);
      this.Content = panel;
    }

    public override void UpdateEditor(TextBlock label, PropertyItem property)
    {
      base.UpdateEditor(label, property);
      // SetBinding replaces the earlier binding on the same dependency property, so after this
      // call both controls track only the new property.
      pickerColor.SetBinding(ColorPickerView.SelectedColorProperty,
        new Binding("Value") { Source = property, 
                               Converter = ConvertersInstaceList.GetConverterInstance("ColorBrushConverter"),
                               Mode = BindingMode.TwoWay });
      opacitySlider.SetBinding(Slider.ValueProperty,
        new Binding("Opacity") { Source = property, Mode = BindingMode.TwoWay });
    }
  }
}
