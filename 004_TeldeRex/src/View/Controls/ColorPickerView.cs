/*
 * A Base-adorned UIBaseView that only chooses its own default style and gets no editing tooltip.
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
    public class ColorPickerView : UIBaseView
    {
        public ColorPickerView()
            : base()
        {
            // The default style lookup uses the theme style keyed by this class.
            DefaultStyleKey = typeof(ColorPickerView);
        }
    }
}
