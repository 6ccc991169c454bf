/*
 * A Panel-adorned text view with no own members; the HeaderContainer editing tooltip comes from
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
    public class ArrowView : UIBaseTextView
    {
        public ArrowView()
            : base()
        {
            // Uses the theme style keyed by this class as default.
            DefaultStyleKey = typeof(ArrowView);
        }
    }
}
