/*
 * Wraps a VolumeSlider and resets its Height to NaN when the model reports a change named
 * "IsedHorizontal".
 */
using TeldeRex.Common;
using TeldeRex.ObjectModel;
using System.ComponentModel;

namespace TeldeRex.ViewModel.Properties
{
    public class VolumeSliderViewModel : UIBaseViewModel
    {
        private readonly VolumeSlider _volumeSlider;

        public VolumeSliderViewModel(VolumeSlider item)
            : base(item)
        {
            _volumeSlider = item;
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Unlike the vertical slider, this resets Height rather than Width.
            if(e.PropertyName == "IsedHorizontal")
            {
                _volumeSlider.Height = double.NaN;
            }
        }
    }
}
