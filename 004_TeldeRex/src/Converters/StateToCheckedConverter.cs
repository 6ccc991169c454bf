/*
 * Makes an element visible only when the bound control state is Pressed_Toggle; every other state
 * collapses it.
 */
using System;
using System.Windows;
using System.Windows.Data;
using TeldeRex.ObjectModel;
using System.Windows.Controls;

namespace TeldeRex.Converters
{
    public class StateToCheckedConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a non-null ControlStates, or the unboxing cast throws.
            if((ControlStates)value == ControlStates.Pressed_Toggle)
                return Visibility.Visible;
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Passes the value through unchanged instead of turning a visibility back into a
            // state.
            return value;
        }

        #endregion
    }
}
