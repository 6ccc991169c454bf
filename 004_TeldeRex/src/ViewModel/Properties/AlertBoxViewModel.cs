using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Represents the properties view model of an alert box.
    /// </summary>
    public class AlertBoxViewModel : UIBaseViewModel
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AlertBoxViewModel"/> class.
        /// </summary>
        /// <param name="alertBox">The alert box.</param>
        public AlertBoxViewModel(AlertBox alertBox)
            : base(alertBox)
        {
        }
        #endregion
    }
}
