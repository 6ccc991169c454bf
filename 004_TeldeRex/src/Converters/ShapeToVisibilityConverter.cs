/*
 * Shows an element only when the bound shape matches the control name given as the parameter, and
 * collapses it for a null value, a mismatch or any other shape.
 */
using System;
using System.Windows.Data;
using System.Windows;
using TeldeRex.ObjectModel;

namespace TeldeRex.Converters
{
    public class ShapeToVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // The unboxing cast needs a boxed int or an int-based enum, so other types throw;
                // a value of 0 shows the ButtonControl element whichever Shapes member has that
                // value.
                if ((int)value == 0 && parameter.ToString().Equals("ButtonControl"))
                {
                    return Visibility.Visible;
                }
                else if ((Shapes)value == Shapes.ButtonControl && parameter.ToString().Equals("ButtonControl"))
                {
                    return Visibility.Visible;
                }
                else if ((Shapes)value == Shapes.ListControl && parameter.ToString().Equals("ListControl"))
                {
                    return Visibility.Visible;
                }
                else if ((Shapes)value == Shapes.PictureControl && parameter.ToString().Equals("PictureControl"))
                {
                    return Visibility.Visible;
                }
                else if ((Shapes)value == Shapes.TabBarControl && parameter.ToString().Equals("TabBarControl"))
                {
                    return Visibility.Visible;
                }
                else if ((Shapes)value == Shapes.ToggleControl && parameter.ToString().Equals("ToggleControl"))
                {
                    return Visibility.Visible;
                }
                else if ((Shapes)value == Shapes.ToolbarControl && parameter.ToString().Equals("ToolbarControl"))
                {
                    return Visibility.Visible;
                }
            }

            // Also reached when the parameter names a shape the value does not hold; parameter
            // text must match exactly.
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; a TwoWay binding throws here.
            throw new NotImplementedException();
        }

        #endregion
    }
}
