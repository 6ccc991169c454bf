/*
 * Design-category text view whose constructor selects the VerticalCurlyBraceView style as its
 * default.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.DESIGN)]
    public class VerticalCurlyBraceView : UIBaseTextView
    {

        public VerticalCurlyBraceView()
        {
            this.DefaultStyleKey = typeof(VerticalCurlyBraceView);
        }
    }
}
