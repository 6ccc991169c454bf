/*
 * Filters the items of the selected tab of a Tools data context by whether each item's type name
 * contains the search text, ignoring case, and sets each item's Visibility flag. The search button
 * toggles the box open (Show storyboard, TextChanged hooked) or closed (Hide storyboard, results
 * cleared, handler unhooked). Focusing the box subscribes to SelectionChanged, so a tab change
 * clears and reapplies the filter. Tools is re-read from DataContext whenever it is non-null;
 * otherwise the constructor's instance is used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TeldeRex.Misc;

namespace TeldeRex.LocalControls
{
    public partial class SearchTool : UserControl
    {
        #region Public properties

        public Tools Tools
        {
            get { return tools; }
            set { tools = value; }
        }

        #endregion

        #region Private members 

        /// <summary>
        /// True while the search box is shown; SearchButtonClick reads it to decide whether a click
        /// opens or closes the search.
        /// </summary>
        private bool _isToolsAppear;
        private Tools tools;

        #endregion

        #region Constructor

        public SearchTool()
        {
            InitializeComponent();
            tools = new Tools();
            _isToolsAppear = false;
        }


        #endregion

        #region Search methods 

        /// <summary>
        /// Runs on SelectionChanged: makes every item of the newly selected tab visible, then
        /// reapplies the current text.
        /// </summary>
        private void DataContextChanged(object obj, EventArgs eventArgs)
        {
            ClearSearchResults();
            Search(SearchTextBox.Text.ToLower());
        }

        private void Search(string v)
        {
            if(DataContext != null)
            {
                tools = (Tools)DataContext;
            }
            // With v as "but", an item with TypeName "Button" stays visible and one with "Label"
            // is hidden; an empty v shows every item.
            foreach (ResourceItem ri in tools.SelectedTab.Items)
            {
                ri.Visibility = ri.TypeName.ToLower().Contains(v);
            }
        }

        private void SearchTextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox tb = (TextBox) sender;
            string v = tb.Text.ToLower();
            Search(v);
        }

        public void ClearSearchResults()
        {
            if (DataContext != null)
            {
                tools = (Tools)DataContext;
            }
            foreach (ResourceItem ri in tools.SelectedTab.Items)
            {
                ri.Visibility = true;
            }
        }

        #endregion

        //Event when the search textbox gets focus
        private void SearchTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            SearchTextBox.Text = String.Empty;
            if(DataContext != null)
            {
                tools = (Tools) DataContext;
                // Subscription happens only here, so tab changes refilter only after the box has
                // received focus.
                tools.SelectionChanged += DataContextChanged;
            }
        }

        //Event when cancel search
        private void CloseImageGridMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            SearchTextBox.Text = String.Empty;
            ClearSearchResults();
        }

        //Start show search
        private void SearchButtonClick(object sender, RoutedEventArgs e)
        {
            if(_isToolsAppear)
            {
                _isToolsAppear = false;
                Hide.Begin();
                ClearSearchResults();
                // Unhooked before the text is cleared, so the empty string set next runs no
                // search.
                SearchTextBox.TextChanged -= SearchTextBoxTextChanged;
                SearchTextBox.Text = String.Empty;
            }
            else
            {
                ClearSearchResults();
                _isToolsAppear = true;
                // The placeholder is set while TextChanged is still unhooked, so it filters
                // nothing; the focus that follows runs SearchTextBoxGotFocus, which clears it
                // before the handler is attached.
                SearchTextBox.Text = "Search";
                Show.Begin();
                SearchTextBox.Focus();
                SearchTextBox.TextChanged += SearchTextBoxTextChanged;
            }
        }

        /// <summary>
        /// Reset control to normal state
        /// </summary>
        public void GoNormal()
        {
            SearchButton.Content = "Search";
        }

        /// <summary>
        /// Make control smaller
        /// </summary>
        public void GoSmall()
        {
            SearchButton.Content = string.Empty;
        }
    }
}
