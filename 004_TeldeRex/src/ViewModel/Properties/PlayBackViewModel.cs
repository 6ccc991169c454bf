/*
 * Property view model for playback, adding nothing to UIBaseViewModel.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class PlayBackViewModel : UIBaseViewModel
    {
        public PlayBackViewModel(PlayBack playBack)
            : base(playBack)
        {
        }
    }
}
