/*
 * Converts a ProgressBar control, hiding its point and taking its value from the "scrollBarValue"
 * property.
 */
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::ProgressBar")]
    public class ProgressBarConvertStrategy : BaseConvertStrategy<ProgressBar>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as ProgressBar;
            if (result == null)
            {
                return null;
            }
            result.PointVisibility = false;
            SetState(result);
            return result;
        }

        private void SetState(ProgressBar progressBar)
        {
            int value;
            // The integer is stored as is, without the division by 100 that the scroll bar
            // strategy applies; a missing or non-integer value leaves Value unchanged.
            if (ControlInfo.TryGetProperty("scrollBarValue", out value))
            {
                progressBar.Value = value;
            }
        }
    }
}
