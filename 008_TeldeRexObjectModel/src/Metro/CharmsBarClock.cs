/*
 * Models a charms bar element, limited to mobile, tablet and Metro project filter types, with a
 * background color, an orientation and six visibility flags for the search, share, start, devices,
 * settings and clock buttons. Each setter compares with the current value and, on a change, stores
 * it and calls OnPropertyChanged with a name, the new value and the old value; assigning the same
 * value is ignored. Changing the orientation also resets Width and Height to NaN. The constructor
 * gives every flag and the orientation a starting value before any property is set.
 */
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.Base.Location;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel.Metro
{
    #region Metro Charms bar

    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.Mobile | ProjectFilterType.Tablet | ProjectFilterType.Metro)]
    public class CharmsBarClock : BaseElement
    {
        private TabOrientation orientation;
        private bool searchButtonVisibility;
        private bool shareButtonVisibility;
        private bool startButtonVisibility;
        private bool devicesButtonVisibility;
        private bool settingsButtonVisibility;
        private bool clockButtonVisibility;
        private OpacityColor backColor;

        [DataMember(Name = "bckclr", EmitDefaultValue = false), Browsable(true, Order = 6)]
        public virtual OpacityColor BackColor
        {
            get { return backColor; }
            set
            {
                // Compared with !=, so whether a new OpacityColor instance with equal content
                // counts as a change depends on how OpacityColor defines that operator.
                if (backColor != value)
                {
                    OpacityColor oldValue = backColor;
                    backColor = value;
                    OnPropertyChanged(nameof(BackColor), value, oldValue);
                }
            }
        }
        [DataMember(Name = "or", EmitDefaultValue = false), Browsable(true, Order = 5)]
        public TabOrientation Orientation
        {
            get
            {
                return orientation;
            }
            set
            {
                if (orientation != value)
                {
                    // Width and Height are set to NaN before the new orientation is stored, so a
                    // size fixed for the old orientation is dropped rather than carried over into
                    // the new layout.
                    Width = double.NaN;
                    Height = double.NaN;
                    TabOrientation oldValue = orientation;
                    orientation = value;
                    OnPropertyChanged(nameof(orientation), this.orientation, oldValue);
                }
            }
        }
        /// <summary>
        /// All six visibility flags share one shape: Order 5 in the property list, a short
        /// serialized key, and the compare, store and notify setter. With EmitDefaultValue false, a
        /// hidden button (false) is omitted from serialized output, while the starting value true
        /// is written.
        /// </summary>
        [DataMember(Name = "srchbttnvs", EmitDefaultValue = false), Browsable(true, Order = 5)]
        public bool SearchButtonVisibility
        {
            get { return searchButtonVisibility; }
            set
            {
                if (searchButtonVisibility != value)
                {
                    bool oldValue = searchButtonVisibility;
                    searchButtonVisibility = value;
                    OnPropertyChanged(nameof(searchButtonVisibility), searchButtonVisibility, oldValue);
                }
            }
        }
        [DataMember(Name = "shrbttnvs", EmitDefaultValue = false), Browsable(true, Order = 5)]
        public bool ShareButtonVisibility
        {
            get { return shareButtonVisibility; }
            set
            {
                if (shareButtonVisibility != value)
                {
                    bool oldValue = shareButtonVisibility;
                    shareButtonVisibility = value;
                    OnPropertyChanged(nameof(shareButtonVisibility), shareButtonVisibility, oldValue);
                }
            }
        }
        [DataMember(Name = "strtbttnvs", EmitDefaultValue = false), Browsable(true, Order = 5)]
        public bool StartButtonVisibility
        {
            get { return startButtonVisibility; }
            set
            {
                if (startButtonVisibility != value)
                {
                    bool oldValue = startButtonVisibility;
                    startButtonVisibility = value;
                    OnPropertyChanged(nameof(startButtonVisibility), startButtonVisibility, oldValue);
                }
            }
        }
        [DataMember(Name = "dvcbttnvs", EmitDefaultValue = false), Browsable(true, Order = 5)]
        public bool DevicesButtonVisibility
        {
            get { return devicesButtonVisibility; }
            set
            {
                if (devicesButtonVisibility != value)
                {
                    bool oldValue = devicesButtonVisibility;
                    devicesButtonVisibility = value;
                    OnPropertyChanged(nameof(devicesButtonVisibility), devicesButtonVisibility, oldValue);
                }
            }
        }
        [DataMember(Name = "sttngbttnvs", EmitDefaultValue = false), Browsable(true, Order = 5)]
        public bool SettingsButtonVisibility
        {
            get { return settingsButtonVisibility; }
            set
            {
                if (settingsButtonVisibility != value)
                {
                    bool oldValue = settingsButtonVisibility;
                    settingsButtonVisibility = value;
                    OnPropertyChanged(nameof(settingsButtonVisibility), settingsButtonVisibility, oldValue);
                }
            }
        }
        [DataMember(Name = "clckbttnvs", EmitDefaultValue = false), Browsable(true, Order = 5)]
        public bool ClockButtonVisibility
        {
            get { return clockButtonVisibility; }
            set
            {
                if (clockButtonVisibility != value)
                {
                    bool oldValue = clockButtonVisibility;
                    clockButtonVisibility = value;
                    OnPropertyChanged(nameof(clockButtonVisibility), clockButtonVisibility, oldValue);
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CharmsBarClock()
        {
            // Every button starts visible and the orientation starts as Undirect; the fields are
            // written directly, so construction raises no OnPropertyChanged calls and does not
            // reset Width and Height.
            orientation = TabOrientation.Undirect;
            searchButtonVisibility = true;
            shareButtonVisibility = true;
            startButtonVisibility = true;
            devicesButtonVisibility = true;
            settingsButtonVisibility = true;
            clockButtonVisibility = true;
        }
    }

    #endregion
}
