/*
 * Extends PropertyChangedEventArgs so that a change notification can carry the property's previous
 * and new values along with its name. Both values are set once in the constructor and are read
 * back as object.
 */
using System.ComponentModel;

namespace Common.baseModel
{
    public class ModelPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        object pOldValue;
        public object OldValue
        {
            get
            {
                return pOldValue;
            }
            private set
            {
                pOldValue = value;
            }
        }

        object pNewValue;
        public object NewValue 
        {
            get
            {
                return pNewValue;
            }
            private set
            {
                pNewValue = value;
            }
        }

        /// <summary>
        /// newValue comes before oldValue in the parameter list, the reverse of the property order,
        /// so callers must pass them in that order.
        /// </summary>
        public ModelPropertyChangedEventArgs(string propertyName, object newValue, object oldValue) : base(propertyName)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
    }
}
