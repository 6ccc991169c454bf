/*
 * Maps a Position to its Y coordinate for a numeric spinner and back. Convert shows 0 when the
 * value is not a Position or Y is NaN or infinite. ConvertBack builds a new Position from the
 * edited Y and the X read from the PropertyItem given as converter parameter, so a Y edit keeps X.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TeldeRex.ObjectModel;

namespace TeldeRex.ValueEditors
{
    class NumericUpDownYValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Position p;
            p = value as Position;
            if (p == null) return 0;
            if (Double.IsNaN(p.Y) || Double.IsInfinity(p.Y))
            {
                return 0;
            }
            return p.Y;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double x = 0;
            // This is an unboxing cast, so the spinner must hand back a boxed double or it throws.
            double y = (double)value;
            PropertyItem po;
            Position p;
            po = parameter as PropertyItem;
            if (po != null)
            {
                // If the parameter is not a PropertyItem holding a Position, X stays 0.
                p = po.Value as Position;
                if (p != null)
                {
                    x = p.X;
                }
            }
            p = new Position();
            p.X = x;
            p.Y = y;
            return p;
        }
    }
}
