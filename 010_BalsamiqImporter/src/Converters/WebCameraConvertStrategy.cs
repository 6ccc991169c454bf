using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Web Camera Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::Webcam")]
    public class WebCameraConvertStrategy : BaseConvertStrategy<WebCamera>
    {
    }
}
