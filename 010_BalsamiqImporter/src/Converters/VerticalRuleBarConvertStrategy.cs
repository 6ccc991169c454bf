using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Vertical Rule Bar Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::VRule")]
    public class VerticalRuleBarConvertStrategy : BaseConvertStrategy<VerticalRule>
    {
    }
}
