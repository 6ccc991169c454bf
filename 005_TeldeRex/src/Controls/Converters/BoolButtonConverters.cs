using System;
using System.Globalization;
using System.Windows.Data;

namespace TeldeRex.Controls.Converters
{
    /// <summary>
    /// A bool element property to the check state of its toggle in the property panel: true shows
    /// checked, false or no value unchecked; back, only checked gives true, so an indeterminate
    /// toggle writes false. The panel looks each one up by the name of the property it edits.
    /// </summary>
    public abstract class BoolButtonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value;
        }
    }

    public class HideArrowConverter : BoolButtonConverter { }

    public class HideExpandConverter : BoolButtonConverter { }

    public class HideMinimizeConverter : BoolButtonConverter { }

    public class HidePlaceholderConverter : BoolButtonConverter { }

    public class DividerConverter : BoolButtonConverter { }

    public class ExpandedConverter : BoolButtonConverter { }

    public class IsSelectedConverter : BoolButtonConverter { }

    public class IsCheckedConverter : BoolButtonConverter { }

    public class IsIndeterminateConverter : BoolButtonConverter { }

    public class ExpanderShowGlyphConverter : BoolButtonConverter { }

    public class LinkShowGlyphConverter : BoolButtonConverter { }

    public class ListShowGlyphConverter : BoolButtonConverter { }
}
