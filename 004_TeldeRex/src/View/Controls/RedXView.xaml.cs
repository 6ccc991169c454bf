/*
 * View whose constructor makes WPF use the style keyed by RedXView. The overrides region is empty.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class RedXView : UIBaseView 
    {
       
        public RedXView()
        {
            this.DefaultStyleKey = typeof(RedXView);
        }

        #region overrides

        #endregion
    }
}
