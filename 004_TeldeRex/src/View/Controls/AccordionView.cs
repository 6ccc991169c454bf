/*
 * A Panel-adorned view with no members of its own; UIBaseTextView adds the editing tooltip to its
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
    public class AccordionView : UIBaseTextView
    {
        public AccordionView()
            : base()
        {
            // The default style lookup now uses the theme style keyed by this class.
            DefaultStyleKey = typeof(AccordionView);
        }
    }
}
