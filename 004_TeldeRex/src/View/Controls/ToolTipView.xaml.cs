/*
 * Control-category text view that picks the ToolTipView style through DefaultStyleKey. The
 * overrides region is empty.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.CONTROLS)]
    public class ToolTipView : UIBaseTextView 
    {
        public ToolTipView()
        {
            this.DefaultStyleKey = typeof(ToolTipView);
        }

        #region overrides
       

        #endregion
    }
}
