/*
 * Line-adorned UIBaseView with no behavior beyond choosing, through DefaultStyleKey, the style
 * registered for HorizontalRuleView.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Line)]
    public class HorizontalRuleView : UIBaseView
    {
        public HorizontalRuleView()
        {
            this.DefaultStyleKey = typeof(HorizontalRuleView);
        }
    }
}
