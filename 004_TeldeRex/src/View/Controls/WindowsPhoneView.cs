using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Phone frame with Menu handles and no text-editing tooltip, since it derives from
    /// UIBaseView.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Menu)]
    public class WindowsPhoneView : UIBaseView
    {
        public WindowsPhoneView()
            : base()
        {
            DefaultStyleKey = typeof(WindowsPhoneView);
        }
    }
}
