/*
 * Shows a single icon toggle button whose IsChecked is bound two-way to the item's Value through
 * CreateBinding, optionally via a converter. A click writes the check state to Value only when the
 * binding has no converter. The UpdateEditor overload swaps the icon and replaces the binding when
 * the editor is reused.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using TeldeRex.Misc;

namespace TeldeRex.ValueEditors
{
    public class BoolButtonValueEditor : ValueEditorBase
    {
        protected ToggleButton BtnAutoSize;
        protected IconPresenter IconAutoSize;

        public BoolButtonValueEditor(TextBlock label, PropertyItem property, string iconPath, IValueConverter converter, object converterParameter)
            : base(label, property)
        {
            IconAutoSize = new IconPresenter { Source = iconPath };
            BtnAutoSize = new ToggleButton { Style = Application.Current.Resources["PropertyCheckBoxOnWhiteBg"] as Style, VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Left, Content = IconAutoSize, Margin = new Thickness(0, 1, 0, 0) };


            Binding bd = CreateBinding(property, converter, converterParameter);
            BtnAutoSize.SetBinding(ToggleButton.IsCheckedProperty, bd);

            // When no converter is set, the click also writes the check state straight to Value,
            // besides what the binding does.
            BtnAutoSize.Click += new RoutedEventHandler(BtnAutoSize_Click);

            Content = BtnAutoSize;
        }

        /// <summary>
        /// Click fires after the toggle, so IsChecked already holds the new state; IsChecked.Value
        /// throws if it is null.
        /// </summary>
        void BtnAutoSize_Click(object sender, RoutedEventArgs e)
        {
            BindingExpression current = BtnAutoSize.GetBindingExpression(ToggleButton.IsCheckedProperty);
            if (current != null && current.ParentBinding.Converter != null)
                return;

            Property.Value = BtnAutoSize.IsChecked.Value;
        }
        
        /// <summary>
        /// A new overload, not an override; only this one changes the icon and the converter.
        /// SetBinding replaces the previous binding on IsChecked.
        /// </summary>
        public void UpdateEditor(TextBlock label, PropertyItem property, string iconPath, IValueConverter converter, object converterParameter)
        {
            base.UpdateEditor(label, property);

            IconAutoSize.Source = iconPath;
            Binding bd = CreateBinding(property, converter, converterParameter);
            BtnAutoSize.SetBinding(ToggleButton.IsCheckedProperty, bd);
        }
    }
}
