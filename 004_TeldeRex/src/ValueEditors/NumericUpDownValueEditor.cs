/*
 * Edits a double-valued property with a NumericUpDown bound two-way to PropertyItem.Value through
 * DoubleValueConverter. The property's value at bind time is copied into a
 * DoubleValueConverterParameter, and whenever the source reads NaN the spinner shows that copy
 * instead. UpdateEditor repeats the binding against another property, so one editor instance can
 * be reused for many properties.
 */
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using System;

namespace TeldeRex.ValueEditors
{
    public class NumericUpDownValueEditor : ValueEditorBase
  {
    readonly NumericUpDown numericUpDown;
    double _value;

    public NumericUpDownValueEditor(TextBlock label, PropertyItem property)
      : base(label, property)
    {
      // Sets the spinner's range to 0 through Int32.MaxValue.
      numericUpDown = new NumericUpDown
                        {
                          Minimum = 0,
                          Maximum = Int32.MaxValue,
                          HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                          Height = 24
                        };
      // This is an unboxing cast, so property.Value must hold a boxed double or it throws.
      _value = (double)property.Value;
      numericUpDown.SetBinding(NumericUpDown.ValueProperty,
                               new Binding("Value") { Source = property, Converter = new DoubleValueConverter(), ConverterParameter = new DoubleValueConverterParameter() { Value = _value }, Mode = BindingMode.TwoWay });
      this.Content = numericUpDown;
    }

    public override void UpdateEditor(TextBlock label, PropertyItem property)
    {
      base.UpdateEditor(label, property);
      // Refreshing the copy per property makes the NaN fallback show this property's value rather
      // than the previous one's.
      _value = (double)property.Value;
      numericUpDown.SetBinding(NumericUpDown.ValueProperty,
                         new Binding("Value") { Source = property, Converter = new DoubleValueConverter(), ConverterParameter = new DoubleValueConverterParameter() { Value = _value }, Mode = BindingMode.TwoWay });
    }
  }

  class DoubleValueConverter : IValueConverter
  {
    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      double _result;

      // For example, with a copied value of 12 and a NaN source, the spinner shows 12.
      _result = (double)value;
      if (!double.IsNaN(_result))
      {
        return value;
      }
      else
      {
        return (parameter as DoubleValueConverterParameter).Value;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Hands the spinner's value straight back to the source, with no NaN check.
      return value;
    }

    #endregion
  }

  /// <summary>
  /// Holds the fallback double. Each binding gets a fresh instance, so each binding keeps its own
  /// copied value.
  /// </summary>
  class DoubleValueConverterParameter
  {
    double _value;
    public double Value
    {
      get { return _value; }
      set { _value = value; }
    }
  }
}
