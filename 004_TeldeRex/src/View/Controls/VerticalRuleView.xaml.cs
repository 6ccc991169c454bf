/*
 * Design-category view that only sets DefaultStyleKey to pick up the VerticalRuleView style.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.DESIGN)]
    public class VerticalRuleView : UIBaseView 
    {
        public VerticalRuleView()
        {
            this.DefaultStyleKey = typeof(VerticalRuleView);
        }
    }
}
