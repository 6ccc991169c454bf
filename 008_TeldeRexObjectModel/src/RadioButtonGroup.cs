/*
 * Items control that shows a group of radio buttons for desktop and web projects. On construction
 * it fills itself with four sample buttons for the focused, selected, disabled and pressed states.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
#pragma warning disable 659

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [EditorType(EditorType.Value)]
    public class RadioButtonGroup : ItemsControl
    {
        public RadioButtonGroup()
        {
            MultiLine = true;
            Intialize();
        }

        /// <summary>
        /// Because this override is sealed, the constructor's call cannot reach an override in a
        /// subclass, and calling it again replaces the list with fresh samples.
        /// </summary>
        protected sealed override void Intialize()
        {
            controlValue = "Content";
            itemList = new Collection<ButtonBase>
            {
                new RadioButton {Name = "Normal", State = ControlStates.Focused, Color = Colors.Black, BackColor = Colors.White},
                new RadioButton {Name = "Checked", State = ControlStates.Selected, Color = Colors.Black, BackColor = Colors.White},
                new RadioButton {Name = "Disabled", State = ControlStates.Disabled, Color = Colors.Black, BackColor = Colors.White},
                new RadioButton {Name = "Clicked", State = ControlStates.Pressed, Color = Colors.Black, BackColor = Colors.White}
            };
        }
    }
}
