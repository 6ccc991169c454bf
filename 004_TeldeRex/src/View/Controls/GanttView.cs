/*
 * An Image-adorned UIBaseView; keying DefaultStyleKey to its own type lets its default style
 * provide the visuals.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class GanttView : UIBaseView
    {
        public GanttView()
        {
            this.DefaultStyleKey = typeof(GanttView);
        }
    }
}
