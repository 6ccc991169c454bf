/*
 * Maps the Icon control type to an Icon element through the icon base, adding no steps of its own.
 */
using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::Icon")]
    public class IconConvertStrategy : IconControlBaseConvertStrategy<Icon>
    {
       
    }
}
