/*
 * Edits a Size or Position as "AxB" text in one TextBox, or shows several double properties joined
 * in one box. The two-argument constructor and UpdateEditor bind the box to one PropertyItem.Value
 * through SizeConvert, passing the value seen at bind time as the converter parameter. Pressing
 * Enter parses the text and writes it back according to the item's Name. The parameterless
 * constructor instead collects items through chained AttachProperty calls into two parallel lists,
 * which TwoPropertiesConvert reads through TwoPropertiesConvertParameter to build the text.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using NLog;

namespace TeldeRex.ValueEditors
{
    public class PointValueEditor : ValueEditorBase
    {
        /// <summary>
        /// The only visual child; every binding and the key handler work on it.
        /// </summary>
        private TextBox textBox;
        /// <summary>
        /// Value of the bound item when the binding was last made; it is the ConverterParameter
        /// that fills NaN sides on display and picks the result type when converting back.
        /// </summary>
        private object oldValue = null;
        private static NLog.Logger LOG = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Item written on Enter; it stays null after the parameterless constructor, which also
        /// leaves KeyDown unhooked.
        /// </summary>
        private PropertyItem property;

        /// <summary>
        /// Builds the multi-item form with no width or margin and no label passed to the base;
        /// items arrive later through AttachProperty.
        /// </summary>
        public PointValueEditor()
		{
            propertyes = new List<PropertyItem>();
            oldValues = new List<double>();

            textBox = new TextBox 
                          {
                              HorizontalAlignment = HorizontalAlignment.Center,
                              Height = 24
                          };

		    this.Content = textBox;
		}

        /// <summary>
        /// Parallel lists: oldValues[i] is the starting value of propertyes[i]. Both go by
        /// reference into the converter objects, so the next rebuilt binding sees every item added
        /// so far.
        /// </summary>
        List<PropertyItem> propertyes;
        List<double> oldValues;


        /// <summary>
        /// Each call appends the item and rebinds the text, so the converter runs again over the
        /// whole list; returning this lets calls be chained.
        /// </summary>
        public PointValueEditor AttachProperty(PropertyItem property)
        {
            propertyes.Add(property);
            // Value must be a boxed double, otherwise this cast throws after the item has already
            // been appended.
            oldValues.Add((double)property.Value);
            // The path points at the Properties list, but TwoPropertiesConvert ignores that value
            // and builds the text from its parameter; its ConvertBack hands the string back
            // unchanged.
            textBox.SetBinding(TextBox.TextProperty, new Binding("Properties")
                                                         {
                                                             Source = new TwoPropertiesConvertParameter { OldValues = oldValues, Properties = propertyes },
                                                             Converter = new TwoPropertiesConvert(),
                                                             ConverterParameter = new TwoPropertiesConvertParameter
                                                                                      {
                                                                                          OldValues = oldValues,
                                                                                          Properties = propertyes
                                                                                      },
                                                             Mode = BindingMode.TwoWay
                                                         });

            return this;
        }


        /// <summary>
        /// Single-item form: the box is 80 wide and pulled 40 left by the negative margin.
        /// </summary>
        public PointValueEditor(TextBlock label, PropertyItem property)
            : base(label, property)
        {
            propertyes = new List<PropertyItem>();
            oldValues = new List<double>();

            this.property = property;

            textBox = new TextBox
                          {
                              HorizontalAlignment = HorizontalAlignment.Center,
                              Width = 80,
                              Height = 24,
                              Margin = new Thickness(-40, 0, 0, 0)
                          };

            // Commits edits on Enter through explicit parsing, apart from the binding's own
            // update.
            textBox.KeyDown += new KeyEventHandler(textBox_KeyDown);

            oldValue = property.Value;

            // TextBox.Text binds two-way by default in WPF, so edits also reach property.Value
            // through SizeConvert.ConvertBack when the box loses focus.
            textBox.SetBinding(TextBox.TextProperty, new Binding("Value")
                                                         {
                                                             Source = property,
                                                             Converter = new SizeConvert(),
                                                             ConverterParameter = oldValue
                                                         });


            this.Content = textBox;
		}

        /// <summary>
        /// The inner if belongs to the outer one, so only Enter with a bound item does anything.
        /// </summary>
        void textBox_KeyDown(object sender, KeyEventArgs e)
        {           
            if(e.Key==Key.Enter)
            if(property!=null)
            {
                try
                {
                    // Only these two names are handled; any other name leaves the value untouched,
                    // and a parse failure from either helper is only logged.
                    if (property.Name.Equals("PhysicalSize"))
                    {
                        property.Value = ParseStringToSize(textBox.Text, 'x'); 
                    }
                    if (property.Name.Equals("LogicalPosition"))
                    {
                        property.Value = ParseStringToAbsolutePosition(textBox.Text, 'x');                        
                    }                   
                }
                catch (Exception ex) { LOG.ErrorException("Ошибка разбора значения в текстовом поле", ex); }
            }
        }

        /// <summary>
        /// Идет парсинг строки типа "200x300" в Size.Width=200 и Size.Height=300
        /// и разделителем ставиться "x"
        /// если заходят некоректные данные, все кидает эксцепшн
        /// </summary>
        /// <param name="s">строка</param>
        /// <param name="splitParam">разделитель</param>
        /// <returns>Size размер</returns>
        public static Size ParseStringToSize(string s, char splitParam)
        {
            // "200x300" splits into {"200","300"}; extra parts as in "1x2x3" are ignored, while
            // text without an x leaves one part and a[1] throws IndexOutOfRangeException.
            string[] a = s.Split(new char[] { splitParam });

            // Double.Parse uses the current culture, and a negative number makes the Size setter
            // throw ArgumentException.
            return new Size
                       {
                           Width = Double.Parse(a[0]),
                           Height = Double.Parse(a[1]),
                       };
        }
        /// <summary>
        /// Парсинг строки типа "200x300" в Position.X=200 и Position.Y=300
        /// и разделителем ставиться "x"
        /// если заходят некоректные данные, все кидает эксцепшн
        /// </summary>
        /// <param name="s">строка</param>
        /// <param name="splitParam">разделитель</param>
        /// <returns>Position позицию</returns>
        public static ObjectModel.Position ParseStringToAbsolutePosition(string s, char splitParam)
        {
            // Same splitting and parsing rules as ParseStringToSize, filling X and Y instead.
            string[] a = s.Split(new char[] { splitParam });
            ObjectModel.Position position = new ObjectModel.Position();
            position.X= Double.Parse(a[0]);
            position.Y= Double.Parse(a[1]);
            return position;
        }

        /// <summary>
        /// SetBinding replaces the earlier binding, and textBox_KeyDown reads the field, so Enter
        /// then writes to the new item.
        /// </summary>
        public override void UpdateEditor(TextBlock label, PropertyItem property)
        {
            base.UpdateEditor(label, property);
            this.property = property;

            // Refreshing the captured value makes NaN filling and ConvertBack's type choice follow
            // the new item.
            oldValue = property.Value;

            textBox.SetBinding(TextBox.TextProperty, new Binding("Value")
                                                         {
                                                             Source = property,
                                                             Converter = new SizeConvert(),
                                                             ConverterParameter = oldValue
                                                         });
        }
        
    }
}


namespace TeldeRex.ValueEditors
{
    /// <summary>
    /// Converts between a Size or Position and "AxB" text, using the bind-time value passed as
    /// parameter.
    /// </summary>
    class SizeConvert : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is Size)
            {
                // A NaN side is shown from the parameter, which must then be a Size: value (NaN,
                // 300) with parameter (200, 100) gives "200x300".
                var width = !double.IsNaN(((Size)value).Width) ?((Size)value).Width.ToString() : ((Size)parameter).Width.ToString();
                var height = !double.IsNaN(((Size)value).Height) ? ((Size)value).Height.ToString() : ((Size)parameter).Height.ToString();
                return width + "x" + height;
            }
            if (value is ObjectModel.Position)
            {
                // Position sides are printed as they are, with no NaN filling.
                return ((ObjectModel.Position)value).X + "x" + ((ObjectModel.Position)value).Y;
            }
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Anything but exactly two parts, such as "200" or "1x2x3", returns the string itself.
            var sizes = ((string)value).Split(new char[]{'x'});
            if (sizes.Length == 2)
            {
                // The result type follows the parameter's type, not targetType; a parameter of any
                // other type also returns the string.
                if (parameter is ObjectModel.Position)
                {
                    return new ObjectModel.Position
                               {
                                   X = Double.Parse(sizes[0]),
                                   Y = Double.Parse(sizes[1])
                               };
                }
                if(parameter is Size)
                {
                    return new Size
                               {
                                   Width = Double.Parse(sizes[0]),
                                   Height = Double.Parse(sizes[1])
                               };
                }
            }
            return value;
        }

    }

    /// <summary>
    /// Joins every attached double into one display line.
    /// </summary>
    class TwoPropertiesConvert : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var result = string.Empty;
            var parameters = parameter as TwoPropertiesConvertParameter;
            foreach (var item in parameters.Properties)
            {
                // A NaN value is replaced by the starting value at the same index with no
                // separator after it; otherwise the value is followed by " x ". Values 200 and NaN
                // with starting values 200 and 150 give "200 x 150", while two real values leave a
                // trailing " x ". IndexOf compares references, so an item attached twice maps to
                // its first index.
                if (double.IsNaN((double)item.Value))
                    result += string.Format("{0}", parameters.OldValues[parameters.Properties.IndexOf(item)]);
                else
                    result += string.Format("{0} x ", item.Value);
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Holds the two parallel lists; AttachProperty puts the same list instances into both the
    /// binding source and the converter parameter.
    /// </summary>
    class TwoPropertiesConvertParameter
    {
        public List<double> OldValues { get; set; }
        public List<PropertyItem> Properties { get; set; }
    }
}
