/*
 * Design-category view that sets DefaultStyleKey to its own type. No overrides are defined in its
 * region.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.DESIGN)]
    public class VerticalSliderView : UIBaseView 
    {

        public VerticalSliderView()
        {
            this.DefaultStyleKey = typeof(VerticalSliderView);
        }

    

        #region overrides

        #endregion
    }
}
