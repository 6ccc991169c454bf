/*
 * A UIBaseTextView with the Menu adorner type, rendered by the default style keyed to
 * IPhonePickerView.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Menu)]
    public class IPhonePickerView : UIBaseTextView
    {
        public IPhonePickerView()
        {
            this.DefaultStyleKey = typeof(IPhonePickerView);
        }
    }
}
