/*
 * Wraps a Wizard object-model item in UIBaseViewModel and adds no extra behavior.
 */
using TeldeRex.Common;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class WizardViewModel : UIBaseViewModel
    {
        public WizardViewModel(Wizard wizard) : base(wizard)
        {

        }

    }
}
