/*
 * Binding converter that shows an element only when the bound double exceeds 200. Exactly 200
 * collapses it, and converting back is not supported.
 */
namespace TeldeRex.Controls
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    public class ObjectToVisibility : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value not boxed as a double, including null or an int, throws here on the
            // unboxing cast.
            return (double)value > 200 ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

}
