/*
 * A UIBaseTextView marked with the Line adorner type, whose template comes from the default style
 * for LinkBarView.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Line)]
    public class LinkBarView : UIBaseTextView
    {
        public LinkBarView()
        {
            this.DefaultStyleKey = typeof(LinkBarView);
        }
    }
}
