using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Tablet list with arrows and Panel handles; its items are edited as text.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Panel)]
    public class IPadArrowItemListView : UIBaseTextView
    {
        public IPadArrowItemListView()
            : base()
        {
            DefaultStyleKey = typeof(IPadArrowItemListView);
        }
    }
}
