/*
 * Cleans a state string for display by peeling off enclosing brackets and known leading marker
 * sequences and trimming a trailing "m", with a ClearUnusedSpases pass before, between and after
 * the cuts. ConvertBack returns the value unchanged.
 */
using System;
using System.Windows.Data;
using TeldeRex.Common;

namespace TeldeRex.Converters
{
    /// <summary>
    /// Convert statecount from Sting to String.
    /// </summary>
    public class StateStringToStringConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-string value throws on this cast.
            string tmp = (string)value;
            tmp = StringUtility.ClearUnusedSpases(tmp);

            if (tmp.StartsWith("[") && tmp.EndsWith("]"))
            {
                // "[{,a]" loses its brackets here and its "{," prefix below, leaving "a".
                tmp = tmp.Remove(0, 1);
                tmp = tmp.Remove(tmp.Length - 1, 1);
            }

            tmp = StringUtility.ClearUnusedSpases(tmp);

            if (tmp.StartsWith("{,") || tmp.StartsWith("{+,"))
            {
                tmp = tmp.Remove(0, 2);
            }

            if (tmp.StartsWith("+(,+),") ||
                tmp.StartsWith("(,),,") ||
                tmp.StartsWith("(+,),,") ||
                tmp.StartsWith("(,+),,") ||
                tmp.StartsWith("(+,+),,") ||
                tmp.StartsWith(",,") ||
                tmp.StartsWith(",+,") ||
                tmp.StartsWith(",(,"))
            {
                // The same three-character cut applies whichever prefix matched, however long that
                // prefix is.
                tmp = tmp.Remove(0, 3);
            }

            if (tmp.StartsWith("=,>,-,~,") ||
                tmp.StartsWith("=,>,-,~,}") ||
                tmp.StartsWith("=,>,-,~") ||
                tmp.StartsWith("=,>,-") ||
                tmp.StartsWith(" =,>,-,") ||
                tmp.StartsWith("=,>,"))
            {
                // Likewise, four characters are removed for every listed prefix.
                tmp = tmp.Remove(0, 4);
            }

            while (tmp.EndsWith(",m"))
            {
                // Only the final "m" goes, leaving a trailing comma; the result then ends with ","
                // so the loop body runs at most once.
                tmp = tmp.Remove(tmp.Length - 1, 1);
            }

            tmp = StringUtility.ClearUnusedSpases(tmp);

            return tmp;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
