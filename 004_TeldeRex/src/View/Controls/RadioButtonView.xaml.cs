/*
 * Information-category control text view that sets DefaultStyleKey, so the RadioButtonView style
 * supplies its template.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.INFORMATION)]
    public class RadioButtonView : UIControlTextView
    {
        #region overrides

        public RadioButtonView()
        {
            this.DefaultStyleKey = typeof(RadioButtonView);
        }

        #endregion
    }
}
