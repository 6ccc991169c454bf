/*
 * Converts tab bar controls into TabControl elements. The abstract base first sets an opaque
 * default back color. It then calls SetTabs, which each subclass supplies, followed by setters for
 * font, scroll bars, orientation, back color and selection. The setters shown here leave the
 * element unchanged when their property is absent. The TabBar strategy fills the tabs from
 * comma-separated text and sets the element's ControlType to HorizontalTabControl.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Browser;
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    public abstract class TabControlConvertStrategy : ContainerConvertStrategy<TabControl>
    {
        protected abstract void SetTabs(TabControl tabControl);

        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as TabControl;
            if (result == null)
            {
                return null;
            }

            // This default OpacityColor, with opacity 1, is kept only when SetBackColor finds no
            // "color" property.
            result.BackColor = new OpacityColor { Opacity = 1, Color = -1 };
            SetTabs(result);
            SetFont(result);
            SetScrollBars(result);
            SetOrientation(result);
            SetBackColor(result);
            SetSelection(result);

            return result;
        }

        protected virtual void SetSelection(TabControl control)
        {
            int selection;
            if (ControlInfo.TryGetProperty("selectedIndex", out selection))
            {
                control.Selection = selection;
            }
        }

        /// <summary>
        /// Each of bold, italic and underline that is present sets or clears only its own flag: a
        /// FontStyle of Bold|Italic with bold=false becomes Italic. An absent property leaves its
        /// flag untouched, and "size" sets FontSize only when it reads as an integer.
        /// </summary>
        protected virtual void SetFont(TabControl control)
        {
            bool bold;
            if (ControlInfo.TryGetProperty("bold", out bold))
            {
                if (bold)
                {
                    control.FontStyle |= FontStyles.Bold;
                }
                else
                {
                    control.FontStyle &= ~FontStyles.Bold;
                }
            }
            bool italic;
            if (ControlInfo.TryGetProperty("italic", out italic))
            {
                if (italic)
                {
                    control.FontStyle |= FontStyles.Italic;
                }
                else
                {
                    control.FontStyle &= ~FontStyles.Italic;
                }
            }
            bool underline;
            if (ControlInfo.TryGetProperty("underline", out underline))
            {
                if (underline)
                {
                    control.FontStyle |= FontStyles.Underline;
                }
                else
                {
                    control.FontStyle &= ~FontStyles.Underline;
                }
            }
            int size;
            if (ControlInfo.TryGetProperty("size", out size))
            {
                control.FontSize = size;
            }
        }

        protected virtual void SetOrientation(TabControl tabControl)
        {
            // "top" and "left" both give Up, and "bottom" and "right" both give Down; any other
            // value keeps the current orientation.
            var orientation = ControlInfo.GetProperty("tabVPosition");
            if (orientation == null)
            {
                return;
            }
            switch (orientation)
            {
                case "top":
                    tabControl.Orientation = TabOrientation.Up;
                    break;
                case "bottom":
                    tabControl.Orientation = TabOrientation.Down;
                    break;
                case "left":
                    tabControl.Orientation = TabOrientation.Up;
                    break;
                case "right":
                    tabControl.Orientation = TabOrientation.Down;
                    break;
            }
        }

        protected virtual void SetBackColor(TabControl tabControl)
        {
            int color;
            if (!ControlInfo.TryGetColorProperty("color", out color))
            {
                return;
            }
            float alpha;

            // backgroundAlpha is optional; without it the color is used at opacity 1.
            tabControl.BackColor = ControlInfo.TryGetProperty("backgroundAlpha", out alpha)
                                       ? new OpacityColor { Color = color, Opacity = alpha }
                                       : new OpacityColor { Color = color, Opacity = 1 };
        }
    }

    [BalsamiqControl("com.balsamiq.mockups::TabBar")]
    public class HorizontalTabControlConvertStrategy : TabControlConvertStrategy
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as TabControl;
            if (result == null)
            {
                return null;
            }
            // ControlType is assigned after the base Generate has run every setter, so this is the
            // last value written to it.
            result.ControlType = "HorizontalTabControl";
            return result;
        }

        protected override void SetTabs(TabControl tabControl)
        {
            var text = ControlInfo.GetProperty("text");
            if (text != null)
            {
                // The text is decoded before it is split, so an encoded comma also separates tabs:
                // "Home%2CAbout%2C%2CHelp" gives the tabs Home, About and Help, and the empty
                // entry is dropped. With no text, Tabs is left as generated.
                var tabs = HttpUtility.UrlDecode(text).Split(new[] { ',' },
                                               StringSplitOptions.RemoveEmptyEntries);
                tabControl.Tabs = new Collection<TabItem>(tabs.Select(x => new TabItem(x)).ToList());
            }
        }
    }
}
