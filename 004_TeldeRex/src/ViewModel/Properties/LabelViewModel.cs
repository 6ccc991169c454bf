/*
 * Property view model for a label. It only changes which states are offered: a label can be Normal
 * or Disabled, with no Hot state.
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
	public class LabelViewModel : UIControlViewModel
	{
		public LabelViewModel(Label item) : base(item)
		{
		}

		/// <summary>
		/// A new list is built on each call, in the order Normal then Disabled. It is the same set
		/// as LinkLabel and has one state fewer than DatePicker.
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
