/*
 * A Panel-adorned control view; its base maps the bound State flags onto visual states and adds
 * the HeaderContainer tooltip.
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
    public class ButtonView : UIControlTextView
    {
        public ButtonView()
            : base()
        {
            // Makes the theme style keyed by this class its template.
            DefaultStyleKey = typeof(ButtonView);
        }
    }
}
