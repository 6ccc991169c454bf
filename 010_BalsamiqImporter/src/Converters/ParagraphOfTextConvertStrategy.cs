/*
 * Converts a Paragraph control by setting its words, color, font and state, in that order.
 */
using System.Windows.Browser;
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::Paragraph")]
    public class ParagraphOfTextConvertStrategy : StateControlConvertStrategy<ParagraphOfText>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as ParagraphOfText;
            if (result == null)
            {
                return null;
            }

            SetText(result);
            SetColor(result);
            SetFont(result);
            SetState(result);

            return result;
        }

        protected override void SetText(ParagraphOfText control)
        {
            var text = ControlInfo.GetProperty("text");
            if (text != null)
            {
                // After percent-decoding, every "~" and "&" character is removed, so
                // "Hello%20~world&" becomes "Hello world". Missing text leaves Words unchanged.
                control.Words = HttpUtility.UrlDecode(text)
                .Replace("~", string.Empty)
                .Replace("&", string.Empty);
            }
        }
    }
}
