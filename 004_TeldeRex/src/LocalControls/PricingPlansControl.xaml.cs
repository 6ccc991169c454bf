/*
 * Pricing plans view that creates its own PricingPlanViewModel as DataContext, so its XAML
 * bindings resolve against that model.
 */
using System.Windows.Controls;
using TeldeRex.ViewModel.PricePlan;

namespace TeldeRex.LocalControls
{
    public partial class PricingPlansControl : UserControl
    {
        public PricingPlansControl()
        {
            InitializeComponent();
            DataContext = new PricingPlanViewModel();
        }
    }
}
