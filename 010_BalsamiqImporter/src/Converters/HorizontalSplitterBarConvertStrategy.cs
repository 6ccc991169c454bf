/*
 * Maps the VSplitter control type id to a HorizontalSplitter element using only the base
 * conversion.
 */
using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::VSplitter")]
    public class HorizontalSplitterBarConvertStrategy : BaseConvertStrategy<HorizontalSplitter>
    {
    }
}
