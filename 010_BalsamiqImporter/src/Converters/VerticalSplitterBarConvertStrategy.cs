using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Vertical Splitter Bar Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::HSplitter")]
    public class VerticalSplitterBarConvertStrategy : BaseConvertStrategy<VerticalSplitter>
    {
    }
}
