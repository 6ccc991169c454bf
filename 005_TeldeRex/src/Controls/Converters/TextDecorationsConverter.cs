using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace TeldeRex.Controls.Converters
{
    /// <summary>
    /// Text decorations to the check state of the underline toggle: underlined text (the only
    /// decoration there is) shows checked, none unchecked; back, checked gives the underline and
    /// unchecked none.
    /// </summary>
    public class TextDecorationsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is TextDecorationCollection;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value ? TextDecorations.Underline : null;
        }
    }
}
