/*
 * Wraps a Window object-model item in UIBaseViewModel and adds no extra behavior.
 */
using TeldeRex.Common;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class WindowViewModel : UIBaseViewModel
    {
        public WindowViewModel(Window window) : base(window)
        {

        }
    }
}
