using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Radio menu with Panel handles; its items are edited as text.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Panel)]
    public class RadioMenuView : UIBaseTextView
    {
        public RadioMenuView()
            : base()
        {
            DefaultStyleKey = typeof(RadioMenuView);
        }
    }
}
