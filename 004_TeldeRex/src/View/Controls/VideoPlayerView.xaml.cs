/*
 * Plain view whose constructor only points DefaultStyleKey at VideoPlayerView to get its style.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class VideoPlayerView : UIBaseView 
    {
        public VideoPlayerView()
        {
            this.DefaultStyleKey = typeof(VideoPlayerView);
        }
    }
}
