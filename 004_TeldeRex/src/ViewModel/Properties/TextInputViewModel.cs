/*
 * Wraps a TextInput in the control view model and limits the states it offers to three.
 */
using TeldeRex.Common;
using TeldeRex.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;

namespace TeldeRex.ViewModel.Properties
{
    public class TextInputViewModel : UIControlViewModel
    {
        public TextInputViewModel(TextInput textInput) : base(textInput)
        {

        }

        /// <summary>
        /// Replaces the base state list. Entries are built in display order, and each pairs a
        /// display name with its ControlStates value, so the result always holds exactly these
        /// three items.
        /// </summary>
        protected override IEnumerable<EnumValue<ControlStates>> CreateStatesCore()
        {
            IList<EnumValue<ControlStates>> enumValues = new List<EnumValue<ControlStates>>();
            enumValues.Add(new EnumValue<ControlStates> { DisplayName = "SelecctedProperty", Value = ControlStates.Selected });
            enumValues.Add(new EnumValue<ControlStates> { DisplayName = "FocusedProperty", Value = ControlStates.Focused });
            enumValues.Add(new EnumValue<ControlStates> { DisplayName = "DisabledProperty", Value = ControlStates.Disabled });
            return enumValues;
        }

    }
}
