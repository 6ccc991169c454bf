/*
 * Converts a color picker mockup element by applying the element's "color" property, combined with
 * "backgroundAlpha", as the picker's Color.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::ColorPicker")]
    public class ColorPickerConvertStrategy : ColorConvertStrategy<TeldeRex.ObjectModel.ColorPicker>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var colorPicker = base.Generate(element) as TeldeRex.ObjectModel.ColorPicker;
            if (colorPicker == null)
            {
                return null;
            }

            SetColor(colorPicker);
            return colorPicker;
        }

        #endregion
    }
}
