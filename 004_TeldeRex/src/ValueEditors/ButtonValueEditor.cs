/*
 * Builds a property editor whose content is a left-aligned, vertically centred button showing an
 * icon, bound through CreateBinding with a caller-supplied converter. By default a click flips the
 * property's boolean value, and subclasses override ButtonClick to open a chooser instead.
 * UpdateEditor reuses the same button and icon for another property, changing only the icon source
 * and the binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using TeldeRex.Misc;

namespace TeldeRex.ValueEditors
{
    public class ButtonValueEditor : ValueEditorBase
    {
        protected Button Button;
        protected IconPresenter Icon;

        public ButtonValueEditor(TextBlock label, PropertyItem property, string iconPath, IValueConverter converter, object converterParameter)
            : base(label, property)
        {
            Icon = new IconPresenter { Source = iconPath };
            Button = new Button
                {
                    Style = Application.Current.Resources[global::TeldeRex.Resources.ApplicationStringsResources.ButtonValueEditorStyleKey] as Style,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    Content = Icon,
                    Margin = new Thickness(0, 1, 0, 0)
                };

            CreateBinding(property, converter, converterParameter);
            // The handler is attached once here; UpdateEditor keeps the same Button, so it never
            // attaches a second handler.
            Button.Click += ButtonClick;
            Content = Button;
        }

        /// <summary>
        /// Virtual void for overriding
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        protected virtual void ButtonClick(object sender, RoutedEventArgs e)
        {
            Button.Click -= ButtonClick;
            Button.Click += ButtonClick;

            // The unboxing cast expects a bool: a null value throws NullReferenceException and a
            // value of any other type throws InvalidCastException.
            Property.Value = !(bool)Property.Value;
        }

        /// <summary>
        /// Updates the editor
        /// </summary>
        /// <param name="label">Lable of the editor</param>
        /// <param name="property">Property of the editor</param>
        /// <param name="iconPath">Path of the placed icon</param>
        /// <param name="converter">Converter</param>
        /// <param name="converterParameter">Converters parameter</param>
        public void UpdateEditor(TextBlock label, PropertyItem property, string iconPath, IValueConverter converter, object converterParameter)
        {
            // The base updates label and property first, so the binding created below uses the new
            // property.
            base.UpdateEditor(label, property);
            
            Icon.Source = iconPath;

            CreateBinding(property, converter, converterParameter);
        }
    }
}
