/*
 * Line-adorned UIBaseTextView; setting DefaultStyleKey to its own type lets the MenuBarView style
 * supply its template.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Line)]
    public class MenuBarView : UIBaseTextView
    {
        public MenuBarView()
        {
            this.DefaultStyleKey = typeof(MenuBarView);
        }
    }
}
