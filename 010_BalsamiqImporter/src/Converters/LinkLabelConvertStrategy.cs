/*
 * Converts a Link control into an underlined LinkLabel, then applies its text, font, color and
 * state in that order.
 */
using System.Windows.Browser;
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::Link")]
    public class LinkLabelConvertStrategy : StateControlConvertStrategy<LinkLabel>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as LinkLabel;
            if (result == null)
            {
                return null;
            }

            result.FontStyle = FontStyles.Underline;

            SetText(result);
            SetFont(result);
            SetColor(result);
            SetState(result);

            return result;
        }

        /// <summary>
        /// This override puts the percent-decoded "text" into Content; a missing property leaves
        /// Content as generated.
        /// </summary>
        protected override void SetText(LinkLabel control)
        {
            var text = ControlInfo.GetProperty("text");
            if (text == null)
            {
                return;
            }
            control.Content = HttpUtility.UrlDecode(text);
        }
    }
}
