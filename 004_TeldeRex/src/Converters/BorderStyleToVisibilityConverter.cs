/*
 * Maps a border style to visibility for one of two alternative elements, chosen by the binding
 * parameter 0 or 1. For None only element 0 shows, for Rounded only element 1, and for Wiered
 * neither.
 */
using System;
using System.Windows.Data;
using TeldeRex.ObjectModel;
using System.Windows;

namespace TeldeRex.Converters
{
    public class BorderStyleToVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value throws on this unboxing cast.
            BorderStyle borderStyle = (TeldeRex.ObjectModel.BorderStyle)value;

            if (parameter != null)
            {
                // Convert.ToInt16 accepts the string form XAML supplies, so ConverterParameter=1
                // becomes 1; Rounded with parameter 0, for example, yields Collapsed.
                short parameterNumber = System.Convert.ToInt16(parameter);

                if (borderStyle == BorderStyle.None)
                {
                    if (parameterNumber == 0)
                    {
                        return Visibility.Visible;
                    }
                    else if (parameterNumber == 1)
                    {
                        return Visibility.Collapsed;
                    }
                }
                else if (borderStyle == BorderStyle.Rounded)
                {
                    if (parameterNumber == 0)
                    {
                        return Visibility.Collapsed;
                    }
                    else if (parameterNumber == 1)
                    {
                        return Visibility.Visible;
                    }
                }
                else if (borderStyle == BorderStyle.Wiered)
                {
                    if (parameterNumber == 0)
                    {
                        return Visibility.Collapsed;
                    }
                    else if (parameterNumber == 1)
                    {
                        return Visibility.Collapsed;
                    }
                }
            }

            // Fallback for a null parameter, a parameter other than 0 or 1, or any other style:
            // the element stays visible.
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; a TwoWay binding would throw here.
            throw new NotImplementedException();
        }

        #endregion
    }
}
