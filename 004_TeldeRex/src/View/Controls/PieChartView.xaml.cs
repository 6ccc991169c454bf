/*
 * View whose constructor only points DefaultStyleKey at its own type, so it takes the PieChartView
 * style.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class PieChartView : UIBaseView
    {

        public PieChartView()
        {
            this.DefaultStyleKey = typeof(PieChartView);
        }
    }
}
