/*
 * Control-category view whose whole behavior is selecting the PlayBackView style through
 * DefaultStyleKey in its constructor.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.Resources;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.CONTROLS)]
    public class PlayBackView : UIBaseView
    {

        public PlayBackView()
        {
            this.DefaultStyleKey = typeof(PlayBackView);
        }
    }
}
