// Stand-in for Silverlight's Binding and its settings: the source, path, mode and converter a binding records.
using System.Globalization;
using System.Windows;

namespace System.Windows.Data
{
    public enum BindingMode
    {
        OneWay = 1,
        OneTime = 2,
        TwoWay = 3
    }

    public enum UpdateSourceTrigger
    {
        Default,
        PropertyChanged,
        Explicit = 3
    }

    public enum RelativeSourceMode
    {
        TemplatedParent = 1,
        Self = 2,
        FindAncestor = 3
    }

    public class RelativeSource
    {
        public RelativeSource()
        {
        }

        public RelativeSource(RelativeSourceMode mode)
        {
            Mode = mode;
        }

        public RelativeSourceMode Mode { get; set; }

        public Type AncestorType { get; set; }

        public int AncestorLevel { get; set; }
    }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class BindingBase
    {
        protected BindingBase()
        {
            FallbackValue = DependencyProperty.UnsetValue;
        }

        public object FallbackValue { get; set; }

        public object TargetNullValue { get; set; }

        public string StringFormat { get; set; }
    }

    /// <summary>
    /// Setters here never check whether the binding is already in use, nor whether Source,
    /// ElementName and RelativeSource are set together; Silverlight throws
    /// InvalidOperationException in those cases.
    /// </summary>
    public class Binding : BindingBase
    {
        private object source;

        public Binding()
        {
            Mode = BindingMode.OneWay;
            Path = new PropertyPath("");
        }

        public Binding(string path) : this()
        {
            Path = new PropertyPath(path ?? "");
        }

        public PropertyPath Path { get; set; }

        public BindingMode Mode { get; set; }

        public object Source
        {
            get { return source; }
            set
            {
                source = value;
                // As in Silverlight, a null source is no source: the binding follows the DataContext.
                HasSource = value != null;
            }
        }

        internal bool HasSource { get; private set; }

        public string ElementName { get; set; }

        public RelativeSource RelativeSource { get; set; }

        public IValueConverter Converter { get; set; }

        public object ConverterParameter { get; set; }

        public CultureInfo ConverterCulture { get; set; }

        public UpdateSourceTrigger UpdateSourceTrigger { get; set; }

        public bool ValidatesOnExceptions { get; set; }

        public bool ValidatesOnDataErrors { get; set; }

        public bool ValidatesOnNotifyDataErrors { get; set; }

        public bool NotifyOnValidationError { get; set; }

        public bool BindsDirectlyToSource { get; set; }
    }
}
