/*
 * A property editor that shows a PropertyItem value as text in a borderless, transparent TextBox
 * and writes edits back into Value. Text for Thickness, Point and Size properties is parsed into
 * those structs first. Sync runs both ways: PropertyChanged on the item refreshes the text for
 * "Value" and switches read-only state and the TextChanged hookup for "CanWrite", while
 * TextChanged writes the text back. UpdateEditor reuses the same TextBox for another property,
 * detaching TextChanged before it sets the text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System;
using System.ComponentModel;
using NLog;

namespace TeldeRex.ValueEditors
{
    public class StringValueEditor : ValueEditorBase
    {
        private readonly TextBox _textBox;
        private static readonly NLog.Logger _log = LogManager.GetCurrentClassLogger();
        public StringValueEditor(TextBlock label, PropertyItem property)
            : base(label, property)
        {
            // A char property holding '\0' is replaced with an empty string, so the box starts
            // empty instead of holding a NUL character.
            if (property.PropertyType == typeof(char))
                if ((char)property.Value == 0)
                    property.Value = string.Empty;
            property.PropertyChanged += OnPropertyItemChanged;
            var textBox = new TextBox
            {
                Background = new SolidColorBrush(Colors.Transparent),
                Height = 20
            };

            _textBox = textBox;
            if (property.Value != null)
                _textBox.Text = property.Value.ToString();
            // Writability decides three things: read-only state, white or gray text, and whether
            // TextChanged is attached at all, so a read-only property never receives edits.
            _textBox.IsReadOnly = !Property.CanWrite;
            _textBox.Foreground = Property.CanWrite ? new SolidColorBrush(Colors.White) : new SolidColorBrush(Colors.Gray);
            _textBox.BorderThickness = new Thickness(0);
            _textBox.Margin = new Thickness(0);
            if (Property.CanWrite)
                _textBox.TextChanged += OnTextChanged;
            Content = _textBox;
            // Focus given to the editor is passed on to the inner TextBox.
            GotFocus += (sender, e) => _textBox.Focus();
        }
        public override void UpdateEditor(TextBlock label, PropertyItem property)
        {
            base.UpdateEditor(label, property);
            // Detaching first keeps the new text, set below, from being written back into the new
            // property as if it were an edit.
            _textBox.TextChanged -= OnTextChanged;
            if (property.PropertyType == typeof(char))
                if ((char)property.Value == 0)
                    property.Value = string.Empty;
            property.PropertyChanged += OnPropertyItemChanged;
            // A null value clears the box here, because the box may still hold the previous
            // property's text.
            if (property.Value != null)
                _textBox.Text = property.Value.ToString();
            else
                _textBox.Text = string.Empty;
            _textBox.IsReadOnly = !property.CanWrite;
            _textBox.Foreground = property.CanWrite ? new SolidColorBrush(Colors.White) : new SolidColorBrush(Colors.Gray);
            if (property.CanWrite)
                _textBox.TextChanged += OnTextChanged;
        }

        private void OnPropertyItemChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                _textBox.Text = Property.Value != null
                                    ? Property.Value.ToString()
                                    : string.Empty;
            }
            // When CanWrite changes, the TextChanged hookup and the look are switched to match the
            // new state.
            if (e.PropertyName == "CanWrite")
            {
                if (!Property.CanWrite)
                    _textBox.TextChanged -= OnTextChanged;
                else
                    _textBox.TextChanged += OnTextChanged;
                _textBox.IsReadOnly = !Property.CanWrite;
                _textBox.Foreground = Property.CanWrite ? new SolidColorBrush(Colors.White) : new SolidColorBrush(Colors.Gray);
            }
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!Property.CanWrite)
                return;
            // The raw string is the default, so any type other than Thickness, Point or Size gets
            // the text unchanged.
            object value = _textBox.Text;

            try
            {
                if (typeof(Thickness).IsAssignableFrom(Property.PropertyType))
                {
                    // "1,2,3,4" gives Thickness(1,2,3,4) as left, top, right and bottom, and "5"
                    // gives a uniform Thickness(5). Any other count, such as "1,2", leaves the raw
                    // string.
                    string[] spl = _textBox.Text.Split(',');
                    if (spl.Length == 4)
                        value = new Thickness(double.Parse(spl[0]), double.Parse(spl[1]), double.Parse(spl[2]),
                                              double.Parse(spl[3]));
                    else if (spl.Length == 1)
                        value = new Thickness(double.Parse(spl[0]));
                }
                if (typeof(Point).IsAssignableFrom(Property.PropertyType))
                {
                    // Points split on ',' as their text form reads, e.g. "10,20" gives
                    // Point(10, 20); a text with ';' splits on it, e.g. "10;20".
                    string[] spl = _textBox.Text.Split(_textBox.Text.Contains(";") ? ';' : ',');
                    if (spl.Length == 2)
                        value = new Point(double.Parse(spl[0]), double.Parse(spl[1]));
                }
                if (typeof(Size).IsAssignableFrom(Property.PropertyType))
                {
                    // "100,50" gives Size(100, 50); a negative part makes the Size constructor
                    // throw, which is caught below.
                    string[] spl = _textBox.Text.Split(',');
                    if (spl.Length == 2)
                        value = new Size(double.Parse(spl[0]), double.Parse(spl[1]));
                }
            }
            catch (Exception ex)
            {
                // A failed parse, such as "1,a", is logged; value still holds the raw text,
                // because the struct was never assigned.
                _log.ErrorException("Property value not updated", ex);
            }

            // This runs after a caught failure too, so text that failed to parse is written as a
            // string.
            Property.Value = value;
        }
    }
}
