/*
 * Information-category view whose constructor only makes WPF look up the style keyed by
 * ProgressBarView.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.INFORMATION)]
    public class ProgressBarView : UIBaseView 
    {
        #region overrides

        public ProgressBarView()
        {
            this.DefaultStyleKey = typeof(ProgressBarView);
        }

  

        #endregion
    }
}
