using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Represents the properties view model of a bar chart.
    /// </summary>
    public class BarChartViewModel : UIBaseViewModel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BarChartViewModel"/> class.
        /// </summary>
        /// <param name="barChart">The bar chart.</param>
        public BarChartViewModel(BarChart barChart)
            : base(barChart)
        {
        }
        #endregion
    }
}
