/*
 * A value converter whose two directions both return null for any input, so a binding through it
 * always receives null.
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
    public class HorizontalTabTestConverter : IValueConverter
    {
        /// <summary>
        /// Value, target type, parameter and culture are all ignored.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
