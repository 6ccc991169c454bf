/*
 * Declares two color-based drawing widgets available in every project type: Arrow, with
 * serializable side, arrow-style and orientation settings, and Callout, which adds nothing to
 * ColorControl. Each Arrow setter compares with the stored value and raises a change notice
 * carrying the new and old values only when they differ.
 */
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{

    [ProjectType(ProjectFilterType.All)]
    [DataContract]
    [PropertyTemplate]
    public class Arrow : ColorControl
    {
        public Arrow():base() { }

        private Arrows showArrow;

        private Sides side;

        /// <summary>
        /// EmitDefaultValue false leaves the side out of serialized output while it holds its
        /// default value.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "sd")]
        [Browsable(true, Order = 4)]
        public Sides Side
        {
            get { return side; }
            set
            {
                if (side != value)
                {
                    var old = side;
                    side = value;
                    OnPropertyChanged("Side", value, old);
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "rrw")]
        [Browsable(true, Order = 5)]
        public Arrows ShowArrow
        {
            get { return showArrow; }
            set
            {
                if (showArrow != value)
                {
                    var old = showArrow;
                    showArrow = value;
                    OnPropertyChanged("ShowArrow", value, old);
                }
            }
        }

        TabOrientation orientation;
		[DataMember(EmitDefaultValue = false, Name = "or")]
        [Browsable(true, Order = 6)]
        public TabOrientation Orientation
        {
            get { return orientation; }
            set
            {
                if (orientation != value)
                {
                    var old = orientation;
                    orientation = value;
                    OnPropertyChanged("Orientation",orientation,old);
                }
            }
        }

        /// <summary>
        /// BackColor is neither a data member nor browsable and raises no change notice; it is
        /// virtual, so subclasses may redefine it.
        /// </summary>
        int backColor;
        [Browsable(false)]
        public virtual int BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
            }
        }
    }
    [ProjectType(ProjectFilterType.All)]
    [DataContract]
    [PropertyTemplate]
    public class Callout : ColorControl
    {
        public Callout():base() { }
    }

}
