/*
 * Declares an element for all project types with a serialized image string and border flag. Each
 * raises one change notification with old and new values, and only when it actually changes.
 * StorageSizeChanged is a plain flag outside the data contract, so it is not serialized.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [ProjectType(ProjectFilterType.All)]
    [PropertyTemplate]
    public class Image : BaseElement
    {
        string images;
        bool border;

       [Browsable(true, Order = 8)]
       [DataMember(EmitDefaultValue = false, Name = "img")]
        public string Images
        {
            get { return images; }
            set
            {
                if (images != value)
                {
                    object oldValue = images;
                    images = value;
                    this.OnPropertyChanged("Images", value, oldValue);
                }
            }
        }

       /// <summary>
       /// With EmitDefaultValue false, a Border of false is left out of serialized output and reads
       /// back as false.
       /// </summary>
       [Browsable(true, Order = 11)]
       [DataMember(EmitDefaultValue = false, Name = "imgbrd")]
        public bool Border
        {
            get { return border; }
            set
            {
                if (border != value)
                {
                    object oldValue = border;
                    border = value;
                    this.OnPropertyChanged("Border", value, oldValue);
                }
            }
        }

        /// <summary>
        /// Not a data member, so an object that goes through the serializer comes back with this
        /// flag false.
        /// </summary>
        private bool storageSizeChanged = false;

        public bool StorageSizeChanged
        {
            get { return storageSizeChanged; }
            // Raises a change on every assignment, even when the value is the same, and uses the
            // plain event with no old value.
            set { storageSizeChanged = value; this.OnPropertyChanged("StorageSizeChanged"); }
        }
    }
}
