/*
 * Converts VerticalTabBar controls by reusing the tab control converter and overriding how tabs
 * and orientation are read. The result is still a TabControl, marked with ControlType
 * "VerticalTabControl" so it can be told apart from a horizontal one.
 */
using TeldeRex.ObjectModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Browser;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Vertical Tab Control Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::VerticalTabBar")]
    public class VerticalTabControlConvertStrategy : TabControlConvertStrategy
    {
        /// <summary>
        /// Generates the specified element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>
        /// CEBaseControl.
        /// </returns>
        public override TeldeRex.ObjectModel.Base.BaseElement Generate(XElement element)
        {
            TabControl tabControl = base.Generate(element) as TabControl;
            if (tabControl == null)
            {
                return null;
            }

            // Set after the base Generate, so it overrides any ControlType assigned there.
            tabControl.ControlType = "VerticalTabControl";
            return tabControl;
        }

        /// <summary>
        /// Sets the tabs.
        /// </summary>
        /// <param name="tabControl">The tab control.</param>
        protected override void SetTabs(TabControl tabControl)
        {
            string text = this.ControlInfo.GetProperty("text");
            if (text == null)
            {
                return;
            }

            // Each line of the decoded text becomes one tab. Splitting on both CR and LF with
            // empty entries removed means "One\r\nTwo\n\nThree" yields exactly three tabs: One,
            // Two and Three.
            string[] tabs = HttpUtility.UrlDecode(text).Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
            tabControl.Tabs = new Collection<TabItem>(tabs.Select(x => new TabItem(x)).ToList());
        }

        /// <summary>
        /// Sets the orientation.
        /// </summary>
        /// <param name="tabControl">The tab control.</param>
        protected override void SetOrientation(TabControl tabControl)
        {
            string position = this.ControlInfo.GetProperty("position");
            if (position == null)
            {
                return;
            }

            // Orientation is mirrored: position "left" sets TabOrientation.Right and "right" sets
            // Left. Any other value keeps the orientation already set.
            switch (position)
            {
                case "left":
                    tabControl.Orientation = TabOrientation.Right;
                    break;

                case "right":
                    tabControl.Orientation = TabOrientation.Left;
                    break;
            }
        }
    }
}
