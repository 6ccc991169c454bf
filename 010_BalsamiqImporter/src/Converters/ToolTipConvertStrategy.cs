/*
 * Converts tooltip controls, copying their text and translating the tooltipDirection property into
 * a Side value.
 */
using TeldeRex.ObjectModel;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// ToolTip Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::Tooltip")]
    public class ToolTipConvertStrategy : BaseConvertStrategy<ToolTip>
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
            ToolTip toolTip = base.Generate(element) as ToolTip;
            if (toolTip == null)
            {
                return null;
            }

            this.SetText(toolTip);
            this.SetSide(toolTip);
            return toolTip;
        }

        private void SetSide(ToolTip toolTip)
        {
            // A missing property leaves Side as the created ToolTip already had it.
            string side = this.ControlInfo.GetProperty("tooltipDirection");
            if (side == null)
            {
                return;
            }

            // Each compass direction maps to the diagonally opposite side: NW becomes SwDown, NE
            // becomes SeDown, SW becomes NwUp and SE becomes NeUp.
            switch (side)
            {
                case "NW":
                    toolTip.Side = Sides.SwDown;
                    break;

                case "NE":
                    toolTip.Side = Sides.SeDown;
                    break;

                case "SW":
                    toolTip.Side = Sides.NwUp;
                    break;

                case "SE":
                    toolTip.Side = Sides.NeUp;
                    break;

                // Any unrecognised direction string also leaves Side unchanged.
                default:
                    return;
            }
        }
    }
}
