/*
 * Backs a vertical numeric stepper on top of UIControlViewModel rather than UIBaseViewModel. On a
 * Size change it first lets the base handler run, then resets the stepper's height to NaN. It also
 * supplies two states for the stepper: "Increasing", mapped to Normal, and "Decreasing", mapped to
 * Pressed.
 */
namespace TeldeRex.ViewModel.Properties {

    using System.Collections.Generic;
    using System.ComponentModel;
    using TeldeRex.Common;
    using TeldeRex.ObjectModel;

    public class VerticalNumericStepperViewModel : UIControlViewModel {

        private VerticalNumericStepper verticalStepper;

        public VerticalNumericStepperViewModel(VerticalNumericStepper verticalNumericStepper) :
            base(verticalNumericStepper) {

            this.verticalStepper = verticalNumericStepper;
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e) {

            // The base handler runs first, so its work on Size comes before the height reset.
            base.ControlPropertyChanged(sender, e);

            if (e.PropertyName == ControlPropertyNames.Size) {

                this.verticalStepper.Height = double.NaN;
            }
        }

        /// <summary>
        /// The list order fixes the order of the states, and only these two ControlStates values
        /// are offered.
        /// </summary>
        protected override IEnumerable<EnumValue<ControlStates>> CreateStatesCore() {

            var states = new List<EnumValue<ControlStates>>();

            states.Add(new EnumValue<ControlStates> { DisplayName = "Increasing", Value = ControlStates.Normal });

            states.Add(new EnumValue<ControlStates> { DisplayName = "Decreasing", Value = ControlStates.Pressed });

            return states;
        }
    }
}
