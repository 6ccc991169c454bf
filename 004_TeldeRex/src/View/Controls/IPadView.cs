using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Tablet frame with Menu handles and no text-editing tooltip, since it derives from
    /// UIBaseView.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Menu)]
    public class IPadView : UIBaseView
    {
        public IPadView()
            : base()
        {
            DefaultStyleKey = typeof(IPadView);
        }
    }
}
