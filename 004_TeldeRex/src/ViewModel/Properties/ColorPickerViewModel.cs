/*
 * Wraps a colour picker in the shared base view model and adds no members.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class ColorPickerViewModel : UIBaseViewModel
    {
        public ColorPickerViewModel(ColorPicker colorPicker)
            : base(colorPicker)
        {
        }
    }
}
