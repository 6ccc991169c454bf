/*
 * Text view whose constructor sets DefaultStyleKey, so WPF applies the WindowView style.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class WindowView : UIBaseTextView 
    {
        public WindowView()
        {
            this.DefaultStyleKey = typeof(WindowView);
        }

    }
}
