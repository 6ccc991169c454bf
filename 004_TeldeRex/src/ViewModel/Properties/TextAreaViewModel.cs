/*
 * Wraps a TextArea object-model item in the shared UIBaseViewModel and adds no behavior of its
 * own.
 */
using TeldeRex.Common;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class TextAreaViewModel : UIBaseViewModel
    {
        public TextAreaViewModel(TextArea textArea) : base(textArea)
        {

        }
    }
}
