using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Vertical numeric stepper, edited with the Line adorner type like its horizontal sibling.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Line)]
    public class VerticalNumericStepperView : UIControlTextView
    {
        public VerticalNumericStepperView()
            : base()
        {
            DefaultStyleKey = typeof(VerticalNumericStepperView);
        }
    }
}
