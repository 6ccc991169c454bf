/*
 * Converts a NumericStepper control: its "text" property is read as a number, then back color and
 * font are applied.
 */
using System.Windows.Browser;
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::NumericStepper")]
    public class NumericStepperConvertStrategy : UIControlConvertStrategy<NumericStepper>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as NumericStepper;
            if (result == null)
            {
                return null;
            }
            SetText(result);
            SetBackColor(result);
            SetFont(result);
            return result;
        }

        /// <summary>
        /// This override reads "text" as an integer into Value; text that is missing or not an
        /// integer leaves Value as generated.
        /// </summary>
        protected override void SetText(NumericStepper control)
        {
            int value;
            if (ControlInfo.TryGetProperty("text", out value))
            {
                control.Value = value;
            }
        }

    }
}
