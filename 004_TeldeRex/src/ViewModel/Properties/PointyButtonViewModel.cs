/*
 * Property view model for a pointy button built on UIIconControlViewModel, overriding only the
 * list of states it offers.
 */
using System.Collections.Generic;
using TeldeRex.Common;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class PointyButtonViewModel : UIIconControlViewModel
    {
        public PointyButtonViewModel(PointyButton pointyButton) : base(pointyButton)
        {
        }

        protected override IEnumerable<EnumValue<ControlStates>> CreateStatesCore()
        {
            // Only Enabled and Disabled are listed, in that order, so no other state can be picked
            // for this control.
            List<EnumValue<ControlStates>> states = new List<EnumValue<ControlStates>>();

            states.Add(new EnumValue<ControlStates> { DisplayName = ExProperties.Text.Enabled, Value = ControlStates.Enabled });

            states.Add(new EnumValue<ControlStates> { DisplayName = ExProperties.Text.Disabled, Value = ControlStates.Disabled });

            return states;
        }
    }
}
