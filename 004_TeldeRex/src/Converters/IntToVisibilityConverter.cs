/*
 * Shows an element only when the bound value's text equals the converter parameter's text, and
 * collapses it otherwise.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Ink;

namespace TeldeRex.Converters
{
    public class IntToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Compares strings, not numbers, with ordinal equality: value 3 with parameter "3"
            // gives Visible, but parameter "03" gives Collapsed; a null value or parameter throws.
            return value.ToString().Equals(parameter.ToString()) ? Visibility.Visible : Visibility.Collapsed;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
