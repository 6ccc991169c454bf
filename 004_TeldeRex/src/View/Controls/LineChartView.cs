/*
 * Image-adorned UIBaseView with no logic; the style found through DefaultStyleKey, its own type,
 * renders it.
 */
namespace TeldeRex.View.Controls
{
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

    [AdornerType(ProjectEnums.AdornerType.Image)]
    public class LineChartView : UIBaseView
    {
        public LineChartView()
        {
            this.DefaultStyleKey = typeof(LineChartView);
        }
    }
}
