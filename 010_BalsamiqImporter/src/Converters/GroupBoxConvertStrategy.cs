/*
 * Converts a fieldset mockup element into a GroupBox. The decoded text becomes the Name, and the
 * background is taken from "color" and "backgroundAlpha" when present.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::FieldSet")]
    public class GroupBoxConvertStrategy : ContainerConvertStrategy<TeldeRex.ObjectModel.GroupBox>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var groupBox = base.Generate(element) as TeldeRex.ObjectModel.GroupBox;
            if (groupBox == null)
            {
                return null;
            }

            // Sets a default background of color -1 at full opacity. It stays when the element has
            // no "color" property.
            groupBox.BackColor = new OpacityColor { Color = -1, Opacity = 1 };
            SetText(groupBox);
            SetBackColor(groupBox);
            return groupBox;
        }

        /// <summary>
        /// This private method does the same work as the ColorContainer version because this class
        /// derives from ContainerConvertStrategy, which does not provide a back color setter.
        /// </summary>
        private void SetBackColor(TeldeRex.ObjectModel.GroupBox groupBox)
        {
            int color;
            if (ControlInfo.TryGetColorProperty("color", out color))
            {
                float backgroundAlpha;
                // Opacity comes from "backgroundAlpha" when it reads as a float, and is 1
                // otherwise.
                groupBox.BackColor = ControlInfo.TryGetProperty("backgroundAlpha", out backgroundAlpha)
                                         ? new OpacityColor { Color = color, Opacity = backgroundAlpha }
                                         : new OpacityColor { Color = color, Opacity = 1 };
            }
        }

        #endregion
    }
}
