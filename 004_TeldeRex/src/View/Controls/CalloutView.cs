/*
 * A Panel-adorned text view with no own members; the editing tooltip on HeaderContainer comes from
 * UIBaseTextView.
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
    public class CalloutView : UIBaseTextView
    {
        public CalloutView()
            : base()
        {
            // The default style lookup uses the theme style keyed by this class.
            DefaultStyleKey = typeof(CalloutView);
        }
    }
}
