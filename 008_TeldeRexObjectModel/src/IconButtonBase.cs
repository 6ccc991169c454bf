/*
 * Abstract base for buttons that carry an icon list and an icon size, both serialized and
 * browsable at orders 10 and 11. Each setter stores the new value and raises two change
 * notifications, but only when the value differs. New instances start at IconSizes.Big.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate]
    public abstract class IconButtonBase : ButtonBase, IIconControl
    {
        private string icons;
        private IconSizes iconSize;

        protected IconButtonBase()
        {
            // A fresh button reports Big until IconSize is set, and the setter stays silent if Big
            // is assigned again.
            iconSize = IconSizes.Big;
        }

       [DataMember(EmitDefaultValue = false, Name = "icn")]
       [Browsable(true, Order = 10)]
        public string Icons
        {
            get { return icons; }
            set
            {
                // String != compares contents, so assigning an equal string raises no
                // notification.
                if (icons != value)
                {
                    object oldValue = icons;
                    icons = value;
                    // Two events fire: one with the old and new values,
                    // then a plain "Icons" event, likely for data binding.
                    OnPropertyChanged("Icons", value, oldValue);
                    OnPropertyChanged("Icons");
                }
            }
        }

        [Browsable(true, Order = 11)]
        [DataMember(EmitDefaultValue = false, Name = "icnsz")]
        public IconSizes IconSize
        {
            get { return iconSize; }
            set
            {
                if (iconSize != value)
                {
                    object oldValue = iconSize;
                    iconSize = value;
                    OnPropertyChanged("IconSize", value, oldValue);
                    // As with Icons, the plain event follows the change event.
                    OnPropertyChanged("IconSize");
                }
            }
        }
    }
}
