/*
 * Maps a CollaborationStatus to either a colored brush or a status label for WPF bindings; the
 * converter parameter picks which of the two is produced.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Globalization;
using TeldeRex.Collaboration.Enums;

namespace TeldeRex.Collaboration.Converters
{
    public class CollaborationStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value is unboxed straight to the enum, so any other type, including null,
            // throws here.
            var state = (CollaborationStatus)value;

            // Parameter matching is exact and case-sensitive, and a null parameter throws on
            // ToString.
            if (!string.IsNullOrEmpty(parameter.ToString()) && parameter.ToString().Equals("Foreground"))
            {
                switch (state)
                {
                    case CollaborationStatus.None:
                        return new SolidColorBrush(Colors.Green);

                    case CollaborationStatus.Active:
                        return new SolidColorBrush(Colors.Yellow);

                    case CollaborationStatus.Passive:
                        return new SolidColorBrush(Colors.Red);

                }
            }

            if (!string.IsNullOrEmpty(parameter.ToString()) && parameter.ToString().Equals("Status"))
            {
                switch (state)
                {
                    case CollaborationStatus.None:
                        return "Avaliable";

                    case CollaborationStatus.Active:
                        return "Busy";

                    case CollaborationStatus.Passive:
                        return "DoNotDisturb";

                }//end switch

            }//end if

            // Reached when the parameter matches neither mode or the status is outside the three
            // listed values.
            return null;
        }

        /// <summary>
        /// Binding back is not supported: every call yields null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
