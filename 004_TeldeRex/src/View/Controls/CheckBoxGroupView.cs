/*
 * A Panel-adorned control view; UIControlTextView turns the bound State flags into visual states
 * and adds the HeaderContainer editing tooltip.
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
    public class CheckBoxGroupView : UIControlTextView
    {
        public CheckBoxGroupView()
            : base()
        {
            // Selects the theme style keyed by this class as its template.
            DefaultStyleKey = typeof(CheckBoxGroupView);
        }
    }
}
