/*
 * Hosts a color picker as the editor content and keeps its selected color two-way bound to the
 * property item's Value through the shared color converter. The binding is made in the constructor
 * and made again in UpdateEditor, so one editor instance can be reused for another property item.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using TeldeRex.Controls.Converters;
using TeldeRex.Controls.ColorPickerControl.View;

namespace TeldeRex.ValueEditors
{
    public class ColorValueEditor : ValueEditorBase
    {
        #region Fields

        readonly ColorPickerView colorView;

        #endregion

        #region Constructors

        public ColorValueEditor(TextBlock label, PropertyItem property)
        {
            colorView = new ColorPickerView(true) { Width = 76, Height = 26, Margin = new Thickness(0, 2, 0, 2), HorizontalAlignment = HorizontalAlignment.Left };

            colorView.SetBinding(
                ColorPickerView.SelectedColorProperty, 
                new Binding("Value")
                {
                    Source = property,
                    Converter = ConvertersInstaceList.GetConverterInstance("ColorConverter"),
                    Mode = BindingMode.TwoWay
                });

            Content = colorView;
        }

        #endregion

        public override void UpdateEditor(TextBlock label, PropertyItem property)
        {
            base.UpdateEditor(label, property);

            // Setting a new binding on the same dependency property replaces the one to the
            // previous property item, so picker edits reach only the item just passed in.
            colorView.SetBinding(
                ColorPickerView.SelectedColorProperty,
                new Binding("Value")
                {
                    Source = property,
                    Converter = ConvertersInstaceList.GetConverterInstance("ColorConverter"),
                    Mode = BindingMode.TwoWay
                });
        }
    }
}
