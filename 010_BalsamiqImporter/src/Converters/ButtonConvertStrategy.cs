/*
 * Converts a button mockup element. It sets default font size and colors, then lets the element's
 * color, text, font, state and icon override them in that order.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::Button")]
    public class ButtonConvertStrategy : StateControlConvertStrategy<TeldeRex.ObjectModel.Button>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var button = base.Generate(element) as TeldeRex.ObjectModel.Button;

            if (button == null)
            {
                return null;
            }

            // These defaults are set before the setters so that each one stays only when the
            // matching property is missing.
            button.FontSize = 13;
            button.Color = -16777216;
            button.BackColor = -1;

            // SetBackColor reads the "color" property together with "backgroundAlpha".
            SetBackColor(button);
            SetText(button);
            SetFont(button);
            SetState(button);
            SetIcon(button);
            return button;
        }

        #endregion
    }
}
