/*
 * Converts a checkbox mockup element by applying its text, font flags, color, state and icon after
 * the base step.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// No font or color defaults are set here, so members whose properties are missing keep the
    /// values the CheckBox constructor gives them.
    /// </summary>
    [BalsamiqControl(@"com.balsamiq.mockups::CheckBox")]
    public class CheckBoxConvertStrategy : StateControlConvertStrategy<TeldeRex.ObjectModel.CheckBox>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var checkBox = base.Generate(element) as TeldeRex.ObjectModel.CheckBox;
            if (checkBox == null)
            {
                return null;
            }

            SetText(checkBox);
            SetFont(checkBox);
            SetColor(checkBox);
            SetState(checkBox);
            SetIcon(checkBox);
            return checkBox;
        }

        #endregion
    }
}
