/*
 * Converts a ScratchOut control through the color base and then applies its color setter.
 */
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::ScratchOut")]
    public class ScratchOutConvertStrategy : ColorConvertStrategy<ScratchOut>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as ScratchOut;
            if (result == null)
            {
                return null;
            }

            SetColor(result);
            return result;
        }
    }
}
