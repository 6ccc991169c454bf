/*
 * Provides a shared base with a border setter for icon-style elements. IconLabel controls use it:
 * their Generate adds the control's text after the base conversion.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    public abstract class IconControlBaseConvertStrategy<TControl> : BaseConvertStrategy<TControl> where TControl : IconBaseElement, new()
    {
        protected virtual void SetBorder(TControl icon)
        {
            var borderStyle = ControlInfo.GetProperty("borderStyle");
            if (borderStyle == null)
            {
                return;
            }

            // "square" turns the border on, and "none" or any other value turns it off; an absent
            // borderStyle leaves Border unchanged.
            switch (borderStyle)
            {
                case "square":
                    icon.Border = true;
                    break;
                case "none":
                    icon.Border = false;
                    break;
                default:
                    icon.Border = false;
                    break;
            }
        }

    }
    [BalsamiqControl("com.balsamiq.mockups::IconLabel")]
    public class IconAndTextConvertStrategy : IconControlBaseConvertStrategy<IconAndText>
    {
        public override BaseElement Generate(System.Xml.Linq.XElement element)
        {
            var result = base.Generate(element) as IconAndText;
            if (result == null)
            {
                return null;
            }
            SetText(result);
            return result;
        }
    }
    
}
