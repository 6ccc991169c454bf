/*
 * Property view model for a numeric stepper. It runs the base property-change handling, then
 * resets the height when the value changes, and limits the selectable states to two.
 */
using System.Collections.Generic;
using System.ComponentModel;
using TeldeRex.Common;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class NumericStepperViewModel : UIControlViewModel
    {
        #region field and Properties

        private NumericStepper item;

        #endregion field and Properties

        public NumericStepperViewModel(NumericStepper numericStepper) : base(numericStepper)
        {
            item = numericStepper;
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ControlPropertyChanged(sender, e);

            if (e.PropertyName == ExPropertyName.Value)
            {
                // Height becomes double.NaN after every Value change; other properties leave it as
                // it is.
                item.Height = double.NaN;
            }
        }

        protected override IEnumerable<EnumValue<ControlStates>> CreateStatesCore()
        {
            // Only Enabled and Disabled are offered, in that order, with display names from
            // ExProperties.Text.
            List<EnumValue<ControlStates>> states = new List<EnumValue<ControlStates>>();

            states.Add(new EnumValue<ControlStates> { DisplayName = ExProperties.Text.Enabled, Value = ControlStates.Enabled });

            states.Add(new EnumValue<ControlStates> { DisplayName = ExProperties.Text.Disabled, Value = ControlStates.Disabled });

            return states;
        }
    }
}
