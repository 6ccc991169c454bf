/*
 * Information-category view that only selects the VolumeSliderView style as its default.
 */
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.INFORMATION)]
    public class VolumeSliderView : UIBaseView 
    {
        #region overrides

        public VolumeSliderView()
        {
            this.DefaultStyleKey = typeof(VolumeSliderView);
        }

        #endregion
    }
}
