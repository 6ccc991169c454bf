/*
 * Gives HorizontalScrollBarView the Line adorner type and sets DefaultStyleKey to its own type, so
 * its themed style renders it.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Line)]
    public class HorizontalScrollBarView : UIBaseView
    {
        public HorizontalScrollBarView()
        {
            this.DefaultStyleKey = typeof(HorizontalScrollBarView);
        }
    }
}
