/*
 * A UIControlTextView with the Line adorner type, rendered through the default style keyed to
 * NumericStepperView's type.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Line)]
    public class NumericStepperView : UIControlTextView
    {
        public NumericStepperView()
        {
            this.DefaultStyleKey = typeof(NumericStepperView);
        }
    }
}
