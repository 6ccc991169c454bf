/*
 * Binds UIBaseViewModel to a DataGrid element and adds no behaviour of its own.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class DataGridViewModel : UIBaseViewModel
	{
        public DataGridViewModel(DataGrid dataGrid)
            : base(dataGrid)
        {
        }
	}
}
