/*
 * Text view that sets DefaultStyleKey, so WPF applies the StickyNoteView style. The overrides
 * region is empty.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class StickyNoteView : UIBaseTextView
    {
        public StickyNoteView()
        {
            this.DefaultStyleKey = typeof(StickyNoteView);
        }

        #region overrides

        #endregion
    }
}
