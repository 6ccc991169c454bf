/*
 * Gives a button four selectable states, Normal, Disabled, Selected and Focused, each mapped to
 * the single ControlStates value of the same name. It adds no change handling of its own, so the
 * base view model's font-style and state notifications apply unchanged.
 */
using System.Collections.Generic;
using TeldeRex.ObjectModel;
using TeldeRex.Common;

namespace TeldeRex.ViewModel.Properties
{
    public class ButtonViewModel : UIIconControlViewModel
    {
        public ButtonViewModel(Button button) : base(button)
        {
        }
        /// <summary>
        /// The order of this list is the order in which States presents the choices.
        /// </summary>
        protected override IEnumerable<EnumValue<ControlStates>> CreateStatesCore()
        {
            return new List<EnumValue<ControlStates>>()
            {
                new EnumValue<ControlStates>(){ DisplayName = "Normal", Value = ControlStates.Normal},
                new EnumValue<ControlStates>(){ DisplayName = "Disabled", Value = ControlStates.Disabled},
                new EnumValue<ControlStates>(){ DisplayName = "Selected", Value = ControlStates.Selected},
                new EnumValue<ControlStates>(){ DisplayName = "Focused", Value = ControlStates.Focused},
            };
        }
    }
}
