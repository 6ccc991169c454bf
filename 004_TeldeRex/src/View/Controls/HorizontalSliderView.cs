/*
 * A UIBaseView carrying the Line adorner type; DefaultStyleKey ties it to the style defined for
 * HorizontalSliderView.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Line)]
    public class HorizontalSliderView : UIBaseView
    {
        public HorizontalSliderView()
        {
            this.DefaultStyleKey = typeof(HorizontalSliderView);
        }
    }
}
