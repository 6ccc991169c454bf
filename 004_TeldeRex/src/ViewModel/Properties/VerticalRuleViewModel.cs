/*
 * Wraps a VerticalRule, and whenever the model reports a Height change, sets the rule's Width to
 * NaN.
 */
using TeldeRex.Common;
using TeldeRex.ObjectModel;
using System.ComponentModel;

namespace TeldeRex.ViewModel.Properties
{
    public class VerticalRuleViewModel : UIBaseViewModel
    {
        private readonly VerticalRule _verticalRule;

        public VerticalRuleViewModel(VerticalRule verticalRule)
            : base(verticalRule)
        {
            _verticalRule = verticalRule;
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Height")
            {
                // Width is reset on every Height change, whatever the new Height is.
                _verticalRule.Width = double.NaN;
            }
        }
    }
}
