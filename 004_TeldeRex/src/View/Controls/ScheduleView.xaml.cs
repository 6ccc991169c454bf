/*
 * Plain view with no code beyond selecting the ScheduleView style through DefaultStyleKey.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class ScheduleView : UIBaseView 
    {

        public ScheduleView()
        {
            this.DefaultStyleKey = typeof(ScheduleView);
        }

    }
}
