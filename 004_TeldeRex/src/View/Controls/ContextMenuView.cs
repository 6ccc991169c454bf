/*
 * A Panel-adorned text view with no own members; UIBaseTextView adds the HeaderContainer editing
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
    public class ContextMenuView : UIBaseTextView
    {
        public ContextMenuView()
            : base()
        {
            // Makes the theme style keyed by this class the default template.
            DefaultStyleKey = typeof(ContextMenuView);
        }
    }
}
