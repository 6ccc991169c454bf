/*
 * Converts an iPhone control, mapping its orientation property onto the element's Orientation.
 */
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::iPhone")]
    public class IphoneConvertStrategy : BaseConvertStrategy<IPhone>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as IPhone;
            if (result == null)
            {
                return null;
            }

            SetOrientationr(result);
            return result;
        }

        private void SetOrientationr(IPhone iPhone)
        {
            var orientation = ControlInfo.GetProperty("orientation");
            if (orientation == null)
            {
                return;
            }

            // "landscape" gives Down and "portrait" gives Up; any other or missing value leaves
            // Orientation as generated.
            switch (orientation)
            {
                case "landscape":
                    iPhone.Orientation = TabOrientation.Down;
                    break;
                case "portrait":
                    iPhone.Orientation = TabOrientation.Up;
                    break;
            }
        }
    }
}
