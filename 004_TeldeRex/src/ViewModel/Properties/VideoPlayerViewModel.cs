/*
 * Wraps a VideoPlayer object-model item in UIBaseViewModel and adds no extra behavior.
 */
using TeldeRex.Common;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class VideoPlayerViewModel : UIBaseViewModel
    {
        public VideoPlayerViewModel(VideoPlayer videoPlayer) : base(videoPlayer)
        {

        }

    }
}
