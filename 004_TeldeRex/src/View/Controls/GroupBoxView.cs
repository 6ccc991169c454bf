/*
 * A text-capable UIBaseTextView with the Image adorner type, drawn by the default style registered
 * for GroupBoxView.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class GroupBoxView : UIBaseTextView
    {
        public GroupBoxView()
        {
            this.DefaultStyleKey = typeof(GroupBoxView);
        }
    }
}
