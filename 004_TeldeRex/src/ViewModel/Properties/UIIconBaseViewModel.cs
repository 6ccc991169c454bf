/*
 * Abstract base for view models of icon-based elements; it keeps the IconBaseElement in the public
 * field button.
 */
using System.Windows;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public abstract class UIIconBaseViewModel : UIBaseViewModel
	{
        public IconBaseElement button;

        public UIIconBaseViewModel(IconBaseElement control) : base(control)
        {
            button = control;
        }
    }
}
