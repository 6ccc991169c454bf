/*
 * Defines a tablet menu element whose content is a multi-line list of twelve preset buttons. The
 * constructor sets MultiLine and then calls Intialize, which sets the control key and replaces
 * itemList with the default buttons. All of them start in the Normal state with the same colours.
 * Unlike the other tablet elements here, it carries no DataContract attribute.
 */
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.IOS | ProjectFilterType.Tablet)]
    public class IPadMenu : ItemsControl
    {

        public IPadMenu():base()
        {
            MultiLine = true;

            Intialize();
        }

        /// <summary>
        /// Sealed, so a subclass cannot replace the default list built for the constructor. Calling
        /// it again discards any edited list and restores all twelve buttons.
        /// </summary>
        protected sealed override void Intialize()
        { 
            
            controlValue = "ipadmn";

            itemList = new System.Collections.ObjectModel.Collection<ButtonBase>() { 
                
                new Button(){Name = "System", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button(){Name = "Settings", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button(){Name = "Music", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button(){Name = "Files", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button(){Name = "Documents", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button(){Name = "Web", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button(){Name = "Mail", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button(){Name = "Internet", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button(){Name = "Entertainment", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button(){Name = "Interface Builder", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button(){Name = "Application", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button(){Name = "Games", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
            };
        }



        /// <summary>
        /// Hides the base FontSize with a pass-through that reads and writes base.FontSize. It adds
        /// no attribute or logic, so it behaves the same as the base property.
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
    }
}
