/*
 * A plain Image-adorned UIBaseView; its DefaultStyleKey points at its own type to pick its style.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class ImageView : UIBaseView
    {
        public ImageView()
        {
            this.DefaultStyleKey = typeof(ImageView);
        }
    }
}
