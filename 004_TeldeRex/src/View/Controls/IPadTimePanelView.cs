using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Tablet status bar with the time, with Panel handles and no text-editing tooltip.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Panel)]
    public class IPadTimePanelView : UIBaseView
    {
        public IPadTimePanelView()
            : base()
        {
            DefaultStyleKey = typeof(IPadTimePanelView);
        }
    }
}
