/*
 * A UIBaseTextView with the Image adorner type; its constructor keys the default style to
 * HorizontalTabControlView, and that style supplies the template.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class HorizontalTabControlView : UIBaseTextView
    {
        public HorizontalTabControlView()
        {
            this.DefaultStyleKey = typeof(HorizontalTabControlView);
        }
    }
}
