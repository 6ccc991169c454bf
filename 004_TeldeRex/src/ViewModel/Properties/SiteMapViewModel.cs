/*
 * Turns a site map's multi-line text value into a tree of SiteMapItem objects and lists item
 * names. When Value changes, each line gets the Constants.tmagicuser prefix and CreateSiteMapItem
 * consumes the lines from the front, nesting a line under earlier ones while it has more leading
 * '-' characters. ButtonsNew walks the first top-level item depth-first through FillButtons once
 * and keeps the names.
 */
using System.Collections.ObjectModel;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Logger;
using System.ComponentModel;

namespace TeldeRex.ViewModel.Properties
{
    public class SiteMapViewModel : UIBaseViewModel
    {
        #region Fields 

        SiteMap control;
        System.Collections.Generic.List<string> buttons;

        #endregion

        #region Public Constructors 

        public SiteMapViewModel(SiteMap siteMap)
            :base(siteMap)
        {
            LogUtils.LogInfo();
            this.control = siteMap;
        }

        #endregion

        #region Public Properties 

        /// <summary>
        /// Gets the buttons new.
        /// </summary>
        /// <value>The buttons new.</value>
        public System.Collections.Generic.List<string> ButtonsNew
        {
            get
            {
                // Filled once on the first read and returned as is afterwards.
                if (buttons == null)
                {
                    buttons = new System.Collections.Generic.List<string>();
                    FillButtons(buttons);
                }

                return buttons;
            }
        }

        #endregion

        #region Overridden Methods 

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ControlPropertyChanged(sender, e);

            if (e.PropertyName == "Value")
            {
                control.Items = CreateButtonsFromControlValue(control.Value);
            }
        }

        #endregion

        #region Non-Public Methods 

        /// <summary>
        /// This is a preorder walk: it adds the item's name, then recurses into each non-null child
        /// in order. With no item given it starts at control.Items[0], so only the first top-level
        /// item and its descendants are listed; with no items it adds nothing.
        /// </summary>
        private void FillButtons(System.Collections.Generic.List<string> buttons, SiteMapItem item = null)
        {
            if (item == null && control.Items != null && control.Items.Count > 0)
            {
                item = control.Items[0];
            }

            if (buttons == null)
            {
                buttons = new System.Collections.Generic.List<string>();
            }

            if (item != null)
            {
                buttons.Add(item.Name);
                if (item.ItemsText != null)
                {
                    for (int i = 0; i < item.ItemsText.Count; i++)
                    {
                        if (item.ItemsText[i] != null)
                        {
                            FillButtons(buttons, item.ItemsText[i]);
                        }
                    }
                }
            }
        }

        private Collection<SiteMapItem> CreateButtonsFromControlValue(string value)
        {
            string[] names = value.Split('\r');

            if (names != null)
            {
                var items = new System.Collections.Generic.List<string>();

                for (int i = 0; i < names.Length; i++)
                {
                    // The prefix is added before levels are read, so GetLevel counts dashes at the
                    // start of the prefixed text.
                    items.Add(Constants.tmagicuser + names[i]);
                }

                var result = new Collection<SiteMapItem>();
                // Each call removes at least one line, so the loop ends, and each pass yields one
                // top-level item with all deeper lines that follow it.
                while (items.Count > 0)
                {
                    result.Add(CreateSiteMapItem(items));
                }

                return result;
            }

            return null;
        }

        /// <param name="items">The buttons.</param>
        private SiteMapItem CreateSiteMapItem(System.Collections.Generic.List<string> items)
        {
            // Takes items[0], then builds children recursively while the next line is deeper, each
            // child consuming its own subtree. For "A", "-B", "--C", "-D", "E" it returns A with
            // children B (holding C) and D, leaving "E" for the caller. A child only needs to be
            // deeper, so "A", "--B" makes B a child of A.
            var result = new SiteMapItem();

            // Strips the leading '-' characters of the line. For
            // "--Home" the level is 2 and the name is "Home".
            int level = GetLevel(items[0]);
            result.Name = items[0].Remove(0, level);

            items.RemoveAt(0);

            if (items.Count > 0)
            {
                int nextLevel = GetLevel(items[0]);
                if (level < nextLevel)
                {
                    result.ItemsText = new Collection<SiteMapItem>();

                    while (level < nextLevel)
                    {
                        result.ItemsText.Add(CreateSiteMapItem(items));
                        if (items.Count > 0)
                        {
                            nextLevel = GetLevel(items[0]);
                        }
                        else
                        {
                            // With no lines left, setting nextLevel to level ends the loop.
                            nextLevel = level;
                        }
                    }
                }
            }

            // Collapses the outer edges of the child row: a single child loses both Left and
            // Right; otherwise the first loses Left and the last loses Right, and middle children
            // are untouched.
            if (result.ItemsText != null)
            {
                if (result.ItemsText.Count == 1)
                {
                    result.ItemsText[0].Left = Visibility.Collapsed;
                    result.ItemsText[0].Right = Visibility.Collapsed;
                }
                else if (result.ItemsText.Count > 1)
                {
                    result.ItemsText[0].Left = Visibility.Collapsed;
                    result.ItemsText[result.ItemsText.Count - 1].Right = Visibility.Collapsed;
                }
            }

            return result;
        }

        /// <summary>
        /// An empty string gives 0; the result is also the number of characters stripped from the
        /// name.
        /// </summary>
        private int GetLevel(string item)
        {
            int level = 0;
            foreach (char c in item.ToCharArray())
            {
                if (c == '-')
                {
                    level++;
                }
                else
                {
                    break;
                }
            }
            // Counts only the leading '-' characters, so "A-B" has level 0.
            return level;
        }

        #endregion
    }
}
