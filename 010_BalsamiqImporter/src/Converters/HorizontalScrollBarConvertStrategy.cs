/*
 * Converts scroll bar controls. A shared generic base runs the base conversion and then turns the
 * integer "value" property into a fraction on the element's Value. The horizontal scroll bar
 * strategy uses that base unchanged.
 */
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    public abstract class ScrollBarConvertStrategy<TControl> : BaseConvertStrategy<TControl> where TControl : ValueControl, new()
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as TControl;
            if (result == null)
            {
                return null;
            }
            SetPosition(result);
            return result;
        }

        protected virtual void SetPosition(TControl scroll)
        {
            int value;
            if (ControlInfo.TryGetProperty("value", out value))
            {
                // Dividing by 100.0 turns a value of 75 into 0.75; if the value cannot be read as
                // an integer, Value stays as generated.
                scroll.Value = value / 100.0;
            }
        }
    }

    [BalsamiqControl("com.balsamiq.mockups::HorizontalScrollBar")]
    public class HorizontalScrollBarConvertStrategy : ScrollBarConvertStrategy<HorizontalScrollBar>
    {

    }
}
