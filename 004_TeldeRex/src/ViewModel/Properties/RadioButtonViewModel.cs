/*
 * Property view model for a single radio button. After the base handler runs, a Value change
 * resets Height to double.NaN, and the state list offers four entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using TeldeRex.Common;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class RadioButtonViewModel : UIIconControlViewModel
    {
        #region Fields and Properties

        private RadioButton radioButton;

        #endregion Fields and Properties

        #region Constructors

        public RadioButtonViewModel(RadioButton radioButton)
            : base(radioButton)
        {
            this.radioButton = radioButton;
        }

        #endregion Constructors

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ControlPropertyChanged(sender, e);
            if (e.PropertyName == ExPropertyName.Value)
            {
                radioButton.Height = double.NaN;
            }
        }

        protected override IEnumerable<EnumValue<ControlStates>> CreateStatesCore()
        {
            // Entries appear in this order: Enabled, Checked, Disabled, Selected, each labelled
            // from ExProperties.Text.
            List<EnumValue<ControlStates>> states = new List<EnumValue<ControlStates>>();

            states.Add(new EnumValue<ControlStates> { DisplayName = ExProperties.Text.Enabled, Value = ControlStates.Enabled });

            states.Add(new EnumValue<ControlStates> { DisplayName = ExProperties.Text.Checked, Value = ControlStates.Checked });

            states.Add(new EnumValue<ControlStates> { DisplayName = ExProperties.Text.Disabled, Value = ControlStates.Disabled });

            // The Selected entry's value is the bitwise OR of Disabled and Checked rather than
            // ControlStates.Selected, so choosing it stores that combined value.
            states.Add(new EnumValue<ControlStates> { DisplayName = ExProperties.Text.Selected, Value = ControlStates.Disabled | ControlStates.Checked });

            return states;
        }
    }
}
