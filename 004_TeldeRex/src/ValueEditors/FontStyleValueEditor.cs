/*
 * Edits a flags-style FontStyles property through three toggle buttons laid out in a row.
 * ShowValue copies the property's current flags onto the buttons when the editor is built and
 * whenever UpdateEditor rebinds it to another property. A click on any button rebuilds the whole
 * value from all three buttons and writes it back to Property.Value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TeldeRex.ObjectModel;
using FontStyles = TeldeRex.ObjectModel.FontStyles;

namespace TeldeRex.ValueEditors
{
    /// <summary>
    /// Bold, italic and underline toggles over a FontStyles value; with none of them checked the
    /// style is Normal.
    /// </summary>
    public class FontStyleValueEditor : ValueEditorBase
    {
        private readonly ToggleButton _boldButton;
        private readonly ToggleButton _italicButton;
        private readonly ToggleButton _underlineButton;

        public FontStyleValueEditor(TextBlock label, PropertyItem property)
            : base(label, property)
        {
            var layoutRoot = new StackPanel { Orientation = Orientation.Horizontal };
            _boldButton = CreateButton("B");
            _italicButton = CreateButton("I");
            _underlineButton = CreateButton("U");
            layoutRoot.Children.Add(_boldButton);
            layoutRoot.Children.Add(_italicButton);
            layoutRoot.Children.Add(_underlineButton);
            Content = layoutRoot;
            ShowValue();
        }

        public override void UpdateEditor(TextBlock label, PropertyItem property)
        {
            base.UpdateEditor(label, property);
            ShowValue();
        }

        private ToggleButton CreateButton(string text)
        {
            // If the application resources lack the style key, the cast with as yields null and
            // the button keeps its default look.
            var button = new ToggleButton { Content = text, Width = 21, Height = 21, Style = Application.Current.Resources["PropertyCheckBoxOnWhiteBg"] as Style, VerticalAlignment = VerticalAlignment.Center };
            button.Click += ButtonClick;
            return button;
        }

        private void ShowValue()
        {
            // Any value that is not a boxed FontStyles, null included, is shown as Normal.
            var style = Property.Value is FontStyles ? (FontStyles)Property.Value : FontStyles.Normal;
            // Setting IsChecked here raises no Click, so showing a value never writes it back to
            // the property.
            _boldButton.IsChecked = (style & FontStyles.Bold) == FontStyles.Bold;
            _italicButton.IsChecked = (style & FontStyles.Italic) == FontStyles.Italic;
            _underlineButton.IsChecked = (style & FontStyles.Underline) == FontStyles.Underline;
        }

        private void ButtonClick(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so only true counts; with bold and underline checked,
            // the result is Bold | Underline.
            FontStyles style = 0;
            if (_boldButton.IsChecked == true)
            {
                style |= FontStyles.Bold;
            }
            if (_italicButton.IsChecked == true)
            {
                style |= FontStyles.Italic;
            }
            if (_underlineButton.IsChecked == true)
            {
                style |= FontStyles.Underline;
            }

            Property.Value = style == 0 ? FontStyles.Normal : style;
        }
    }
}
