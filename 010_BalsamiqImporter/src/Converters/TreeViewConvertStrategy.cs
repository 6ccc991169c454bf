/*
 * Converts Tree controls into a TreeView. The text property supplies the tree content and
 * borderStyle decides whether a border is shown. SetText is overridden so the decoded text is
 * stored in Value.
 */
using TeldeRex.ObjectModel;
using System.Windows.Browser;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Tree View Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::Tree")]
    public class TreeViewConvertStrategy : BaseConvertStrategy<TreeView>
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
            TreeView treeView = base.Generate(element) as TreeView;
            if (treeView == null)
            {
                return null;
            }

            this.SetText(treeView);
            this.SetBorder(treeView);
            return treeView;
        }

        private void SetBorder(TreeView treeView)
        {
            string border = this.ControlInfo.GetProperty("borderStyle");
            if (border == null)
            {
                return;
            }

            // Only "square" and "none" are recognised; any other style keeps ShowBorder as
            // created.
            switch (border)
            {
                case "square":
                    treeView.ShowBorder = true;
                    break;

                case "none":
                    treeView.ShowBorder = false;
                    break;
            }
        }

        /// <summary>
        /// Sets the text.
        /// </summary>
        /// <param name="treeView">The tree view.</param>
        protected override void SetText(TreeView treeView)
        {
            string text = this.ControlInfo.GetProperty("text");
            if (text == null)
            {
                return;
            }

            // After URL-decoding, each line feed becomes a carriage return, so "Root\nChild"
            // becomes "Root\rChild". Existing carriage returns are kept, so CRLF input turns into
            // two carriage returns.
            treeView.Value = HttpUtility.UrlDecode(text).Replace('\n', '\r');
        }
    }
}
