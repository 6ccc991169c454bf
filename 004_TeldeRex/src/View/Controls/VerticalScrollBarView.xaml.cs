/*
 * Design-category view whose only behavior is choosing the VerticalScrollBarView style. Its
 * overrides region is empty.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.Resources;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.DESIGN)]
    public class VerticalScrollBarView : UIBaseView 
    {
      
        public VerticalScrollBarView()
        {
            this.DefaultStyleKey = typeof(VerticalScrollBarView);
        }

        #region overrides
       
        #endregion
    }
}
