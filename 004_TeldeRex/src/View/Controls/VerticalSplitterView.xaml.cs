/*
 * Design-category view whose constructor only makes WPF use the VerticalSplitterView style.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.DESIGN)]
    public class VerticalSplitterView : UIBaseView 
    {
        #region overrides

        public VerticalSplitterView()
        {
            this.DefaultStyleKey = typeof(VerticalSplitterView);
        }

        #endregion
    }
}
