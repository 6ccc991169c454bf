/*
 * Converts an iPhonePicker control into an IPhonePicker element, applying the inherited text
 * setter after the base conversion.
 */
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::iPhonePicker")]
    public class IphonePickerConvertStrategy : BaseConvertStrategy<IPhonePicker>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as IPhonePicker;
            if (result == null)
            {
                return null;
            }

            SetText(result);

            return result;
        }
    }
}
