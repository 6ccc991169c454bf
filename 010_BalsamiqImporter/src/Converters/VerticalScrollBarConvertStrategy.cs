using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Vertical Scroll Bar Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::VerticalScrollBar")]
    public class VerticalScrollBarConvertStrategy : ScrollBarConvertStrategy<VerticalScrollBar>
    {
    }
}
