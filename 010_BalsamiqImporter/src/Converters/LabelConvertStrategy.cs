/*
 * Converts a Label control by running the inherited text, font, color and state setters, in that
 * order, on the element built by the state-control base.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::Label")]
    public class LabelConvertStrategy : StateControlConvertStrategy<Label>
    {
        public override BaseElement Generate(System.Xml.Linq.XElement element)
        {
            var result = base.Generate(element) as Label;
            if (result == null)
            {
                return null;
            }

            SetText(result);
            SetFont(result);
            SetColor(result);
            SetState(result);
            return result;
        }

    }
}
