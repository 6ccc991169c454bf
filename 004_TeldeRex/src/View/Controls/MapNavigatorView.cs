/*
 * An Image-adorned UIBaseView whose appearance is wholly defined by the default style keyed to
 * MapNavigatorView.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class MapNavigatorView : UIBaseView
    {
        public MapNavigatorView()
        {
            this.DefaultStyleKey = typeof(MapNavigatorView);
        }
    }
}
