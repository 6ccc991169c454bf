using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace TeldeRex.Converters
{
    /// <summary>
    /// A model colour kept as one ARGB int (alpha in the top byte, e.g. -16777216 is opaque black)
    /// to the Color a picker shows, and back.
    /// </summary>
    public class ColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int argb = value is int ? (int)value : 0;
            return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var color = value is Color ? (Color)value : Colors.Transparent;
            return (color.A << 24) | (color.R << 16) | (color.G << 8) | color.B;
        }
    }
}
