/*
 * Defines a selector element with two buttons, Yes (Pressed) and No (Normal), plus a caption text
 * and an Orientation setting. The constructor clears selectionText and then calls Intialize, which
 * sets the control key, builds the list and sets the caption to Choice. Orientation works as on
 * the tablet element: a real change resets Width and Height to NaN, then stores the value and
 * notifies.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Media.Animation;
using System.Xml.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Helpers;
using System.Resources;
namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Mobile | ProjectFilterType.Metro)]
    [PropertyTemplate]
    [DataContract]
    public class PanoramaVievButton : SelectorControl
    {
        TabOrientation mOrientation;

        /// <summary>
        /// Text value of seleacted item
        /// </summary>
        protected string selectionText;

        public PanoramaVievButton()
            : base()
        {

            // Set before Intialize so the field is non-null even if a subclass override of
            // Intialize leaves it alone. With this class's own Intialize, it ends up as Choice.
            selectionText = string.Empty;
            Intialize();
        }

        #region Properties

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
                    Width = double.NaN;
                    Height = double.NaN;

                    var oldVal = mOrientation;
                    mOrientation = value;
                    OnPropertyChanged("Orientation", mOrientation, oldVal);
                }
            }
        }

        #endregion

        protected override void Intialize()
        {
            controlValue = "panlvb";

            itemList = new System.Collections.ObjectModel.Collection<ButtonBase>()
            {
                    new Button() { Name = "Yes", State = ControlStates.Pressed, Color = Colors.Black, BackColor = Colors.White  },
                    new Button() { Name = "No", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White  },
            };

            selectionText = "Choice";
        }

    }
}
