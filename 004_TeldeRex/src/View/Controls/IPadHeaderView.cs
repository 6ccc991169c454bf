using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Tablet header with Panel handles; its title is edited as text.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Panel)]
    public class IPadHeaderView : UIBaseTextView
    {
        public IPadHeaderView()
            : base()
        {
            DefaultStyleKey = typeof(IPadHeaderView);
        }
    }
}
