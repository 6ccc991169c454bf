/*
 * Binds UIBaseViewModel to a LineChart element and adds no behaviour of its own.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class LineChartViewModel : UIBaseViewModel
    {
        public LineChartViewModel(LineChart lineChart)
            : base(lineChart)
        {
        }
    }
}
