using System;
using System.Reflection;
using System.ComponentModel;
using System.Linq;
using TeldeRex.Converters;

namespace TeldeRex.ValueEditors
{
    /// <summary>
    /// Wraps one reflected property of an object, converting assigned values to the property type
    /// and raising change notifications.
    /// </summary>
    public class PropertyItem : INotifyPropertyChanged
    {
        private readonly PropertyInfo _propertyInfo;
        private readonly object _instance;

        private bool _readOnly;
        private object _value;

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName");

            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string Name
        {
            get { return _propertyInfo.Name; }
        }

        public object Value
        {
            get { return _value; }
            set
            {
                // Reference comparison: boxed values such as doubles are never equal here, so each
                // assignment of a value type goes through the setter.
                if (_value == value)
                    return;

                var oldValue = _value;
                // The field is updated before writing to the instance so that change events raised
                // during the write see the new value.
                _value = value;

                try
                {
                    Type propertyType = _propertyInfo.PropertyType;
                    // Most simple case first
                    if(propertyType == typeof(object) || 
                        (value == null && propertyType.IsClass) ||
                        (value != null && propertyType.IsAssignableFrom(value.GetType())))
                    {
                        // Direct write when no conversion is needed; null is only passed straight
                        // through for reference types.
                        _propertyInfo.SetValue(_instance, value, BindingFlags.Public | BindingFlags.NonPublic, null, null, null);
                        OnPropertyChanged("Value");
                    }
                    else
                    {
                        try
                        {
                            // Special case for enums
                            if (propertyType.IsEnum)
                            {
                                // Parses by the value's text and is case-sensitive; an unknown
                                // name throws and the old value is restored.
                                object enumValue = Enum.Parse(_propertyInfo.PropertyType, value.ToString(), false);
                                _propertyInfo.SetValue(_instance, enumValue, BindingFlags.Public | BindingFlags.NonPublic, null, null, null);
                                OnPropertyChanged("Value");
                            }
                            else
                            {
                                TypeConverter converter = TypeConverterHelper.GetConverter(propertyType);
                                if (converter != null)
                                {
                                    // ConvertFrom throws if the converter cannot handle the
                                    // value's type, which is caught below.
                                    var server = converter.ConvertFrom(value);
                                    _propertyInfo.SetValue(_instance, server, null);
                                    OnPropertyChanged("Value");
                                }
                                else
                                {
                                    // With no converter the text form is written; this only
                                    // succeeds for string properties, otherwise the catch restores
                                    // the old value.
                                    _propertyInfo.SetValue(_instance, value.ToString(), BindingFlags.Public | BindingFlags.NonPublic, null, null, null);
                                    OnPropertyChanged("Value");
                                }
                            }
                        }
                        catch(Exception)
                        {
                            // Fail gracefully: restore the previous value
                            _value = oldValue;
                            // Notifies even on failure so bound editors re-read and drop the
                            // rejected input.
                            OnPropertyChanged("Value");
                        }
                    }
                }
                catch (MethodAccessException)
                {
                    // Property cannot be set because we have no access to its setter.
                    _value = oldValue;
                    // A setter that cannot be reached marks the item read-only from then on, which
                    // also makes CanWrite false.
                    ReadOnly = true;
                    OnPropertyChanged("ReadOnly");
                    OnPropertyChanged("Value");
                }
                catch (Exception)
                {
                    // Fail gracefully: restore the previous value
                    _value = oldValue;
                    OnPropertyChanged("Value");
                }
            }
        }

        public Type PropertyType
        {
            get { return _propertyInfo.PropertyType; }
        }

        public bool CanWrite
        {
            get { return _propertyInfo.CanWrite && !_readOnly; }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            internal set { _readOnly = value; }
        }

        public PropertyItem(object instance, object value, PropertyInfo property)
        {
            _instance = instance;
            _propertyInfo = property;
            _value = value;

            // If the instance indicates it supports property change notification
            // then subscribe to the events so we can keep track of when values 
            // are changed outside this item.
            var notify = instance as INotifyPropertyChanged;
            // The subscription keeps this item alive as long as the instance and is never removed.
            if (notify != null)
                notify.PropertyChanged += OnPropertyChangedInstance;
 
        }

        public PropertyItem(object instance)
        {
            // This constructor sets no PropertyInfo, so Name, Value and PropertyType throw until
            // one exists; change events raised by the instance are ignored.
            _instance = instance;
            // If the instance indicates it supports property change notification
            // then subscribe to the events so we can keep track of when values 
            // are changed outside this item.
            var notify = instance as INotifyPropertyChanged;
            if (notify != null)
                notify.PropertyChanged += OnPropertyChangedInstance;

        }

        /// <summary>
        /// On property changed event handler for the instance of the object that 
        /// this <see cref="PropertyItem"/> refers to.
        /// </summary>
        /// <param name="sender">PropertyChangedEventSource.</param>
        /// <param name="e">PropertyChangedEventArgs.</param>
        private void OnPropertyChangedInstance(object sender, PropertyChangedEventArgs e)
        {
            // Re-reading stores the instance's value directly and does not write it back to the
            // instance.
            if (_propertyInfo != null && e.PropertyName == Name)
            {
                // re-read the value from the instance
                _value = _propertyInfo.GetValue(_instance, null);
                OnPropertyChanged("Value");
            }
        }

        public static T GetAttribute<T>(PropertyInfo propertyInfo)
        {
            var attributes = propertyInfo.GetCustomAttributes(typeof(T), true);

            // Returns the first matching attribute, including inherited ones, or default(T) (null
            // for attribute classes) when none exists.
            return attributes.Length > 0 ? attributes.OfType<T>().First() : default(T);
        }

        public T GetAttribute<T>()
        {
            return GetAttribute<T>(_propertyInfo);
        }
    }
}
