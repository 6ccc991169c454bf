/*
 * Maps column chart mockup elements to ColumnChart, using only the base position, size and font
 * data.
 */
using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::ColumnChart")]
    public class ColumnChartConvertStrategy : BaseConvertStrategy<ColumnChart>
    {
    }
}
