/*
 * Maps a Position to its X coordinate for a numeric spinner and back. Convert shows 0 when the
 * value is not a Position or X is NaN or infinite. ConvertBack builds a new Position from the
 * edited X and the Y read from the PropertyItem given as converter parameter, so an X edit keeps
 * Y.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TeldeRex.ObjectModel;

namespace TeldeRex.ValueEditors
{
    class NumericUpDownValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Position p;
            p = value as Position;
            if (p == null) return 0;
            if (Double.IsNaN(p.X) || Double.IsInfinity(p.X))
            {
                return 0;
            }
            return p.X;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is an unboxing cast, so the spinner must hand back a boxed double or it throws.
            double x = (double)value;
            double y = 0;
            PropertyItem po;
            Position p;

            po = parameter as PropertyItem;
            if (po != null)
            {
                // If the parameter is not a PropertyItem holding a Position, Y stays 0.
                p = po.Value as Position;
                if (p != null)
                {
                    y = p.Y;
                }
            }
            p = new Position();
            p.X = x;
            p.Y = y;
            return p;
        }
    }
}
