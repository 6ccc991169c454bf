/*
 * Wraps a ToolTip object-model item in UIBaseViewModel and adds no extra behavior.
 */
using TeldeRex.Common;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class ToolTipViewModel : UIBaseViewModel
    {
        public ToolTipViewModel(ToolTip toolTip)
            : base(toolTip)
        {

        }
    }
}
