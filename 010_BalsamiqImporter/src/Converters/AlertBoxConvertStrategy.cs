/*
 * Converts an alert mockup element into an AlertBox. The base step builds the control, and the
 * overridden SetText packs the three-line text into one AlertString.
 */
using TeldeRex.ObjectModel;
using System.Windows.Browser;
using System.Xml.Linq;
using System.Linq;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::Alert")]
    public class AlertBoxConvertStrategy : BaseConvertStrategy<AlertBox>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var alertBox = base.Generate(element) as AlertBox;

            if (alertBox == null)
            {
                return null;
            }

            SetText(alertBox);

            return alertBox;
        }

        /// <summary>
        /// Unlike the base version, this override leaves Name alone and writes only AlertString.
        /// </summary>
        protected override void SetText(AlertBox control)
        {
            string text = ControlInfo.GetProperty("text");
            if (text != null)
            {
                string decodeText = HttpUtility.UrlDecode(text);
                var split = decodeText.Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);

                // Exactly three non-empty lines are needed; any other count leaves AlertString
                // unchanged.
                if (split.Length == 3)
                {
                    var buttons = split[2].Split(new[] {','}, System.StringSplitOptions.RemoveEmptyEntries);

                    string result = buttons.Aggregate(string.Empty, (current, button) => current + "[" + button.Trim() + "]");

                    // Doubled braces in the format give literal braces, so the lines "A", "B" and
                    // "OK, Cancel" become "{A}B[OK][Cancel]".
                    var alertText = string.Format("{{{0}}}{1}{2}", split[0], split[1], result);
                    control.AlertString = alertText;
                }
            }
        }

        #endregion
    }
}
