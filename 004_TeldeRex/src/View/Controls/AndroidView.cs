/*
 * A Base-adorned UIBaseView that adds nothing except its own default style key.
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
    public class AndroidView : UIBaseView
    {
        public AndroidView()
            : base()
        {
            // Selects the theme style keyed by this class as its template.
            DefaultStyleKey = typeof(AndroidView);
        }
    }
}
