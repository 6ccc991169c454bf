/*
 * Menu-adorned UIBaseView whose only behavior is setting DefaultStyleKey, so the
 * IPhoneKeyBoardView style gives its appearance.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Menu)]
    public class IPhoneKeyBoardView : UIBaseView
    {
        public IPhoneKeyBoardView()
        {
            this.DefaultStyleKey = typeof(IPhoneKeyBoardView);
        }
    }
}
