/*
 * A NavigatorConstrained-adorned text view with no own members; UIBaseTextView adds the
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
    public class BreadcrumbsView : UIBaseTextView
    {
        public BreadcrumbsView()
            : base()
        {
            // The default style lookup uses the theme style keyed by this class.
            DefaultStyleKey = typeof(BreadcrumbsView);
        }
    }
}
