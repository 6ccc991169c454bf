/*
 * Converts VCurly controls into a VerticalCurlyBrace. Default Side and BackColor are set first,
 * then text, colours, font and direction come from the control properties. SetDirection runs last,
 * so a recognised direction property always decides the final Side.
 */
using TeldeRex.ObjectModel;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Vertical Curly Brace Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::VCurly")]
    public class VerticalCurlyBraceConvertStrategy : UIControlConvertStrategy<VerticalCurlyBrace>
    {
        /// <summary>
        /// Generates the specified element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>
        /// CEBaseControl.
        /// </returns>
        public override TeldeRex.ObjectModel.Base.BaseElement Generate(XElement element)
        {
            VerticalCurlyBrace verticalCurlyBrace = base.Generate(element) as VerticalCurlyBrace;
            if (verticalCurlyBrace == null)
            {
                return null;
            }

            // East and the fixed BackColor are only defaults; SetBackColor and SetDirection run
            // afterwards and may replace them.
            verticalCurlyBrace.Side = Sides.East;
            verticalCurlyBrace.BackColor = -16777216;
            this.SetText(verticalCurlyBrace);
            this.SetColor(verticalCurlyBrace);
            this.SetBackColor(verticalCurlyBrace);
            this.SetFont(verticalCurlyBrace);
            this.SetDirection(verticalCurlyBrace);
            return verticalCurlyBrace;
        }

        private void SetDirection(VerticalCurlyBrace vCurly)
        {
            string direction = this.ControlInfo.GetProperty("direction");
            if (direction == null)
            {
                return;
            }

            // Direction is mirrored: "right" gives West and "left" gives East. Any other value
            // keeps the current Side.
            switch (direction)
            {
                case "right":
                    vCurly.Side = Sides.West;
                    break;

                case "left":
                    vCurly.Side = Sides.East;
                    break;
            }
        }
    }
}
