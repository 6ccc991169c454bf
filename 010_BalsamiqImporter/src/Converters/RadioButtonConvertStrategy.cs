/*
 * Converts a RadioButton control. Fixed font size and colors are set first, so the color, text,
 * font, state and icon setters that follow run over them.
 */
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::RadioButton")]
    public class RadioButtonConvertStrategy : StateControlConvertStrategy<RadioButton>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as RadioButton;
            if (result == null)
            {
                return null;
            }
            result.FontSize = 13;
            result.Color = -16777216;
            result.BackColor = -1;

            SetColor(result);
            SetText(result);
            SetFont(result);
            SetState(result);
            SetIcon(result);

            return result;
        }
    }
}
