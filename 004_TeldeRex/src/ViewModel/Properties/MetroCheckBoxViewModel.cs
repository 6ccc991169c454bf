using System.Collections.Generic;
using System.ComponentModel;
using TeldeRex.Common;
using TeldeRex.Logger;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Metro;
using DBG = System.Diagnostics.Debug;

namespace TeldeRex.ViewModel.Properties
{
	/// <summary>
	/// ViewModel for <see cref="MetroCheckBox"/>.
	/// </summary>
	public class MetroCheckBoxViewModel : UIIconControlViewModel
	{
	    #region Fields 

		private MetroCheckBox control;

	    #endregion

	    #region Public Constructors 

		/// <summary>
		/// Initializes a new instance of the <see cref="MetroCheckBoxViewModel"/> class.
		/// </summary>
		/// <param name="metroCheckBox">The metro check box.</param>
		public MetroCheckBoxViewModel(MetroCheckBox metroCheckBox)
			: base(metroCheckBox)
		{
            LogUtils.LogInfo();
			control = metroCheckBox;
		}

	    #endregion

	    #region Overridden Methods 

		/// <summary>
		/// Handles the control propertyChanged event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
		protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.ControlPropertyChanged(sender, e);
			if (e.PropertyName == "ImageType")
			{
				// NaN height lets the control size itself to the new image type.
				control.Height = double.NaN;
			}
		}

		/// <summary>
		/// Creates the states.
		/// </summary>
		/// <returns></returns>
		protected override IEnumerable<EnumValue<ControlStates>> CreateStatesCore()
		{
			var result = new List<EnumValue<ControlStates>>();

			// This list replaces the base states; the order here is the order shown to the user.
			result.Add(new EnumValue<ControlStates>() { DisplayName = Constants.enableuser, Value = ControlStates.Enable });
			result.Add(new EnumValue<ControlStates>() { DisplayName = Constants.disableuser, Value = ControlStates.Disable });
			result.Add(new EnumValue<ControlStates>() { DisplayName = Constants.checkeduser, Value = ControlStates.Checked });
			result.Add(new EnumValue<ControlStates>() { DisplayName = Constants.unchekceduser, Value = ControlStates.Unchecked });

			return result;
		}

	    #endregion
	}
}
