using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace TeldeRex.Controls.Converters
{
    /// <summary>
    /// A model colour kept as one ARGB int (alpha in the top byte) to the colour a picker shows, or
    /// to a SolidColorBrush of it when the target takes a brush; back, the colour or the brush's
    /// colour gives the ARGB int.
    /// </summary>
    public class ColorBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int argb = value is int ? (int)value : 0;
            Color color = Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
            if (targetType != null && typeof(Brush).IsAssignableFrom(targetType))
                return new SolidColorBrush(color);
            return color;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var brush = value as SolidColorBrush;
            Color color = brush != null ? brush.Color : value is Color ? (Color)value : Colors.Transparent;
            return (color.A << 24) | (color.R << 16) | (color.G << 8) | color.B;
        }
    }
}
