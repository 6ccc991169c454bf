/*
 * A NavigatorConstrained-adorned control view whose base applies the State flags as visual states
 * and sets the HeaderContainer editing tooltip.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    [AdornerTypeAttribute(ProjectEnums.AdornerType.NavigatorConstrained)]
    public class CheckBoxView : UIControlTextView
    {
        public CheckBoxView()
            : base()
        {
            // The default style lookup uses the theme style keyed by this class, which supplies
            // the visual states.
            DefaultStyleKey = typeof(CheckBoxView);
        }
    }
}
