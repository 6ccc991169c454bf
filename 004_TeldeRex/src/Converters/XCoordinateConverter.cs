using System;
using System.Windows.Data;
using TeldeRex.ObjectModel;
using TeldeRex.ValueEditors;

namespace TeldeRex.Converters
{
    internal class XCoordinateConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Convert position to X component of position
        /// </summary>
        /// <param name="value">Incoming position</param>
        /// <param name="targetType">Target type</param>
        /// <param name="parameter">Conversion parameter</param>
        /// <param name="culture">Incoming culture</param>
        /// <returns>X coordinate of the position</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value, or one that is not a Position, shows as 0.
            Position position = value as Position;
            return position != null ? position.X : 0;
        }

        /// <summary>
        /// Convert back(from target to source)
        /// </summary>
        /// <param name="value">Incoming X coordinate</param>
        /// <param name="targetType">Target position type</param>
        /// <param name="parameter">Property item holding the current position</param>
        /// <param name="culture">Incoming culture</param>
        /// <returns>Corect position with given x coordinate</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed double. Y is copied from the current Position so that only
            // X changes; editing X to 5 on (3, 7) gives (5, 7).
            double pos_x = (double)value;
            double pos_y = 0;

            PropertyItem propertyItem = parameter as PropertyItem;

            // Without a PropertyItem holding a Position, Y becomes 0.
            if (propertyItem != null)
            {
                Position position = propertyItem.Value as Position;
                if (position != null)
                    pos_y = position.Y;
            }

            // A new Position is returned, so the current one is left untouched.
            Position pos = new Position();
            pos.X = pos_x;
            pos.Y = pos_y;

            return pos;
        }

        #endregion
    }
}
