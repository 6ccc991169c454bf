using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Phone pivot panel with Base handles and no text-editing tooltip, since it derives from
    /// UIBaseView.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Base)]
    public class WindowsPhonePivotPanelView : UIBaseView
    {
        public WindowsPhonePivotPanelView()
            : base()
        {
            DefaultStyleKey = typeof(WindowsPhonePivotPanelView);
        }
    }
}
