/*
 * Declares an element holding a double Value that raises a change notification with old and new
 * values when it changes.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public class ValueControl : BaseElement
    {
        private double value;

        [Browsable(true, Order = 5)]
        [DataMember(EmitDefaultValue = false, Name = "v")]
        public double Value
        {
            get { return value; }
            set
            {
                // Double comparison: 0.0 and -0.0 count as equal and raise nothing, while NaN
                // never equals itself, so assigning NaN raises a notification every time.
                if (this.value != value)
                {
                    object oldValue = this.value;
                    this.value = value;
                    OnPropertyChanged("Value", value, oldValue);
                }
            }
        }
    }
}
