/*
 * Defines a general selector list element preloaded with three default buttons. The constructor
 * sets MultiLine and calls Intialize, which sets the control key and replaces itemList. Selection,
 * FontSize, Color and BackColor all pass straight through to the base and exist only to be marked
 * not browsable.
 */
using TeldeRex.ObjectModel.Attributes;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Windows.Media.Animation;
using System.Xml.Serialization;
using System.Windows;
using TeldeRex.ObjectModel.Helpers;

namespace TeldeRex.ObjectModel
{
    [PropertyTemplate]
    [ProjectType(ProjectFilterType.Mobile | ProjectFilterType.Tablet)]
    [EditorType(EditorType.Value)]
    [DataContract]
    public class ItemList : SelectorControl
    {

        public ItemList()
            : base()
        {
            MultiLine = true;
            Intialize();
        }

        /// <summary>
        /// Sealed, so a subclass cannot change the three-button default the constructor relies on.
        /// Each call discards the current list and builds a new one.
        /// </summary>
        protected sealed override void Intialize()
        {
            controlValue = "itmlst";

            itemList = new Collection<ButtonBase>()
            { 
                new Button(){Name = "First", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White,},
                new Button(){Name = "Second", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White,},
                new Button(){Name = "Third", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White,}
            };
        }

        [Browsable(false)]
        public override string Selection
        {
            get
            {
                return base.Selection;
            }
            set
            {
                base.Selection = value;
            }
        }

        [Browsable(false)]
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

        [Browsable(false)]
        public new int Color
        {
            get
            {
                return base.Color;
            }
            set
            {
                base.Color = value;
            }
        }
        /// <summary>
        /// Uses new here, while IPadArrowItemList overrides BackColor. This hiding therefore takes
        /// effect only through an ItemList reference, and calls through a base type reach
        /// base.BackColor directly.
        /// </summary>
        [Browsable(false)]
        public new int BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
    }
}
