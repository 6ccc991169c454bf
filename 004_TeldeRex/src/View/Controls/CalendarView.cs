/*
 * A Base-adorned UIBaseView with nothing of its own except choosing its default style.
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
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Base)]
    public class CalendarView : UIBaseView
    {
        public CalendarView()
            : base()
        {
            // Selects the theme style keyed by this class as default.
            DefaultStyleKey = typeof(CalendarView);
        }
    }
}
