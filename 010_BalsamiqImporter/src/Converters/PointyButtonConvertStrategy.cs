/*
 * Converts a PointyButton control. Fixed font size, colors, side and name are set first. Back
 * color, text, font, state, pointing direction and icon are then applied over them from the
 * control properties.
 */
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::PointyButton")]
    public class PointyButtonConvertStrategy : StateControlConvertStrategy<PointyButton>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as PointyButton;
            if (result == null)
            {
                return null;
            }
            result.FontSize = 13;
            result.Color = -16777216;
            result.BackColor = -1;
            result.Side = Sides.Top;
            result.Name = "Button";

            SetBackColor(result);
            SetText(result);
            SetFont(result);
            SetState(result);
            SetPoint(result);
            SetIcon(result);
            return result;
        }

        private void SetPoint(PointyButton button)
        {
            var position = ControlInfo.GetProperty("direction");
            if (position == null)
            {
                return;
            }

            // "right" maps to Top, "center" to Left and "left" to Bottom; any other or missing
            // value keeps the Top side set in Generate.
            switch (position)
            {
                case "right":
                    button.Side = Sides.Top;
                    break;
                case "center":
                    button.Side = Sides.Left;
                    break;
                case "left":
                    button.Side = Sides.Bottom;
                    break;
            }
        }
    }
}
