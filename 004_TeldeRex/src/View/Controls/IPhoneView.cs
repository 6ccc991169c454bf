/*
 * Menu-adorned UIBaseView; setting DefaultStyleKey to its own type selects the style that draws
 * it.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Menu)]
    public class IPhoneView : UIBaseView
    {
        public IPhoneView()
        {
            this.DefaultStyleKey = typeof(IPhoneView);
        }
    }
}
