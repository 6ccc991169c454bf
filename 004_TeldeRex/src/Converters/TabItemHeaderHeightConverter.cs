/*
 * Gives a tab header height of 26 when the bound Visibility is Visible and 0 otherwise; it works
 * one way only, since ConvertBack returns null.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Windows;
using System.Windows.Data;

namespace TeldeRex.Converters
{
    public class TabItemHeaderHeightConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // The value must be a Visibility, because the unboxing cast throws for anything else.
            if ((Visibility)value == Visibility.Visible)
            {
                return 26;
            }
            return 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
