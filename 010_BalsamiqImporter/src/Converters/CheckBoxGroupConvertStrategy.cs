/*
 * Converts a checkbox group mockup element. The decoded text becomes Value, and then the font
 * flags and color are applied.
 */
using System.Windows.Browser;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::CheckBoxGroup")]
    public class CheckBoxGroupConvertStrategy : UIControlConvertStrategy<TeldeRex.ObjectModel.CheckBoxGroup>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var checkBoxGroup = base.Generate(element) as TeldeRex.ObjectModel.CheckBoxGroup;
            if (checkBoxGroup == null)
            {
                return null;
            }

            SetText(checkBoxGroup);
            SetFont(checkBoxGroup);
            SetColor(checkBoxGroup);
            return checkBoxGroup;
        }

        /// <summary>
        /// This override writes Value and leaves Name alone.
        /// </summary>
        protected override void SetText(TeldeRex.ObjectModel.CheckBoxGroup control)
        {
            var text = ControlInfo.GetProperty("text");
            if (text != null)
            {
                // Each '\n' line break in the decoded text is turned into '\r' before it is
                // stored, so "A\nB" becomes "A\rB".
                control.Value = HttpUtility.UrlDecode(text).Replace('\n', '\r');
            }
        }

        #endregion
    }
}
