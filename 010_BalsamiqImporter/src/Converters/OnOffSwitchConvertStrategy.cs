/*
 * Converts a Switch control into an OnOffSwitch whose State follows the onOffState property.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::Switch")]
    public class OnOffSwitchConvertStrategy : BaseConvertStrategy<OnOffSwitch>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as OnOffSwitch;
            if (result == null)
            {
                return null;
            }

            SetSwitch(result);
            return result;
        }

        private void SetSwitch(OnOffSwitch onOffSwitch)
        {
            var text = ControlInfo.GetProperty("onOffState");
            if (text == null)
            {
                return;
            }

            // Only "on" and "off" are recognised, giving true and false; a missing or any other
            // value leaves State as the base conversion produced it.
            switch (text)
            {
                case "on":
                    onOffSwitch.State = true;
                    break;
                case "off":
                    onOffSwitch.State = false;
                    break;
            }
        }
    }

}
