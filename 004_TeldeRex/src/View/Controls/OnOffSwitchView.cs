/*
 * Menu-adorned UIBaseTextView with no behavior beyond keying its default style, and so its
 * template, to OnOffSwitchView.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Menu)]
    public class OnOffSwitchView : UIBaseTextView
    {
        public OnOffSwitchView()
        {
            this.DefaultStyleKey = typeof(OnOffSwitchView);
        }
    }
}
