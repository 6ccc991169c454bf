/*
 * Maps a tab orientation value to +1 or -1 according to the converter parameter; any other
 * parameter, or a null value, yields 0, and converting back throws.
 */
using System;
using System.Windows.Data;
using TeldeRex.ObjectModel;
using System.Windows;

namespace TeldeRex.Converters
{
    public class OrientationToAngleConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // Once value is set, parameter must be non-null, because ToString is called on it.
                // Example: Horizontal gives 1 with "ArrowButton" and -1 with "ArrowButtonRight".
                switch (parameter.ToString())
                {
                    case "ArrowButton":
                        if ((int)value == (int)TabOrientation.Horizontal)
                            return 1;
                        else return -1;   
                    // This case mirrors the other two: horizontal gives -1, and any other
                    // orientation gives 1.
                    case "ArrowButtonRight":
                        if ((int)value == (int)TabOrientation.Horizontal)
                            return -1;
                        else return 1;
                    case "ArrowButtonLine":
                         if ((int)value == (int)TabOrientation.Horizontal)
                            return 1;
                        else return -1;
                    default:
                         return 0;
                }
            }


            return 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }


        #endregion
    }
}
