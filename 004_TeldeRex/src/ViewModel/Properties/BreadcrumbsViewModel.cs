/*
 * Builds a breadcrumb trail of buttons from a breadcrumbs control's Value and keeps the trail's
 * styling in step. The base class routes the control's PropertyChanged into
 * ControlPropertyChanged. A "Value" change parses the text into crumb buttons with ">" buttons
 * between them, picks the selected crumb and sets crumb states. Changes to style properties or
 * "Selection" run UpdateButtonsEnabled, which copies the control's style onto every item and then
 * gives the last item and the ">" separators their own color and font style. Buttons lists the
 * item names, and Selection forwards to the control.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Represents the properties view model of a breadcrumbs control.
    /// </summary>
    public class BreadcrumbsViewModel : UIBaseViewModel
    {
        #region Fields

        /// <summary>
        /// The control given to the base constructor, typed concretely for Items, SelectedIndex and
        /// Selection.
        /// </summary>
        private Breadcrumbs breadcrumbs;
        /// <summary>
        /// Cache behind Buttons; null until first read.
        /// </summary>
        private List<String> buttons;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BreadcrumbsViewModel"/> class.
        /// </summary>
        /// <param name="itemControl">The itemControl.</param>
        public BreadcrumbsViewModel(Breadcrumbs itemControl)
            : base(itemControl)
        {
            this.breadcrumbs = itemControl;
            // Styles any items the control already has, including the last-item and separator
            // rules.
            UpdateButtonsEnabled();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Collects the item names, skipping any named "..."; the "&gt;" separators are not
        /// filtered out.
        /// </summary>
        private static List<String> GetButtons(Breadcrumbs breadcrumbs)
        {
            List<String> buttons = new List<String>();
            foreach (Button buttonBase in breadcrumbs.Items)
            {
                if (!buttonBase.Name.Equals("..."))
                    buttons.Add(buttonBase.Name);
            }
            return buttons;
        }

        private Collection<ButtonBase> GetButtonCollection(string value)
        {
            Collection<ButtonBase> buttons = new Collection<ButtonBase>();
            string[] buttonsString = TeldeRex.Converters.ConverterHelper.StringParser.ParsStringToArray(value, "\r");
            // An out-of-range SelectedIndex is reset to 0 before the loop. Example: three pieces
            // with SelectedIndex 5 gives 2 < 5, so index 0 is selected. With no pieces, the index
            // is also reset, as long as it was 0 or more.
            if (buttonsString.Length - 1 < breadcrumbs.SelectedIndex)
            {
                breadcrumbs.SelectedIndex = 0;
            }
            for (int i = 0; i < buttonsString.Length; i++)
            {
                while (buttonsString[i].StartsWith("\n")) buttonsString[i] = buttonsString[i].Remove(0, 1);
                Button button = new Button { Name = buttonsString[i] };
                // The crumb at SelectedIndex sets Selection, so for "Home", "Docs", "Page" with
                // index 0, Selection becomes "Home".
                if (i == breadcrumbs.SelectedIndex)
                {
                    breadcrumbs.Selection = buttonsString[i];
                }
                // The comparison is by name, so Home gets Default while Docs and Page get
                // DefaultWithDividerLine; any crumb sharing the selected name also gets Default.
                button.State = buttonsString[i] == breadcrumbs.Selection
                                   ? ControlStates.Default
                                   : ControlStates.DefaultWithDividerLine;
                SetButtonStyle(button);
                buttons.Add(button);
                // A ">" button is inserted only between crumbs, so three crumbs give five items.
                // Separators are not styled here; they get their look in UpdateButtonsEnabled.
                if (i < buttonsString.Length - 1)
                {
                    Button arrow = new Button();
                    arrow.Name = ">";
                    button = arrow;
                    buttons.Add(button);
                }
            }
            return buttons;
        }

        private void UpdateButtonsEnabled()
        {
            foreach (Button button in breadcrumbs.Items)
            {
                this.SetButtonStyle(button);
                // The loop looks up the item's position so it can treat the last item and the
                // separators differently.
                int filteredIndex = breadcrumbs.Items.IndexOf(button);
                // After the shared style, the last item is forced to Default with a fixed color.
                // The XOR flips Italic relative to the control's style, so an italic control
                // leaves the last crumb non-italic and the reverse.
                if (filteredIndex == breadcrumbs.Items.Count - 1)
                {
                    breadcrumbs.Items[filteredIndex].State = ControlStates.Default;
                    breadcrumbs.Items[filteredIndex].Color = unchecked((int)0xff000000);
                    breadcrumbs.Items[filteredIndex].FontStyle ^=FontStyles.Italic;
                }
                // Separators get the same fixed color and only Bold, replacing the style copied
                // just above.
                if (breadcrumbs.Items[filteredIndex].Name == ">")
                {
                    breadcrumbs.Items[filteredIndex].Color = unchecked((int)0xff000000);
                    breadcrumbs.Items[filteredIndex].FontStyle = FontStyles.Bold;
                }
            }
        }

        private void SetButtonStyle(Button button)
        {
            button.Color = breadcrumbs.Color;
            button.BackColor = breadcrumbs.BackColor;
            button.FontSize = breadcrumbs.FontSize;
            button.FontStyle = breadcrumbs.FontStyle;
            button.FontFamily = breadcrumbs.FontFamily;
        }

        /// <summary>
        /// Handles a property change of the breadcrumbs control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                // The Value handler does not run UpdateButtonsEnabled, so last-item and separator
                // styling come only from construction and the property changes listed below.
                breadcrumbs.Items = GetButtonCollection(breadcrumbs.Value);
            }
            if (e.PropertyName == "BackColor" || e.PropertyName == "Color" || e.PropertyName == "FontSize" ||
                e.PropertyName == "FontStyle" || e.PropertyName == "FontFamily" || e.PropertyName == "Selection")
            {
                this.UpdateButtonsEnabled();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the names of the buttons.
        /// </summary>
        public List<String> Buttons
        {
            get
            {
                // Names are read from Items on first access only; later reads return the cached
                // list.
                return this.buttons ?? (this.buttons = GetButtons(breadcrumbs));
            }
        }

        /// <summary>
        /// Reads the control's Selection directly. Setting null, an empty string or the current
        /// value is ignored.
        /// </summary>
        public String Selection
        {
            get
            {
                return breadcrumbs.Selection;
            }
            set
            {
                if (!String.IsNullOrEmpty(value) && value != breadcrumbs.Selection)
                {
                    breadcrumbs.Selection = value;
                }
            }
        }

        #endregion
    }
}
