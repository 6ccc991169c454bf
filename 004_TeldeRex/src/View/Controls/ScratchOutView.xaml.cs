/*
 * Plain view that sets DefaultStyleKey to its own type, so the ScratchOutView style defines how it
 * looks.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class ScratchOutView : UIBaseView 
    {
        public ScratchOutView()
        {
            this.DefaultStyleKey = typeof(ScratchOutView);
        }
    }
}
