/*
 * Multi-purpose converter whose string parameter picks the transformation: pass a double through,
 * map a bool to Visibility or its inverse, turn an offset into a negative left margin, or split
 * text on carriage returns into numbered lines. ConvertBack handles a smaller set of keys and
 * returns the input for any other key.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Collections.Generic;

namespace TeldeRex.Converters
{
    public class IpadScrollBarValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Keys compare exactly and case-sensitively; a null parameter throws here.
            if (parameter.ToString().Equals("valueDouble"))
            {
                return (double)value;
            }

            if (parameter.ToString().Equals("bool_visibility"))
            {
                return ((bool)value == false) ? Visibility.Collapsed : Visibility.Visible;
            }

            if (parameter.ToString().Equals("item_visibility"))
            {
                return (bool)value;
            }

            if (parameter.ToString().Equals("bool_visibility_revert"))
            {
                if ((bool)value == false)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }

            if (parameter.ToString().Equals("TextWithoutMargin"))
            {
                double offset = (double)value;

                // An offset of 12 yields Thickness(-12,0,0,0), shifting the content 12 units left.
                return new Thickness(-offset, 0, 0, 0);
            }

            if (parameter.ToString().Equals("ControlPropertiesSource"))
            {
                // Splitting only on '\r' leaves any '\n' at the start of the next piece; "a\rb"
                // becomes "a   1" and "b   2".
                string[] properties = value.ToString().Split('\r');
                List<string> newProperties = new List<string>();

                int counter = 1;
                foreach (string str in properties)
                {
                    newProperties.Add(str + "   " + counter);
                    counter++;
                }

                return newProperties;
            }

            // Unknown keys return the integer 0, not a value of the target type.
            return 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (parameter.ToString().Equals("visibility"))
            {
                // Any Visibility other than Visible maps to false.
                return ((Visibility)value == Visibility.Visible);
            }

            if (parameter.ToString().Equals("item_visibility"))
            {
                return (bool)value;
            }

            if (parameter.ToString() == "ControlPropertiesSource")
            {
                string[] properties = value.ToString().Split('\r');
                string sourceProperties = "";
                
                foreach (string str in properties)
                {
                    // Each piece loses its last character and the pieces are joined without
                    // separators, so "ab\rcd" gives "ac".
                    for (int i = 0; i < str.Length - 1; i++)
                    {
                        sourceProperties += str[i];
                    }
                }

                return sourceProperties;
            }

            // Unmatched keys pass the value through unchanged.
            return value;
        }

        #endregion

    }
}
