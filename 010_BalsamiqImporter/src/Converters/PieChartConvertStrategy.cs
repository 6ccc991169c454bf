/*
 * Maps the PieChart control type to a PieChart element with no steps beyond the base conversion.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::PieChart")]
    public class PieChartConvertStrategy : BaseConvertStrategy<PieChart>
    {
    }
}
