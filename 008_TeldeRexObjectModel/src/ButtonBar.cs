/*
 * Creates a selector control preloaded with three buttons; Value1 is the value, the selection and
 * the only button in the Pressed state.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [EditorType(EditorType.Value)]
    [PropertyTemplate]
    public class ButtonBar : SelectorControl
    {
        public ButtonBar()
        {
            Intialize();
        }

        protected override sealed void Intialize()
        {
            controlValue = "Value1";

            itemList = new Collection<ButtonBase>()
            {
                new Button() { Name = "Value1", State = ControlStates.Pressed, Color = Colors.Black, BackColor = Colors.White},
                new Button() { Name = "Value2", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White},
                new Button() { Name = "Value3", State = ControlStates.Normal, Color = Colors.Black, BackColor = Colors.White}
            };

            // Writing sel skips the Selection setter, so SelectedIndex is not recomputed and keeps
            // its default 0, which is Value1's position in the list.
            sel = "Value1";
        }
    }
}
