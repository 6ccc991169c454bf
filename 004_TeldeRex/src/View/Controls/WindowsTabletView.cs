/*
 * A Panel-adorned UIBaseView with no own members beyond its default style key.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Panel)]
    public class WindowsTabletView : UIBaseView
    {
        public WindowsTabletView()
            : base()
        {
            // Makes the theme style keyed by this class its default template.
            DefaultStyleKey = typeof(WindowsTabletView);
        }
    }
}
