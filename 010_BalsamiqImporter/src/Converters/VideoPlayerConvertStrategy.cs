using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Video Player Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::VideoPlayer")]
    public class VideoPlayerConvertStrategy : BaseConvertStrategy<VideoPlayer>
    {
    }
}
