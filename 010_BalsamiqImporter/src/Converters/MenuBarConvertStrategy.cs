/*
 * Converts a MenuBar control by applying text, selected index, border and icon, in that order,
 * through the selector base and inherited setters.
 */
using System.Windows.Browser;
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::MenuBar")]
    public class MenuBarConvertStrategy : SelectorConvertStrategy<MenuBar>
    {


        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as MenuBar;
            if (result == null)
            {
                return null;
            }

            SetText(result);
            SetSelection(result);
            SetBorder(result);
            SetIcon(result);
            return result;
        }
    }
}
