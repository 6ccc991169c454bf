/*
 * Converts a combo box mockup element by applying back color, text, font, state and icon. It
 * overrides the state mapping because combo boxes use their own state words.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::ComboBox")]
    public class ComboBoxConvertStrategy : StateControlConvertStrategy<TeldeRex.ObjectModel.ComboBox>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var comboBox = base.Generate(element) as TeldeRex.ObjectModel.ComboBox;

            if (comboBox == null)
            {
                return null;
            }

            SetBackColor(comboBox);
            SetText(comboBox);
            SetFont(comboBox);
            SetState(comboBox);
            SetIcon(comboBox);

            return comboBox;
        }

        /// <summary>
        /// Only "closed" and "up" map to Up, and "disabled" and "disabledClosed" map to Disabled.
        /// Other values, including "focused" and "selected", which the base method handles, leave
        /// State unchanged.
        /// </summary>
        protected override void SetState(TeldeRex.ObjectModel.ComboBox comboBox)
        {
            var state = ControlInfo.GetProperty("state");

            if (state == null)
            {
                return;
            }

            switch (state)
            {
                case "closed":
                case "up":
                    comboBox.State = ControlStates.Up;
                    break;
                case "disabled":
                case "disabledClosed":
                    comboBox.State = ControlStates.Disabled;
                    break;
            }
        }

        #endregion
    }
}
