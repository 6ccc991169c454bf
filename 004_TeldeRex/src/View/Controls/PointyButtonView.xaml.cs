/*
 * Control text view that sets DefaultStyleKey to its own type, so its appearance comes from the
 * PointyButtonView style.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class PointyButtonView : UIControlTextView 
    {

        public PointyButtonView()
        {
            this.DefaultStyleKey = typeof(PointyButtonView);
        }

        

        #region overrides

       
        #endregion
    }
}
