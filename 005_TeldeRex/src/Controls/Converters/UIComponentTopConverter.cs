using System;
using System.Globalization;
using System.Windows.Data;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.Controls.Converters
{
    /// <summary>
    /// Canvas.Top of an element's view: the Y of the element (the ConverterParameter) Position.
    /// Back, a new top moves the element to that Y and keeps its X; the element's Position setter
    /// then rounds and clamps it, and the Position itself goes back to the bound path.
    /// </summary>
    public class UIComponentTopConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An element without a Position yet stands at 0.
            var element = (BaseElement)parameter;
            return element.Position != null ? element.Position.Y : 0.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var element = (BaseElement)parameter;
            double x = element.Position != null ? element.Position.X : 0;
            element.Position = new Position { X = x, Y = (double)value };
            return element.Position;
        }
    }
}
