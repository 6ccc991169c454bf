/*
 * The only view here tagged with the Img adorner type; it has no own members beyond its style key.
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
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Img)]
    public class BlackBerryView : UIBaseView
    {
        public BlackBerryView()
            : base()
        {
            // Makes the theme style keyed by this class its default template.
            DefaultStyleKey = typeof(BlackBerryView);
        }
    }
}
