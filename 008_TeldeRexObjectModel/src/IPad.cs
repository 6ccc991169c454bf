/*
 * Defines the serializable tablet device element, with an orientation and two switches for the
 * time panel and the standard menu. Each setter compares the new value with its backing field.
 * Only on a real change does it store the value and call OnPropertyChanged with the name, the new
 * value and the old value. A change of Orientation also resets Width and Height to NaN first. The
 * constructor turns both switches on by writing the fields directly, so no notification fires
 * during construction.
 */
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.Attributes;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.IOS)]
    [DataContract]
    [PropertyTemplate]
    public class IPad : BaseElement
    {
        TabOrientation mOrientation;
        bool mTime;
        bool mStandardMenu;


        [Browsable(true, Order = 5)]
        [DataMember(Name = "or", EmitDefaultValue = false)]
        public TabOrientation Orientation
        {
            get
            {
                return mOrientation;
            }
            set
            {
                if (mOrientation != value)
                {
                    // Reset before the orientation is stored, so a listener on the Orientation
                    // notification already sees the NaN size. An explicit size set for the old
                    // orientation is not kept.
                    Width = double.NaN;
                    Height = double.NaN;

                    var oldVal = mOrientation;
                    mOrientation = value;
                    OnPropertyChanged("Orientation", mOrientation, oldVal);
                }
            }
        }

        [Browsable(true, Order = 6)]
        [DataMember(Name = "time", EmitDefaultValue = false)]
        public bool TimePanel
        {
            get
            {
                return mTime;
            }
            set
            {
                if (mTime != value)
                {
                    var oldVal = mTime;
                    mTime = value;
                    OnPropertyChanged("TimePanel", value, oldVal);
                }
            }
        }


        [DataMember(Name = "standm", EmitDefaultValue = false)]
        [Browsable(true, Order = 7)]
        public bool StandartMenu
        {
            get
            {
                return mStandardMenu;
            }
            set
            {
                if (mStandardMenu != value)
                {
                    var oldVal = mStandardMenu;
                    mStandardMenu = value;
                    OnPropertyChanged("StandartMenu", value, oldVal);
                }
            }
        }

        public IPad():base()
        {
            mTime = true;
            mStandardMenu = true;

        }
    }
}
