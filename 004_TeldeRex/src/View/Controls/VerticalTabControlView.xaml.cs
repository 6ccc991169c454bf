/*
 * Text view with no logic beyond selecting the VerticalTabControlView style through
 * DefaultStyleKey.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class VerticalTabControlView : UIBaseTextView 
    {
       

        public VerticalTabControlView()
        {
            this.DefaultStyleKey = typeof(VerticalTabControlView);
        }

       
    }
}
