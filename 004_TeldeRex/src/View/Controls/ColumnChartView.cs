/*
 * A Panel-adorned UIBaseView with nothing of its own except the style key below.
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
    public class ColumnChartView : UIBaseView
    {
        public ColumnChartView()
            : base()
        {
            // Selects the theme style keyed by this class as default.
            DefaultStyleKey = typeof(ColumnChartView);
        }
    }
}
