/*
 * Chooses text alignment from a side value for data binding: Right or All aligns right, and every
 * other side or a null value aligns left; converting back throws.
 */
using System;
using System.Linq;
using System.Windows.Data;
using TeldeRex.ObjectModel;
using System.Windows;

namespace TeldeRex.Converters
{
    public class SideToTextAlignConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // A non-null value must unbox to Sides or to its underlying integer type, or the
                // cast throws.
                if ((int)value == (int)Sides.Right)
                    return TextAlignment.Right;
                else if ((Sides)value == Sides.All)
                    return TextAlignment.Right;
            }


            return TextAlignment.Left;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
