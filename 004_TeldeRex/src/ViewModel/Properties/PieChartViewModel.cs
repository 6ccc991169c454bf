/*
 * Binds UIBaseViewModel to a PieChart element and adds no behaviour of its own.
 */
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Common;

namespace TeldeRex.ViewModel.Properties
{
	public class PieChartViewModel : UIBaseViewModel
	{
		public PieChartViewModel(PieChart pieChart) : base(pieChart)
		{
		}
	}
}
