/*
 * Information-category view that only sets DefaultStyleKey to its own type to pick up the
 * RatingControlView style.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.INFORMATION)]
    public class RatingControlView : UIBaseView 
    {
        public RatingControlView()
        {
            this.DefaultStyleKey = typeof(RatingControlView);
        }
    }
}
