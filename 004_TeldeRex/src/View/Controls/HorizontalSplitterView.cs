/*
 * Line-adorned UIBaseView whose visuals all come from the default style looked up by
 * HorizontalSplitterView's type.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Line)]
    public class HorizontalSplitterView : UIBaseView
    {
        public HorizontalSplitterView()
        {
            this.DefaultStyleKey = typeof(HorizontalSplitterView);
        }
    }
}
