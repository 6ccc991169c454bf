/*
 * Produces a list header from carriage-return-separated text using only its first entry: "general"
 * when that entry does not start with "(", and otherwise the entry minus that bracket. For
 * example, "(Tools\rX" gives "Tools", and an empty value gives "general".
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace TeldeRex.Converters
{
    public class ItemListHeaderTextConverter : IValueConverter
    {
        public object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            string[] recentPagesString = value.ToString().Split('\r');

            if (!recentPagesString[0].StartsWith("("))
                return "general";

            return recentPagesString[0].Substring(1);
        }

        public object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
