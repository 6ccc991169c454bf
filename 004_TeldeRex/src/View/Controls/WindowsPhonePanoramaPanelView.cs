using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Phone panorama panel with Base handles; its title is edited as text.
    /// </summary>
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Base)]
    public class WindowsPhonePanoramaPanelView : UIBaseTextView
    {
        public WindowsPhonePanoramaPanelView()
            : base()
        {
            DefaultStyleKey = typeof(WindowsPhonePanoramaPanelView);
        }
    }
}
