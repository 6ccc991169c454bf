/*
 * Extends the standard property-changed arguments with the old and new values, which the private
 * setters fix at construction.
 */
using System.ComponentModel;
using System.Windows;

namespace TeldeRex.ObjectModel
{
    public class ModelPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        object oldValue;
        public object OldValue
        {
            get { return oldValue; }
            private set { oldValue = value; }
        }

        object newValue;
        public object NewValue
        {
            get { return newValue; }
            private set { newValue = value; }
        }

        /// <summary>
        /// Takes the new value before the old one, matching the name, new, old order of the
        /// OnPropertyChanged calls in these controls.
        /// </summary>
        public ModelPropertyChangedEventArgs(string propertyName, object newValue, object oldValue)
            : base(propertyName)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
