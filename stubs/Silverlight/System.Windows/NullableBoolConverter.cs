// Stand-in for Silverlight's NullableBoolConverter: converts between text and bool? ("True"/"False"; empty text is null).
using System.ComponentModel;
using System.Globalization;

namespace System.Windows
{
    public sealed class NullableBoolConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || sourceType == typeof(bool) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is bool) return (bool?)(bool)value;
            var text = value as string;
            if (text != null) return text.Trim().Length == 0 ? (bool?)null : bool.Parse(text.Trim());
            return base.ConvertFrom(context, culture, value);
        }
    }
}
