/*
 * Builds list header text from a bound value: it keeps the text before the first carriage return
 * and, if that part starts with "-", returns it without the dash (for example "-Photos\rmore"
 * gives "Photos"). Any other value shows MockupConstant.Logo instead, and ConvertBack is a one-way
 * stub that returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TeldeRex.Common.DataBase;
using TeldeRex.Common;

namespace TeldeRex.Converters
{
    public class ItemListHeaderTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string[] fullName = value.ToString().Split('\r');
            if (fullName[0].StartsWith("-"))
            {
                return fullName[0].Substring(1);
            }
            return MockupConstant.Logo;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
