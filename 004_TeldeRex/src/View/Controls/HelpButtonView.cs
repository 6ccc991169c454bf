/*
 * Menu-adorned UIBaseView whose only code sets DefaultStyleKey, so the style keyed by
 * HelpButtonView supplies its template.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Menu)]
    public class HelpButtonView : UIBaseView
    {
        public HelpButtonView()
        {
            this.DefaultStyleKey = typeof(HelpButtonView);
        }
    }
}
