/*
 * Binds UIBaseViewModel to a GroupBox element and adds no behaviour of its own.
 */
using System.Windows;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class GroupBoxViewModel : UIBaseViewModel
	{
        public GroupBoxViewModel(GroupBox groupBox)
            : base(groupBox)
        {
        }
	}
}
