/*
 * Abstract base for controls holding a collection of buttons and a string value. Subclasses fill
 * the protected itemList and controlValue in an override of Intialize, which they call from their
 * own constructors. The public Value and Items setters raise change notifications with old and new
 * values, but direct writes to the fields do not.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public abstract class ItemsControl : UIControl
    {
        protected Collection<ButtonBase> itemList;
        protected string controlValue;

        protected ItemsControl()
        {
        }

        /// <summary>
        /// Does nothing here and is not called by this constructor; each subclass invokes its own
        /// override.
        /// </summary>
        protected virtual void Intialize()
        {
        }

        /// <summary>
        /// Names under which these controls raise their own changes, for listeners to compare.
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// Matches the literal "Value" passed by the Value setter below.
            /// </summary>
            public const string Value = "Value";
        }

        [Browsable(true, Order = 5)]
        [DataMember(EmitDefaultValue = false, Name = "v")]
        public string Value
        {
            get { return this.controlValue; }
            set
            {
                if (this.controlValue != value)
                {
                    object oldValue = this.controlValue;
                    this.controlValue = value;
                    // The new value is passed
                    // before the old one.
                    OnPropertyChanged("Value", value, oldValue);
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "itms")]
        public Collection<ButtonBase> Items
        {
            get { return itemList; }
            set
            {
                // Compares references, so adding to or removing from the current collection raises
                // no notification; only assigning a different collection does.
                if (itemList != value)
                {
                    object oldValue = itemList;
                    itemList = value;
                    OnPropertyChanged("Items", value, oldValue);
                }
            }
        }
    }
}
