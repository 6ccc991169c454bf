/*
 * Edits a Position property with two stacked spinners, X on top and Y below. Both spinners bind
 * two-way to the same PropertyItem.Value. NumericUpDownValueConverter and
 * NumericUpDownYValueConverter each pick one coordinate and, on write-back, take the other
 * coordinate from the PropertyItem passed as ConverterParameter. Every edit therefore replaces
 * Value with a new Position that keeps the untouched coordinate. UpdateEditor rebinds both
 * spinners to another property, so the cached instance can be reused.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using TeldeRex.ObjectModel;

namespace TeldeRex.ValueEditors
{
    public class PairNumericUpDownValueEditor : ValueEditorBase
    {
        private readonly NumericUpDown numericUpDownX;

        private readonly NumericUpDown numericUpDownY;

        public PairNumericUpDownValueEditor(TextBlock label, PropertyItem property)
            : base(label, property)
        {
            // Both spinners come from the same factory, so they share range, step and layout.
            numericUpDownX = PairNumericUpDownValueEditor.GetNumericUpDown();
            numericUpDownY = PairNumericUpDownValueEditor.GetNumericUpDown();

            // ConverterParameter is the same PropertyItem as Source, so ConvertBack reads the
            // current Y from it. For example, Value (3, 7) with X edited to 5 becomes a new
            // Position (5, 7).
            numericUpDownX.SetBinding(NumericUpDown.ValueProperty, new Binding("Value")
            {
                Source = property,
                Converter = new NumericUpDownValueConverter(),
                ConverterParameter = property,
                Mode = BindingMode.TwoWay
            });

            // This is the mirror of the X binding. For example, Value (3, 7) with Y edited to 2
            // becomes a new Position (3, 2).
            numericUpDownY.SetBinding(NumericUpDown.ValueProperty, new Binding("Value")
            {
                Source = property,
                Converter = new NumericUpDownYValueConverter(),
                ConverterParameter = property,
                Mode = BindingMode.TwoWay
            });


            StackPanel panel = new StackPanel {Orientation = Orientation.Vertical, HorizontalAlignment = System.Windows.HorizontalAlignment.Left, VerticalAlignment = System.Windows.VerticalAlignment.Center};
            panel.Children.Add(numericUpDownX);
            panel.Children.Add(numericUpDownY);

            this.Content = panel;
        }

        private static NumericUpDown GetNumericUpDown()
        {
            NumericUpDown numericUpDown;

            // Range 0 through Int32.MaxValue with a step of 1.
            numericUpDown = new NumericUpDown
                                {
                                    Minimum = 0,
                                    Maximum = Int32.MaxValue,
                                    Increment = 1,
                                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                                    Height = 24
                                };

            return numericUpDown;
        }

        public override void UpdateEditor(TextBlock label, PropertyItem property)
        {
            base.UpdateEditor(label, property);
            // The new property must also be the ConverterParameter. Otherwise ConvertBack would
            // copy the other coordinate from the previous property.
            numericUpDownX.SetBinding(NumericUpDown.ValueProperty, new Binding("Value")
            {
                Source = property,
                Converter = new NumericUpDownValueConverter(),
                ConverterParameter = property,
                Mode = BindingMode.TwoWay
            });
            numericUpDownY.SetBinding(NumericUpDown.ValueProperty, new Binding("Value")
            {
                Source = property,
                Converter = new NumericUpDownYValueConverter(),
                ConverterParameter = property,
                Mode = BindingMode.TwoWay
            });
        }
    }
}
