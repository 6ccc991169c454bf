/*
 * Property view model for a link label. It only changes which states are offered: Normal and
 * Disabled.
 */
using System.Collections.Generic;
using System.Windows;
using TeldeRex.Common;
using TeldeRex.Common.Text;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ViewModel;

namespace TeldeRex.ViewModel.Properties
{
    public class LinkLabelViewModel : UIControlViewModel
    {
        public LinkLabelViewModel(LinkLabel item) : base(item)
        {
        }

        /// <summary>
        /// A new list is built on each call, in the order Normal then Disabled. Hot is not offered,
        /// unlike DatePicker.
        /// </summary>
        protected override IEnumerable<EnumValue<ControlStates>> CreateStatesCore()
        {
            return new List<EnumValue<ControlStates>>
			{
				new EnumValue<ControlStates>
				{
					DisplayName = EnumNameService.State_Normal,
					Value = ControlStates.Normal
				},
				new EnumValue<ControlStates>
				{
					DisplayName = EnumNameService.State_Disabled,
					Value = ControlStates.Disabled
				}
			};
        }
    }
}
