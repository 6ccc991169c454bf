/*
 * Defines a tablet selector element that shows a multi-line list of three preset buttons and can
 * show arrows. The constructor sets MultiLine and ShowArrows, then calls Intialize, which stores
 * the control key and replaces itemList with the default buttons. BackColor, Selection and
 * FontSize pass straight through to the base class and exist only to mark them not browsable.
 */
using TeldeRex.ObjectModel.Attributes;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Windows.Media.Animation;
using System.Windows;
using TeldeRex.ObjectModel.Helpers;
using System.Resources;


namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.IOS)]
    [DataContract]
    [PropertyTemplate]
    [EditorType(EditorType.Value)]
    public class IPadArrowItemList : SelectorControl
    {
        bool mArrows;

        public IPadArrowItemList():base()
        {
            MultiLine = true;
            // Goes through the property rather than the field, and mArrows starts false, so this
            // raises a ShowArrows change notification during construction.
            ShowArrows = true;
            Intialize();
        }



        /// <summary>
        /// Sealed, so no subclass can replace the default list the constructor relies on. Every
        /// call builds a fresh collection and discards whatever itemList held.
        /// </summary>
        protected sealed override void Intialize()
        {

            controlValue = "iarlst";
            
            itemList = new Collection<ButtonBase>()
            { 
                new Button(){Name = ".apple.com", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White},
                new Button(){Name = ".wikipedia.com", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White},
                new Button(){Name = ".teldeRex.com", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White},
            };


            var j = "gmail";
        }

        [Browsable(false)]
        public override int BackColor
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
        

        /// <summary>
        /// Declared with new rather than override, so the non-browsable marking applies only when
        /// the object is seen as an IPadArrowItemList. Through a base-typed reference the base
        /// property is used directly.
        /// </summary>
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

        [DataMember(Name = "shwrrw", EmitDefaultValue = false)]
        [Browsable(true, Order = 5)]
        public bool ShowArrows
        {
            get
            {
                return mArrows;
            }
            set
            {
                if (mArrows != value)
                {
                    var oldVal = mArrows;
                    mArrows = value;
                    OnPropertyChanged("ShowArrows", value, oldVal);
                }
            }
        }
    }
}
