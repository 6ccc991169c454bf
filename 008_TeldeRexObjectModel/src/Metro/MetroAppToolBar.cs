/*
 * Models an app tool bar item control with a switchable orientation and a theme. Changing
 * Orientation swaps the current Width and Height, while MetroTheme is a separately serialized
 * setting; both report new and previous values through OnPropertyChanged. The constructor turns on
 * MultiLine and then runs the sealed Intialize. Intialize sets controlValue to a fixed literal and
 * fills itemList with twenty-five Buttons named btn_1 to btn_25, all in ControlStates.Normal with
 * the same Color and BackColor. FontSize is redeclared with new but only forwards to the base
 * member.
 */
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.EditorTemplates;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel.Metro
{
    [DataContract]
    [PropertyTemplate("Type:UIControlViewModel")]
    [EditorType(EditorType.Simple)]
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.Mobile | ProjectFilterType.Metro)]
    public class MetroAppToolBar : ItemsControl
    {
        #region fields

        /// <summary>
        /// Starts at the enum's default value, which EmitDefaultValue false leaves out of the
        /// serialized form, as it does for an unset metroTheme.
        /// </summary>
        private TabOrientation _Orientation;
        private MetroTheme metroTheme;

        #endregion fields

        #region properties

        /// <summary>
        /// Serialized under "or", with a lower Browsable Order than MetroTheme's 12.
        /// </summary>
        [Browsable(true, Order = 5)]
        [DataMember(EmitDefaultValue = false, Name = "or")]
        public TabOrientation Orientation
        {
            get
            {
                return _Orientation;
            }
            set
            {
                // Assigning the current value does nothing, so the dimensions are swapped only on
                // a real change. Setting the same orientation twice cannot swap them back.
                if (_Orientation != value)
                {
                    // Swaps the two dimensions through tmp, so a 480 by 72 bar becomes 72 by 480.
                    // The swap does not look at which orientation is old or new, so every change
                    // swaps exactly once. A NaN Width simply moves into Height.
                    double tmp = Width;
                    Width = Height;
                    Height = tmp;

                    TabOrientation previous = _Orientation;

                    _Orientation = value;

                    // Raised after both size setters have run, so listeners see the swapped Width
                    // and Height when Orientation changes.
                    OnPropertyChanged("Orientation", _Orientation, previous);
                }
            }
        }


        /// <summary>
        /// Serialized under "mtrthm"; EmitDefaultValue false omits it while it still holds its
        /// default.
        /// </summary>
        [Browsable(true, Order = 12)]
        [DataMember(EmitDefaultValue = false, Name = "mtrthm")]
        public MetroTheme MetroTheme
        {
            get { return metroTheme; }
            set
            {
                // Compared with !=, so assigning an equal value raises no notification.
                if (metroTheme != value)
                {
                    MetroTheme previous = metroTheme;
                    metroTheme = value;
                    OnPropertyChanged("MetroTheme", metroTheme, previous);
                }
            }
        }

        #endregion properties
        #region constructors

        public MetroAppToolBar()
        {
            // MultiLine is set before the item list is built. Intialize is sealed here, so this
            // call always runs the version below.
            MultiLine = true;
            Intialize();
        }
        #endregion constructors

        #region methods

        /// <summary>
        /// Overwrites controlValue and replaces itemList with a new plain
        /// Collection&lt;ButtonBase&gt;. Any items added earlier are dropped, and later Add calls
        /// on it raise no collection-change events.
        /// </summary>
        protected sealed override void Intialize()
        {
            controlValue = @"snapshot://System.Windows/Directional/appbar.manage.png,155.878,23.416,-0.219,-0.010|System.Windows/Directional/appbar.checkmark.png,175.292,19.000,0.000,0.000|System.Windows/Directional/appbar.cancel.png,193.583,15.178,0.187,-0.021|System.Windows/Directional/appbar.cc.remove.png,212.332,21.280,-0.227,-0.061|shape://MoveSelected/MarkerX,763.75,201.63,15,5,0.3525,0.0728|shape://MoveSelected/MarkerX,760.12,200.79,15,5,0.8720,-0.6257";

            itemList = new Collection<ButtonBase>
            {
                new Button 
                    { 
                        // Each button sets State explicitly to ControlStates.Normal. The colour
                        // literals are above int.MaxValue, so unchecked keeps their 32 bits as a
                        // negative int instead of failing to compile.
                        Name = "btn_1",
                        State = ControlStates.Normal,
                        Color = unchecked((int)0xff000000),
                        BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_2",
                        State = ControlStates.Normal,
                        Color = unchecked((int)0xff000000),
                        BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_3",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_4",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_5",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_6",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_7",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_8",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_9",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_10",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_11",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_12",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_13",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_14",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_15",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_16",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_17",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_18",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_19",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_20",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_21",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_22",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_23",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_24",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
                new Button 
                    { 
                        Name = "btn_25",
                       State = ControlStates.Normal,
                       Color = unchecked((int)0xff000000),
                       BackColor = unchecked((int)0xffffffff)
                    },
            };
        }

        #endregion methods

        #region IControl

        /// <summary>
        /// new hides the inherited FontSize, but both accessors forward to base.FontSize, so the
        /// stored value is shared. Code typed as a base class reaches the base member directly, and
        /// both paths return the same number.
        /// </summary>
        public new int FontSize
        {
            get
            {
                return base.FontSize;
            }
            set
            {
                base.FontSize = value;
            }
        }

        #endregion
    }
}
