/*
 * An Image-adorned UIBaseView whose template comes from the default style registered under
 * IconAndTextView's type.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class IconAndTextView : UIBaseView
    {
        public IconAndTextView()
        {
            this.DefaultStyleKey = typeof(IconAndTextView);
        }
    }
}
