/*
 * Binds UIBaseViewModel to a HelpButton element and adds no behaviour of its own.
 */
using System.Windows;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class HelpButtonViewModel : UIBaseViewModel
	{
		public HelpButtonViewModel(HelpButton helpButton) : base(helpButton)
		{
		}
	}
}
