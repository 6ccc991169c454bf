/*
 * A NavigatorConstrained-adorned text view that adds nothing itself and inherits the
 * HeaderContainer editing tooltip.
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
    [AdornerTypeAttribute(ProjectEnums.AdornerType.NavigatorConstrained)]
    public class IPadAdressBarView : UIBaseTextView
    {
        public IPadAdressBarView()
            : base()
        {
            // The default style lookup uses the theme style keyed by this class.
            DefaultStyleKey = typeof(IPadAdressBarView);
        }
    }
}
