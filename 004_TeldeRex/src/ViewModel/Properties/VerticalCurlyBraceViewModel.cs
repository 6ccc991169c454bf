/*
 * Wraps a VerticalCurlyBrace object-model item in UIBaseViewModel and adds no extra behavior.
 */
using TeldeRex.Common;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class VerticalCurlyBraceViewModel : UIBaseViewModel
    {
        public VerticalCurlyBraceViewModel(VerticalCurlyBrace verticalCurlyBrace)
            : base(verticalCurlyBrace)
        {

        }
    }
}
