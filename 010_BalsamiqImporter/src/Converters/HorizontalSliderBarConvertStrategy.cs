/*
 * Maps the HSlider control type to a HorizontalSlider element using only the base conversion.
 */
using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::HSlider")]
    public class HorizontalSliderBarConvertStrategy : BaseConvertStrategy<HorizontalSlider>
    {
    }
}
