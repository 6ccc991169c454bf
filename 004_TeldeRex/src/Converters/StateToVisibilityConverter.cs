/*
 * Hides an element while the bound control state is Pressed and shows it in every other state,
 * including Pressed_Toggle.
 */
using System;
using System.Windows;
using System.Windows.Data;
using TeldeRex.ObjectModel;
using System.Windows.Controls;

namespace TeldeRex.Converters
{
    public class StateToVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a non-null ControlStates, or the unboxing cast throws.
            if((ControlStates)value == ControlStates.Pressed)
                return Visibility.Collapsed;
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns the incoming value unchanged instead of mapping visibility back to a state.
            return value;
        }

        #endregion;
    }
}
