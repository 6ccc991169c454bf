using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Tablet unlock slider with Panel handles and no text-editing tooltip.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Panel)]
    public class IPadUnlockerView : UIBaseView
    {
        public IPadUnlockerView()
            : base()
        {
            DefaultStyleKey = typeof(IPadUnlockerView);
        }
    }
}
