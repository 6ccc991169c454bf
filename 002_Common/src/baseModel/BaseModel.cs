/*
 * Base for models that notify bindings through INotifyPropertyChanged. Both raisers throw
 * ArgumentNullException for a null or empty property name, so the empty name that conventionally
 * signals that all properties changed cannot be raised. The protected raiser sends
 * ModelPropertyChangedEventArgs carrying new and old values, which handlers can read by casting
 * the event args.
 */
using System;
using System.ComponentModel;

namespace Common.baseModel
{
    public class BaseModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        protected void OnPropertyChanged(string propertyName, object newValue, object oldValue)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new ModelPropertyChangedEventArgs(propertyName, newValue, oldValue));
            }
        }
    }
}
