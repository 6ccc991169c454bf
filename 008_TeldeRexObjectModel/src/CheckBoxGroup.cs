/*
 * Creates a multi-line items control holding four check boxes, each starting in a different state,
 * with "Apples" as the initial value.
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
    public class CheckBoxGroup : ItemsControl
    {
        public CheckBoxGroup()
        {
            MultiLine = true;
            // Runs after MultiLine is set; Intialize writes the fields directly, so no change
            // notifications fire during construction.
            Intialize();
        }

        protected override sealed void Intialize()
        {
            controlValue = "Apples";

            // The four items cover the Focused, Selected, Disabled and Pressed states in that
            // order, one each, all black on white.
            itemList = new Collection<ButtonBase>()
            {
                new CheckBox() { Name = "Apples", State = ControlStates.Focused, Color = Colors.Black, BackColor = Colors.White},
                new CheckBox() { Name = "Cheeries", State = ControlStates.Selected, Color = Colors.Black, BackColor = Colors.White },
                new CheckBox() { Name = "Cantalope", State = ControlStates.Disabled, Color = Colors.Black, BackColor = Colors.White },
                new CheckBox() { Name = "Kiwi", State = ControlStates.Pressed, Color = Colors.Black, BackColor = Colors.White }
            };
        }
    }
}
