/*
 * Wraps a MetroListBox: the constructor logs, passes it to the base class and keeps it in a public
 * field.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Metro;
using TeldeRex.Logger;

namespace TeldeRex.ViewModel.Properties
{
    public class MetroListBoxViewModel : UIBaseViewModel
    {
        public MetroListBox coverFlowImages;

        public MetroListBoxViewModel(
            MetroListBox coverFlowImages)
            : base(coverFlowImages)
        {
            LogUtils.LogInfo();
            this.coverFlowImages = coverFlowImages;          
        }

    }
}
