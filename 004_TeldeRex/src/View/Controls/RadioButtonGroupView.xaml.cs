/*
 * Control text view with no behavior of its own beyond choosing the RadioButtonGroupView style as
 * its default.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class RadioButtonGroupView : UIControlTextView
    {

        public RadioButtonGroupView()
        {
            this.DefaultStyleKey = typeof(RadioButtonGroupView);
        }

   

        #region overrides

        

        #endregion
    }
}
