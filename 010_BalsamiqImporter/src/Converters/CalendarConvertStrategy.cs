/*
 * Maps calendar mockup elements to Calendar, using only the base position, size and font data.
 */
using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::Calendar")]
    public class CalendarConvertStrategy : BaseConvertStrategy<TeldeRex.ObjectModel.Calendar>
    {
    }
}
