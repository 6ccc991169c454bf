/*
 * A Base-adorned UIBaseView with no members of its own beyond pointing its default style at
 * itself.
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
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Base)]
    public class AndroidPivotPanelView : UIBaseView
    {
        public AndroidPivotPanelView()
            : base()
        {
            // The default style lookup uses the theme style keyed by this class.
            DefaultStyleKey = typeof(AndroidPivotPanelView);
        }
    }
}
