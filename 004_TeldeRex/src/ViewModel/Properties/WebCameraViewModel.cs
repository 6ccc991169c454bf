/*
 * Wraps a WebCamera object-model item in UIBaseViewModel and adds no extra behavior.
 */
using TeldeRex.Common;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class WebCameraViewModel : UIBaseViewModel
    {
        public WebCameraViewModel(WebCamera webCamera) : base(webCamera)
        {

        }

    }
}
