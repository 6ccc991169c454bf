using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using ModelFontStyles = TeldeRex.ObjectModel.FontStyles;

namespace TeldeRex.Converters
{
    /// <summary>
    /// A model's font style flags to what the target takes: Bold to the font weight, Italic to the
    /// font style, Underline to the text decorations.
    /// </summary>
    public class FontStylesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ModelFontStyles style = value is ModelFontStyles ? (ModelFontStyles)value : ModelFontStyles.Normal;
            if (targetType == typeof(FontWeight))
            {
                return (style & ModelFontStyles.Bold) == ModelFontStyles.Bold ? FontWeights.Bold : FontWeights.Normal;
            }
            if (targetType == typeof(FontStyle))
            {
                return (style & ModelFontStyles.Italic) == ModelFontStyles.Italic ? FontStyles.Italic : FontStyles.Normal;
            }
            return (style & ModelFontStyles.Underline) == ModelFontStyles.Underline ? TextDecorations.Underline : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
