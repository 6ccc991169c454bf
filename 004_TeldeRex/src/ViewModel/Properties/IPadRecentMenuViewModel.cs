using TeldeRex.Logger;
using TeldeRex.ObjectModel;
using DBG = System.Diagnostics.Debug;

namespace TeldeRex.ViewModel.Properties
{
	/// <summary>
	/// ViewModel for <see cref="IPadRecentMenu"/>
	/// </summary>
	public class IPadRecentMenuViewModel : UIBaseViewModel
	{
	    #region Public Constructors 

		/// <summary>
		/// Initializes a new instance of the <see cref="IPadRecentMenuViewModel"/> class.
		/// </summary>
		/// <param name="iPadRecentMenu"></param>
		public IPadRecentMenuViewModel(
			IPadRecentMenu iPadRecentMenu)
			: base(iPadRecentMenu)
		{
            // No property handling of its own; only the base behaviour and a log entry.
            LogUtils.LogInfo();
		}

	    #endregion
	}
}
