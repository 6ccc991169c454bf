using System;
using System.Windows;
using System.Windows.Data;
using TeldeRex.ObjectModel;

namespace TeldeRex.Converters
{
    /// <summary>
    /// Shows the element only in the Disabled state and hides it in every other state.
    /// </summary>
    public class StateToDisabledConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((ControlStates)value == ControlStates.Disabled)
                return Visibility.Visible;
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
