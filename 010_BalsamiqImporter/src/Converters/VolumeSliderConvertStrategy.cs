using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Volume Slider Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::VolumeSlider")]
    public class VolumeSliderConvertStrategy : BaseConvertStrategy<VolumeSlider>
    {
    }
}
