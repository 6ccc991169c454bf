/*
 * View that selects the WizardView style in its constructor. Its overrides region is empty.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.Resources;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class WizardView : UIBaseView
    {
        

        public WizardView()
        {
            this.DefaultStyleKey = typeof(WizardView);
         }

    

        #region overrides

       
        #endregion
    }
}
