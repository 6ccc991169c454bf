using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Represents the properties view model of a browser window.
    /// </summary>
    public class BrowserWindowViewModel : UIBaseViewModel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowserWindowViewModel"/> class.
        /// </summary>
        /// <param name="window">The window.</param>
        public BrowserWindowViewModel(BrowserWindow window)
            : base(window)
        {
        }
        #endregion
    }
}
