/*
 * Declares no members, so all its conversion behavior comes from StateToDisabledConverter.
 */
namespace TeldeRex.Converters
{
    public class StateToDisabledUnCheckedConverter : StateToDisabledConverter
    {
    }
}
