/*
 * Converts an Image control. After the base conversion it applies the border style, then stores
 * the URL-decoded "src" property as the element's Images value.
 */
using System.Windows.Browser;
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::Image")]
    public class ImageConvertStrategy : BaseConvertStrategy<Image>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as Image;
            if (result == null)
            {
                return null;
            }
            SetBorder(result);
            SetImage(result);
            return result;
        }

        private void SetBorder(Image image)
        {
            var borderStyle = ControlInfo.GetProperty("borderStyle");
            if (borderStyle == null)
            {
                return;
            }

            // Only "square" gives a border; "none" and any unrecognised style both clear it, and a
            // missing borderStyle leaves Border as generated.
            switch (borderStyle)
            {
                case "square":
                    image.Border = true;
                    break;
                case "none":
                    image.Border = false;
                    break;
                default:
                    image.Border = false;
                    break;
            }
        }

        private void SetImage(Image image)
        {
            var text = ControlInfo.GetProperty("src");
            if (text == null)
            {
                return;
            }

            // src is stored percent-decoded, so "my%20pic.png" becomes "my pic.png"; without src,
            // Images is left unchanged.
            var decodeString = HttpUtility.UrlDecode(text);
            image.Images = decodeString;
        }
    }
}
