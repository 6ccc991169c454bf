using System.ComponentModel;
using TeldeRex.Logger;
using TeldeRex.ObjectModel;
using DBG = System.Diagnostics.Debug;

namespace TeldeRex.ViewModel.Properties
{
	/// <summary>
	/// ViewModel for <see cref="IPadHeader"/>
	/// </summary>
	public class IPadHeaderViewModel : UIBaseViewModel
	{
	    #region Fields 

		private IPadHeader control;

	    #endregion

	    #region Public Constructors 

		/// <summary>
		/// Initializes a new instance of the <see cref="IPadHeaderViewModel"/> class.
		/// </summary>
		/// <param name="iPadHeader"></param>
		public IPadHeaderViewModel(IPadHeader iPadHeader)
			: base(iPadHeader)
		{
            LogUtils.LogInfo();
			control = iPadHeader;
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
				// NaN height makes the header size itself after an image type change.
				control.Height = double.NaN;
			}
			if (e.PropertyName == "ResourceKey")
			{
				// A new resource turns autosize back on.
				control.AutoSize = true;
			}
		}
	    #endregion
	}
}
