/*
 * Offers a combo box two states, Normal and Hover, where Hover is stored as Focused. It sets the
 * Height to NaN when DisplayList changes, after the base view model has raised its own
 * notifications.
 */
using System.Collections.Generic;
using TeldeRex.Common;
using TeldeRex.ObjectModel;
using System.ComponentModel;

namespace TeldeRex.ViewModel.Properties
{
    public class ComboBoxViewModel : UIIconControlViewModel
    {
        ComboBox comboBox;
        public ComboBoxViewModel(ComboBox comboBox) : base(comboBox)
        {
            this.comboBox = comboBox;
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ControlPropertyChanged(sender, e);
            if (e.PropertyName == "DisplayList")
            {
                comboBox.Height = double.NaN;
            }
        }

        /// <summary>
        /// Any other State value leaves SelectedState null, because only these two entries can
        /// match it.
        /// </summary>
        protected override IEnumerable<EnumValue<ControlStates>> CreateStatesCore()
        {
            return new List<EnumValue<ControlStates>>()
            {
                new EnumValue<ControlStates>(){ DisplayName = "Normal", Value = ControlStates.Normal},
                new EnumValue<ControlStates>(){ DisplayName = "Hover", Value = ControlStates.Focused},
            };
        }
    }
}
