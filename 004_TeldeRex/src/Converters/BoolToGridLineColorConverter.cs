/*
 * Turns a boolean binding value into a brush, light gray for true and white for false; converting
 * back gives null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Media;

namespace TeldeRex.Converters
{
    public class BoolToGridLineColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing to bool throws if the value is null or is not a bool, so bind only to bool
            // sources.
            return new SolidColorBrush((bool)value ? Colors.LightGray : Colors.White);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
