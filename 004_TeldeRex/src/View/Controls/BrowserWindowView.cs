/*
 * A Panel-adorned text view that adds nothing itself and inherits the HeaderContainer editing
 * tooltip.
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
    public class BrowserWindowView : UIBaseTextView
    {
        public BrowserWindowView()
            : base()
        {
            // Selects the theme style keyed by this class as the default template source.
            DefaultStyleKey = typeof(BrowserWindowView);
        }
    }
}
