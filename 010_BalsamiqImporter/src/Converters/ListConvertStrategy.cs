/*
 * Converts a List control into a TextArea element whose ControlType is set to "List". It then
 * fills the text and scroll bars using the inherited container setters.
 */
using System.Windows.Browser;
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::List")]
    public class ListConvertStrategy : ContainerConvertStrategy<TextArea>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as TextArea;
            if (result == null)
            {
                return null;
            }
            result.ControlType = "List";

            SetText(result);
            SetScrollBars(result);
            return result;
        }
    }
}
