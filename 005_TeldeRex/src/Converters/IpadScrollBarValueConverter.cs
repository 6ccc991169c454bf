/*
 * Adapts scroll and list values for bindings, with the behavior chosen by the converter parameter.
 * Boolean flags become Visibility or pass through unchanged, and a scroll offset becomes a
 * negative left margin. A carriage-return-separated list is split into entries, each tagged with a
 * 1-based index. ConvertBack maps some of these values back and returns the value unchanged for
 * any parameter it does not handle.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

namespace TeldeRex.Converters
{
    public class IpadScrollBarValueConverter : IValueConverter
    {
        public object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            if (parameter.ToString().Equals("ScrollBarValue"))
            {
                // The value must be a boxed double, because an unboxing cast fails on any other
                // type, including a boxed int.
                Double resultValue = (Double)value;
                return resultValue;
            }
            if (parameter.ToString().Equals("VerticleScrollBarHide"))
            {
                // false hides the element, and true shows it.
                return (bool)value == false ? Visibility.Collapsed : Visibility.Visible;
            }
            else if (parameter.ToString().Equals("HorizontalScrollBarHide"))
            {
                return (bool)value == true ? true : false;
            }
            else if (parameter.ToString().Equals("AccordianItemHide"))
            {
                // Inverted compared with the vertical case: true collapses the item.
                return (bool)value == true ? Visibility.Collapsed : Visibility.Visible;
            }
            else if (parameter.ToString().Equals("ScrollDisplayValue"))
            {
                Double resultValue = (Double)value;

                // The offset is negated so that content shifts left as the value grows. For
                // example, 120 gives Thickness(-120, 0, 0, 0).
                Thickness margin = new Thickness(-resultValue, 0.0, 0.0, 0.0);

                return margin;
            }
            else if (parameter.ToString().Equals("ListValue"))
            {
                string[] recentPagesString = value.ToString().Split('\r');
                List<string> resultList = new List<string>();
                int curentIndex = 1;
                foreach (string c in recentPagesString)
                {
                    // Each entry gets "+" and its position. For example, "A\rB" gives ["A+1",
                    // "B+2"].
                    resultList.Add(c + "+" + curentIndex);
                    curentIndex++;
                }

                return resultList;
            }
            else
            {
                // An unknown parameter yields the integer 0 rather than null.
                return 0;
            }
        }

        public object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            if (parameter.ToString().Equals("VerticleScrollBarHide"))
            {
                return (Visibility)value == Visibility.Visible ? true : false;
            }
            else if (parameter.ToString().Equals("HorizontalScrollBarHide"))
            {
                return (bool)value;
            }
            else if (parameter.ToString() == "ListValue")
            {
                string[] recentPagesString = value.ToString().Split('\r');

                string recentPagelist = "";
                for (int i = 0; i < recentPagesString.Length; i++)
                {
                    // Every character of each entry except the last is copied, and the entries are
                    // joined with no separator. For example, "Ab\rCd" gives "AC".
                    for (int j = 0; j < recentPagesString[i].Length - 1; j++)
                    {
                        recentPagelist = recentPagelist + recentPagesString[i][j];
                    }
                }
                return recentPagelist;
            }

            return value;
        }
    }
}
