/*
 * Property view model for a date picker. It passes each property change to the base handler, then
 * puts the height back to NaN whenever the height changes. It offers the Normal, Hot and Disabled
 * states.
 */
using System.Collections.Generic;
using System.Windows;
using TeldeRex.Common;
using TeldeRex.Common.Text;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ViewModel.Properties
{
	public class DatePickerViewModel : UIControlViewModel
	{
		private DatePicker datePicker;

		public DatePickerViewModel(DatePicker datePicker) : base(datePicker)
		{
			this.datePicker = datePicker;
		}

		protected override void ControlPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
            // The base handler runs first, so its own handling of the change is done before the
            // height is reset.
            base.ControlPropertyChanged(sender, e);
            if (e.PropertyName == ConstService.BASEELEMENTHEIGHT_PROPERTY)
			{
				// Every height change is overwritten with NaN, so the picker never keeps a fixed
				// height.
				datePicker.Height = double.NaN;
			}
		}

		/// <summary>
		/// A new list is built on each call. Unlike Label and LinkLabel, this control also offers
		/// Hot.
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
					DisplayName = EnumNameService.State_Hot,
					Value = ControlStates.Hot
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
