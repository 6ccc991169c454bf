/*
 * Wraps a VerticalSlider and resets its Width to NaN when the model reports a change named
 * "IsedHorizontal".
 */
using TeldeRex.Common;
using TeldeRex.ObjectModel;
using System.ComponentModel;

namespace TeldeRex.ViewModel.Properties
{
    public class VerticalSliderViewModel : UIBaseViewModel
    {
        private readonly VerticalSlider _verticalSlider;

        public VerticalSliderViewModel(VerticalSlider verticalSlider)
            : base(verticalSlider)
        {
            _verticalSlider = verticalSlider;
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name is compared exactly, so a change raised under any other name,
            // Height included, leaves Width alone.
            if (e.PropertyName == "IsedHorizontal")
            {
                _verticalSlider.Width = double.NaN;
            }
        }
    }
}
