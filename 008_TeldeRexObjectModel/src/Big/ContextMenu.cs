/*
 * Builds a multi-line items control that starts with nine buttons and "New" as its value. The
 * constructor sets MultiLine and then calls the sealed Intialize. Intialize writes the inherited
 * fields directly, so construction raises no change notifications. FontSize is redeclared only to
 * forward to the base value.
 */
using System.Collections.ObjectModel;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel.Big
{
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    public class ContextMenu : ItemsControl
    {
        #region Constuctors

        public ContextMenu()
        {
            MultiLine = true;
            // Intialize is sealed here, so no subclass can replace what this constructor runs.
            Intialize();
        }

        /// <summary>
        /// Assigns controlValue and itemList rather than Value and Items, so no OnPropertyChanged
        /// fires while the object is being built; the value "New" matches the first button's name.
        /// </summary>
        protected override sealed void Intialize()
        {
            controlValue = "New";

            // All nine buttons start in the Normal state with black text on white; none starts
            // Pressed, unlike the first ButtonBar item.
            itemList = new Collection<ButtonBase>()
            {
                 new Button() { Name = "New", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button() { Name = "Open", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button() { Name = "Close", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button() { Name = "Menu", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button() { Name = "Menu1", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button() { Name = "Menu2", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button() { Name = "Menu3", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button() { Name = "Menu4", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White },
                new Button() { Name = "Menu5", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White }
            };
        }

        #endregion


        #region Visual Properties

        /// <summary>
        /// Redeclared with new: reads and writes go straight to the base property, but a call
        /// through a base-typed reference binds to the base member directly.
        /// </summary>
        public new int FontSize
        {
            get
            {
                return base.FontSize;
            }
            set { base.FontSize = value; }
        }

        #endregion
    }
}
