/*
 * Offers a check box four selectable states and sets its Height to NaN when its Content changes,
 * in addition to the base view model's font-style and state notifications.
 */
using System.Collections.Generic;
using TeldeRex.ObjectModel;
using System.ComponentModel;
using TeldeRex.Common;

namespace TeldeRex.ViewModel.Properties
{
    public class CheckBoxViewModel : UIIconControlViewModel
    {
        private CheckBox checkBox;
        public CheckBoxViewModel(CheckBox checkBox) : base(checkBox)
        {
            this.checkBox = checkBox;
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The base call keeps the IsBold, IsItalic, IsUnderline and SelectedState
            // notifications working.
            base.ControlPropertyChanged(sender, e);
            if (e.PropertyName == "Content")
            {
                checkBox.Height = double.NaN;
            }
        }
        /// <summary>
        /// The last entry combines two flags. SelectedState compares the whole value, so only a
        /// State of exactly Focused|Enabled matches it, while a State of exactly Focused shows as
        /// Selected.
        /// </summary>
        protected override IEnumerable<EnumValue<ControlStates>> CreateStatesCore()
        {
            return new List<EnumValue<ControlStates>>()
            {
                new EnumValue<ControlStates>(){ DisplayName = "Unselected", Value = ControlStates.Normal},
                new EnumValue<ControlStates>(){ DisplayName = "Unselected Disabled", Value = ControlStates.Enabled},
                new EnumValue<ControlStates>(){ DisplayName = "Selected", Value = ControlStates.Focused},
                new EnumValue<ControlStates>(){ DisplayName = "Selected Disabled", Value = ControlStates.Focused | ControlStates.Enabled},
            };
        }
    }
}
