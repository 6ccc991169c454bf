using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Street Map Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::Map")]
    public class StreetMapConvertStrategy : BaseConvertStrategy<StreetMap>
    {
    }
}
