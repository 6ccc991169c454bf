/*
 * A Panel-adorned UIBaseView with no members of its own and no HeaderContainer editing tooltip.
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
    public class CanvasPanelView : UIBaseView
    {
        public CanvasPanelView()
            : base()
        {
            // Makes the theme style keyed by this class the default template source.
            DefaultStyleKey = typeof(CanvasPanelView);
        }
    }
}
