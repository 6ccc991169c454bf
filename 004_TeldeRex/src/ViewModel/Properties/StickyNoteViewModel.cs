/*
 * Property view model for a sticky note, adding nothing to its UIBaseViewModel base.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class StickyNoteViewModel : UIBaseViewModel
    {
        public StickyNoteViewModel(StickyNote stickyNote)
            : base(stickyNote)
        {
          
        }
    }
}
