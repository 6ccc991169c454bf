/*
 * Provides change notification for the object model through INotifyPropertyChanged, with two ways
 * to raise it. The public overload sends plain PropertyChangedEventArgs. The protected overload
 * sends ModelPropertyChangedEventArgs carrying the new and old values, and derived setters use it
 * when listeners need both.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public class Model : INotifyPropertyChanged
    {
        #region Constructor
        public Model()
        {
        }
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Methods
        public void OnPropertyChanged(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName");

            // Copying the handler to a local first means a subscriber removed after the null check
            // cannot make the call hit null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(string propertyName, object newValue, object oldValue)
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName");

            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new ModelPropertyChangedEventArgs(propertyName, newValue, oldValue));
        }
        #endregion
    }
}
