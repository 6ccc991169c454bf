/*
 * Generic counterpart of ItemsControl built on BaseElement, holding items of any type T and a
 * string value. Value and Items raise a change notification with old and new values when they
 * change. They serialize under the same short names "v" and "itms". There is no constructor here
 * and nothing here calls Intialize, so subclasses must set itemsList and controlValue themselves.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public class MultiLevelItemsControl<T> : BaseElement
    {
        protected Collection<T> itemsList;
        protected string controlValue;

        protected virtual void Intialize()
        {
        }

        [Browsable(true, Order = 5)]
        [DataMember(EmitDefaultValue = false, Name = "v")]
        public string Value
        {
            get { return controlValue; }
            set
            {
                if (controlValue != value)
                {
                    object oldValue = controlValue;
                    controlValue = value;
                    // The same "Value" and "Items" event names are used as in ItemsControl, so
                    // listeners handle both kinds alike.
                    OnPropertyChanged("Value", value, oldValue);
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "itms")]
        public Collection<T> Items
        {
            get { return itemsList; }
            set
            {
                // Reference comparison: changes made inside the current collection raise nothing.
                if (itemsList != value)
                {
                    object oldValue = itemsList;
                    itemsList = value;
                    OnPropertyChanged("Items", value, oldValue);
                }
            }
        }
    }
}
