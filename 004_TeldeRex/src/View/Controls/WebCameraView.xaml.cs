/*
 * Plain view whose only code picks the WebCameraView style through DefaultStyleKey.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class WebCameraView : UIBaseView 
    {
        public WebCameraView()
        {
            this.DefaultStyleKey = typeof(WebCameraView);
        }
    }
}
