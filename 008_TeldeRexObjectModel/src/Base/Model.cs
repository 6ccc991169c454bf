/*
 * Abstract base for observable data-contract models. Derived classes call an OnPropertyChanged
 * overload after a property changes; both overloads reject a null or empty name with
 * ArgumentNullException before raising PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using NLog;

namespace TeldeRex.ObjectModel.Base
{
    [DataContract]
    public abstract class Model : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public void OnPropertyChanged(string propertyName)
        {
            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Unlike the public overload, this passes the new and old values through
        /// ModelPropertyChangedEventArgs; with no handler attached, nothing is raised.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, object newValue, object oldValue)
        {
            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new ModelPropertyChangedEventArgs(propertyName, newValue, oldValue));
            }
        }
    }
}
