/*
 * Base for controls that show an icon, adding an icon name, an icon size and a border flag as
 * serialized, browsable properties. Each setter raises a change only when the value differs and
 * passes the new and old values. Changing Icons or IconSize also raises a second change notice
 * named PngIcon.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
#pragma warning disable 1591

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate]
    public abstract class IconBaseElement : BaseElement, IIconControl
    {
        private string icons;
        private IconSizes iconSize;
        private bool border;


        protected IconBaseElement()
        {
            // New elements start with big icons, while Border starts false and Icons null.
            iconSize = IconSizes.Big;
        }

        /// <summary>
        /// With EmitDefaultValue false, a false border is left out of the serialized data, so a
        /// missing icnbrd reads back as false.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "icnbrd")]
        [Browsable(true, Order = 11)]
        public bool Border
        {
            get { return border; }
            set
            {
                if (border != value)
                {
                    var oldvalue = border;
                    border = value;
                    OnPropertyChanged("Border", value, oldvalue);
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "icn")]
        [Browsable(true, Order = 10)]
        public string Icons
        {
            get { return icons; }
            set
            {
                if (icons != value)
                {
                    var oldvalue = icons;
                    icons = value;
                    OnPropertyChanged("Icons", value, oldvalue);
                    OnPropertyChanged("PngIcon");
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
                    var oldvalue = iconSize;
                    iconSize = value;
                    OnPropertyChanged("IconSize", value, oldvalue);
                    OnPropertyChanged("PngIcon");

                }
            }
        }
    }
}
