/*
 * Maps the iPhoneKeyboard control type to an IPhoneKeyBoard element through the base conversion
 * alone.
 */
using TeldeRex.ObjectModel;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::iPhoneKeyboard")]
    public class IphoneKeyBoardConvertStrategy : BaseConvertStrategy<IPhoneKeyBoard>
    {

    }
}
