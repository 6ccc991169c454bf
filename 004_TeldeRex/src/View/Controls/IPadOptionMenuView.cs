using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Tablet option menu with Panel handles; its items are edited as text.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Panel)]
    public class IPadOptionMenuView : UIBaseTextView
    {
        public IPadOptionMenuView()
            : base()
        {
            DefaultStyleKey = typeof(IPadOptionMenuView);
        }
    }
}
