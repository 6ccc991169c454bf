using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Vertical Slider Bar Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::VSlider")]
    public class VerticalSliderBarConvertStrategy : BaseConvertStrategy<VerticalSlider>
    {
    }
}
