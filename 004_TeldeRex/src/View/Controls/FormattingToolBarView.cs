/*
 * A UIBaseView with the Menu adorner type whose DefaultStyleKey, its own type, picks the style
 * that supplies its template.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Menu)]
    public class FormattingToolBarView : UIBaseView
    {
        public FormattingToolBarView()
        {
            this.DefaultStyleKey = typeof(FormattingToolBarView);
        }
    }
}
