/*
 * A Panel-adorned text view with no own members; UIBaseTextView puts the editing tooltip on its
 * HeaderContainer grid.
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
    public class MetroAppToolBarView : UIBaseTextView
    {
        public MetroAppToolBarView()
            : base()
        {
            // The default style lookup uses the theme style keyed by this class.
            DefaultStyleKey = typeof(MetroAppToolBarView);
        }
    }
}
