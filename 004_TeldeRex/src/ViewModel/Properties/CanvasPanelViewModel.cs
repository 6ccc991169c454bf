/*
 * Wraps a canvas panel in the shared base view model and adds no members.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ViewModel.Properties
{
    public class CanvasPanelViewModel : UIBaseViewModel
    {
        public CanvasPanelViewModel(CanvasPanel canvasPanel) : base(canvasPanel) { }
    }
}
