using System.ComponentModel;
using TeldeRex.Logger;
using TeldeRex.ObjectModel;
using DBG = System.Diagnostics.Debug;

namespace TeldeRex.ViewModel.Properties
{
	/// <summary>
	/// ViewModel for <see cref="IPadAdressBar"/>
	/// </summary>
	public class IPadAdressBarViewModel : UIBaseViewModel
	{
	    #region Fields 

		IPadAdressBar control;

	    #endregion

	    #region Public Constructors 

		/// <summary>
		/// Initializes a new instance of the <see cref="IPadAdressBarViewModel"/> class.
		/// </summary>
		/// <param name="iPadAdressBar"></param>
		public IPadAdressBarViewModel(
			IPadAdressBar iPadAdressBar)
			: base(iPadAdressBar)
		{
            LogUtils.LogInfo();
			control = iPadAdressBar;
		}

	    #endregion

	    #region Overridden Methods 

		/// <summary>
		/// Overrides the UIControl method
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "ImageType")
			{
				// Resets height to NaN so the bar resizes after the image type changes.
				control.Height = double.NaN;
			}
		}
	    #endregion
	}
}
