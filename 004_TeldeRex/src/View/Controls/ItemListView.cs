using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Item list with Panel handles; its items are edited as text.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Panel)]
    public class ItemListView : UIBaseTextView
    {
        public ItemListView()
            : base()
        {
            DefaultStyleKey = typeof(ItemListView);
        }
    }
}
