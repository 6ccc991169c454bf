/*
 * Maps the ModalScreen control type to a ModalScreen element using only the base conversion.
 */
using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::ModalScreen")]
    public class ModalScreenConvertStrategy : BaseConvertStrategy<ModalScreen>
    {
    }
}
