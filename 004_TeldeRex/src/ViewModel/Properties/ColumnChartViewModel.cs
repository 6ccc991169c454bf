/*
 * Wraps a column chart in the shared base view model and adds no members.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class ColumnChartViewModel : UIBaseViewModel
    {
        public ColumnChartViewModel(ColumnChart columnChart)
            : base(columnChart)
        {
        }
    }
}
