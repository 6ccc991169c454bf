// The stand-in's string-to-value conversion for XAML attributes, setters and bindings (what Silverlight's type converters do).
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace System.Windows.Markup
{
    internal static class XamlValues
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>Makes value fit type: as it is when it already does, converted when it is a string or a number, else an ArgumentException.</summary>
        public static object Coerce(object value, Type type)
        {
            if (value == null || type == null || type.IsInstanceOfType(value) || value == DependencyProperty.UnsetValue) return value;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            var s = value as string;
            if (s != null) return Convert(s, t, null);
            if (t.IsEnum && value is IConvertible) return Enum.ToObject(t, value);
            if ((t.IsPrimitive || t == typeof(decimal)) && value is IConvertible) return System.Convert.ChangeType(value, t, Inv);
            if (t == typeof(string)) return value.ToString();
            if (t == typeof(Brush) && value is Color) return new SolidColorBrush((Color)value);
            if (value is TimeSpan && t == typeof(Duration)) return new Duration((TimeSpan)value);
            throw new ArgumentException("Value does not fall within the expected range: " + value.GetType().Name + " is no " + type.Name + ".");
        }

        /// <summary>Converts XAML attribute text to type.</summary>
        public static object Convert(string s, Type type, object context)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(string) || t == typeof(object)) return s;
            s = s.Trim();
            if (Nullable.GetUnderlyingType(type) != null && (s.Length == 0 || s == "{x:Null}")) return null;
            if (t.IsEnum) return Enum.Parse(t, s.Replace("|", ","), true);
            if (t == typeof(double) || t == typeof(float))
            {
                double d;
                if (s.Equals("Auto", StringComparison.OrdinalIgnoreCase)) d = double.NaN;
                else if (s.Equals("Infinity", StringComparison.OrdinalIgnoreCase)) d = double.PositiveInfinity;
                else if (s.Equals("-Infinity", StringComparison.OrdinalIgnoreCase)) d = double.NegativeInfinity;
                else d = double.Parse(s.Replace("px", ""), NumberStyles.Float, Inv);
                return t == typeof(float) ? (object)(float)d : d;
            }
            if (t == typeof(bool)) return bool.Parse(s);
            if (t.IsPrimitive || t == typeof(decimal)) return System.Convert.ChangeType(s, t, Inv);
            if (t == typeof(Thickness))
            {
                double[] n = Numbers(s);
                if (n.Length == 1) return new Thickness(n[0]);
                if (n.Length == 2) return new Thickness(n[0], n[1], n[0], n[1]);
                return new Thickness(n[0], n[1], n[2], n[3]);
            }
            if (t == typeof(CornerRadius))
            {
                double[] n = Numbers(s);
                return n.Length == 1 ? new CornerRadius(n[0]) : new CornerRadius(n[0], n[1], n[2], n[3]);
            }
            if (t == typeof(Point)) { double[] n = Numbers(s); return new Point(n[0], n[1]); }
            if (t == typeof(Size)) { double[] n = Numbers(s); return new Size(n[0], n[1]); }
            if (t == typeof(Rect)) { double[] n = Numbers(s); return new Rect(n[0], n[1], n[2], n[3]); }
            if (t == typeof(Color)) return ParseColor(s);
            if (t == typeof(Brush) || t == typeof(SolidColorBrush)) return new SolidColorBrush(ParseColor(s));
            if (t == typeof(GridLength))
            {
                if (s.Equals("Auto", StringComparison.OrdinalIgnoreCase)) return GridLength.Auto;
                if (s.EndsWith("*")) return new GridLength(s.Length == 1 ? 1.0 : double.Parse(s.TrimEnd('*'), NumberStyles.Float, Inv), GridUnitType.Star);
                return new GridLength(double.Parse(s, NumberStyles.Float, Inv));
            }
            if (t == typeof(TimeSpan)) return TimeSpan.Parse(s, Inv);
            if (t == typeof(Duration))
            {
                if (s == "Automatic") return Duration.Automatic;
                if (s == "Forever") return Duration.Forever;
                return new Duration(TimeSpan.Parse(s, Inv));
            }
            if (t == typeof(Uri)) return new Uri(s, UriKind.RelativeOrAbsolute);
            if (t == typeof(ImageSource) || t == typeof(BitmapSource) || t == typeof(BitmapImage)) return new BitmapImage(new Uri(s, UriKind.RelativeOrAbsolute));
            if (t == typeof(FontFamily)) return new FontFamily(s);
            if (t == typeof(FontWeight)) return Named(typeof(FontWeights), s);
            if (t == typeof(FontStyle)) return Named(typeof(FontStyles), s);
            if (t == typeof(TextDecorationCollection)) return s.Length == 0 || s == "None" ? null : Named(typeof(TextDecorations), s);
            if (t == typeof(Cursor)) return Named(typeof(Cursors), s);
            if (t == typeof(Geometry)) return new PathMarkupGeometry(s);
            if (t == typeof(PropertyPath)) return new PropertyPath(s);
            if (t == typeof(XmlLanguage)) return XmlLanguage.GetLanguage(s);
            if (t == typeof(RepeatBehavior)) return RepeatBehavior.Parse(s);
            if (t == typeof(KeyTime)) return KeyTime.Parse(s);
            if (t == typeof(PointCollection))
            {
                var points = new PointCollection();
                double[] n = Numbers(s);
                for (int i = 0; i + 1 < n.Length; i += 2) points.Add(new Point(n[i], n[i + 1]));
                return points;
            }
            if (t == typeof(Matrix) || t == typeof(Transform))
            {
                double[] n = Numbers(s);
                var m = s == "Identity" || n.Length < 6 ? Matrix.Identity : new Matrix(n[0], n[1], n[2], n[3], n[4], n[5]);
                return t == typeof(Matrix) ? (object)m : new MatrixTransform { Matrix = m };
            }
            if (t == typeof(Type))
            {
                Type found = XamlLoader.FindTypeByName(s, context);
                if (found == null) throw new FormatException("Unknown type '" + s + "'.");
                return found;
            }
            TypeConverter converter = TypeDescriptor.GetConverter(t);
            if (converter != null && converter.GetType() != typeof(TypeConverter) && converter.CanConvertFrom(typeof(string))) return converter.ConvertFromInvariantString(s);
            object named = NamedOrNull(t, s);
            if (named != null) return named;
            MethodInfo parse = t.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
            if (parse != null && t.IsAssignableFrom(parse.ReturnType)) return parse.Invoke(null, new object[] { s });
            throw new FormatException("Cannot convert '" + s + "' to " + t.Name + ".");
        }

        private static double[] Numbers(string s)
        {
            string[] parts = s.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var n = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++) n[i] = double.Parse(parts[i], NumberStyles.Float, Inv);
            return n;
        }

        public static Color ParseColor(string s)
        {
            if (s.StartsWith("#"))
            {
                string hex = s.Substring(1);
                if (hex.Length == 3) hex = "FF" + hex[0] + hex[0] + hex[1] + hex[1] + hex[2] + hex[2];
                else if (hex.Length == 4) hex = "" + hex[0] + hex[0] + hex[1] + hex[1] + hex[2] + hex[2] + hex[3] + hex[3];
                else if (hex.Length == 6) hex = "FF" + hex;
                uint v = uint.Parse(hex, NumberStyles.HexNumber, Inv);
                return Color.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            }
            if (s.StartsWith("sc#", StringComparison.OrdinalIgnoreCase))
            {
                double[] n = Numbers(s.Substring(3));
                if (n.Length == 3) n = new[] { 1.0, n[0], n[1], n[2] };
                return Color.FromArgb((byte)(n[0] * 255), (byte)(n[1] * 255), (byte)(n[2] * 255), (byte)(n[3] * 255));
            }
            object named = NamedOrNull(typeof(Colors), s);
            if (named != null) return (Color)named;
            // System.Drawing's known names also include its system colours, such as Control or
            // Window, and this stub takes them as colours. Silverlight takes no such names as
            // colours.
            Drawing.Color c = Drawing.Color.FromName(s);
            if (!c.IsKnownColor) throw new FormatException("Unknown colour '" + s + "'.");
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        private static object Named(Type holder, string name)
        {
            object value = NamedOrNull(holder, name);
            if (value == null) throw new FormatException("Unknown value '" + name + "' of " + holder.Name + ".");
            return value;
        }

        private static object NamedOrNull(Type holder, string name)
        {
            PropertyInfo p = holder.GetProperty(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (p != null) return p.GetValue(null, null);
            FieldInfo f = holder.GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            return f != null && f.FieldType == holder ? f.GetValue(null) : null;
        }
    }
}
