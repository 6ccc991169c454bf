/*
 * A Panel-adorned text view that adds nothing of its own; UIBaseTextView puts the editing tooltip
 * on its HeaderContainer grid.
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
    public class AlertBoxView : UIBaseTextView
    {
        public AlertBoxView()
            : base()
        {
            // Selects the theme style keyed by this class as the default template source.
            DefaultStyleKey = typeof(AlertBoxView);
        }
    }
}
