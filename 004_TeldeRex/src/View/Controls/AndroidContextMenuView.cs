/*
 * A Base-adorned text view with no own members; it inherits the HeaderContainer editing tooltip
 * from UIBaseTextView.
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
    public class AndroidContextMenuView : UIBaseTextView
    {
        public AndroidContextMenuView()
            : base()
        {
            // The default style lookup uses the theme style keyed by this class.
            DefaultStyleKey = typeof(AndroidContextMenuView);
        }
    }
}
