/*
 * Adds a selection setter and a menu-bar border setter to a generic selector base. LinkBar
 * controls use this base: the font is underlined first, then text, font, color and selected index
 * are applied.
 */
using System.Windows.Browser;
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    public abstract class SelectorConvertStrategy<TControl> : UIControlConvertStrategy<TControl> where TControl : SelectorControl, new()
    {

        protected virtual void SetSelection(TControl control)
        {
            int selection;
            // selectedIndex is copied as is when it reads as an integer; otherwise SelectedIndex
            // keeps its generated value.
            if (ControlInfo.TryGetProperty("selectedIndex", out selection))
            {
                control.SelectedIndex = selection;
            }
        }

        protected virtual void SetBorder(MenuBar menuBar)
        {
            var borderStyle = ControlInfo.GetProperty("borderStyle");
            if (borderStyle == null)
            {
                return;
            }

            // Only "square" shows a border; "none" and any other value hide it, and a missing
            // property changes nothing.
            switch (borderStyle)
            {
                case "square":
                    menuBar.ShowBorder = true;
                    break;
                case "none":
                    menuBar.ShowBorder = false;
                    break;
                default:
                    menuBar.ShowBorder = false;
                    break;
            }
        }
    }
    [BalsamiqControl("com.balsamiq.mockups::LinkBar")]
    public class LinkBarConvertStrategy : SelectorConvertStrategy<LinkBar>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as LinkBar;
            if (result == null)
            {
                return null;
            }
            // Underline is written before SetFont runs, so SetFont starts from an underlined style
            // rather than the generated one.
            result.FontStyle = FontStyles.Underline;

            SetText(result);
            SetFont(result);
            SetColor(result);
            SetSelection(result);
            return result;
        }
    }
}
