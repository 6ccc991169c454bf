using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Represents the properties view model of an arrow.
    /// </summary>
    public class ArrowViewModel : UIBaseViewModel
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ArrowViewModel"/> class.
        /// </summary>
        /// <param name="arrow">The arrow.</param>
        public ArrowViewModel(Arrow arrow)
            : base(arrow)
        {
        }

        #endregion
    }
}
