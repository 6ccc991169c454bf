/*
 * Converts an HCurly control into a HorizontalCurlyBrace. Fixed defaults are set first, then text,
 * color, back color, font and direction are applied over them in that order.
 */
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::HCurly")]
    public class HorizontalCurlyBraceConvertStrategy : UIControlConvertStrategy<HorizontalCurlyBrace>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as HorizontalCurlyBrace;
            if (result == null)
            {
                return null;
            }

            // Side and BackColor are written before the Set* calls, so any value those calls
            // assign replaces them; Side stays Top unless direction changes it.
            result.Side = Sides.Top;
            result.BackColor = -16777216;
            SetText(result);
            SetColor(result);
            SetBackColor(result);
            SetFont(result);
            SetDirection(result);

            return result;
        }

        private void SetDirection(HorizontalCurlyBrace hCurly)
        {
            // Only "top" and "bottom" change Side; an absent direction or any other value keeps
            // the Side already set.
            var direction = ControlInfo.GetProperty("direction");
            if (direction == null)
            {
                return;
            }

            switch (direction)
            {
                case "top":
                    hCurly.Side = Sides.Top;
                    break;
                case "bottom":
                    hCurly.Side = Sides.Bottom;
                    break;
            }
        }
    }
}
