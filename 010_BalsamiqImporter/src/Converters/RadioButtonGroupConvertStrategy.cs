/*
 * Converts a RadioButtonGroup control, setting a default font size and colors before applying
 * color, text and font.
 */
using System.Windows.Browser;
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::RadioButtonGroup")]
    public class RadioButtonGroupConvertStrategy : UIControlConvertStrategy<RadioButtonGroup>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as RadioButtonGroup;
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
            return result;
        }

        protected override void SetText(RadioButtonGroup control)
        {
            var text = ControlInfo.GetProperty("text");
            if (text != null)
            {
                var decodeString = HttpUtility.UrlDecode(text);
                // Every LF in the decoded text becomes CR, so "One%0ATwo" becomes "One\rTwo" and a
                // CRLF pair becomes two CRs. Missing text leaves Value unchanged.
                control.Value = decodeString.Replace('\n', '\r');
            }
        }
    }
}
