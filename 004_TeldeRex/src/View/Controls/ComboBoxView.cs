/*
 * A NavigatorConstrained-adorned control view; UIControlTextView maps State flags to visual states
 * and adds the HeaderContainer tooltip.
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
    public class ComboBoxView : UIControlTextView
    {
        public ComboBoxView()
            : base()
        {
            // The default style lookup uses the theme style keyed by this class.
            DefaultStyleKey = typeof(ComboBoxView);
        }
    }
}
