/*
 * Converts a MultilineButton control, splitting its decoded text into a first line and a second
 * line.
 */
using System;
using System.Windows.Browser;
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::MultilineButton")]
    public class MultiLineButtonConvertStrategy : BaseConvertStrategy<MultiLineButton>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as MultiLineButton;
            if (result == null)
            {
                return null;
            }
            SetText(result);
            return result;
        }

        protected override void SetText(MultiLineButton control)
        {
            var text = ControlInfo.GetProperty("text");
            if (text != null)
            {
                var decodeString = HttpUtility.UrlDecode(text);
                // Splitting on both CR and LF with empty entries removed treats "\r\n" as one
                // break and skips blank lines. For example, "Save%0D%0A%0AFile%0AMore" gives Save
                // and File, and More is not used.
                var lines = decodeString.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length > 0)
                {
                    control.ContentString = lines[0];
                }
                if (lines.Length > 1)
                {
                    control.SecondLine = lines[1];
                }
            }
        }
    }
}
