/*
 * Wraps a VerticalSplitter and resets its Width to NaN whenever the model reports a Height change.
 */
using System.ComponentModel;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class VerticalSplitterViewModel : UIBaseViewModel
    {
        private VerticalSplitter _VerticalSplitter;

        public VerticalSplitterViewModel(VerticalSplitter verticalSplitter) : base(verticalSplitter)
        {
            _VerticalSplitter = verticalSplitter;
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The reset happens on every Height change, whatever the new Height is.
            if (e.PropertyName == "Height")
            {
                _VerticalSplitter.Width = double.NaN;
            }
        }
    }
}
