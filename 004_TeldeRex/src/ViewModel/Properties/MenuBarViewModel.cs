/*
 * Keeps a menu bar's buttons in step with its text and style settings. When the control's Value
 * text changes, ChangeTextToButtons splits it into one Button per entry and marks the selected
 * one. After every property change, ChangeItemButtonsTypefaceBySetting copies the bar's colours
 * and font onto each button and darkens the selected one. Buttons is a cached list of names, and
 * Selection reads and writes the selected name on the control itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TeldeRex.ObjectModel;
using TeldeRex.Converters.ConverterHelper;

namespace TeldeRex.ViewModel.Properties
{
    public class MenuBarViewModel : UIBaseViewModel
    {
        #region Properties

        /// <summary>
        /// The MenuBar given to the constructor; the methods below read and rewrite its Items,
        /// Selection and SelectedIndex.
        /// </summary>
        public MenuBar item;

        /// <summary>
        /// Built from Control's items on first read and then cached, so later changes to the items
        /// do not refresh it.
        /// </summary>
        public List<string> Buttons
        {
            get
            {
                if (buttons == null)
                {
                    buttons = GetButtons();
                }
                return buttons;
            }
        }

        public string Selection
        {
            get
            {
                return ((SelectorControl)Control).Selection;
            }
            set
            {
                // Null, empty and unchanged names are ignored, so the control only sees a real
                // change of selection.
                if (!string.IsNullOrEmpty(value) && value != ((SelectorControl)Control).Selection)
                {
                    ((SelectorControl)Control).Selection = value;
                }
            }
        }

        #endregion Properties

        #region Constructors

        public MenuBarViewModel(MenuBar itemControl)
            : base(itemControl)
        {
            item = itemControl;
            // Styles the items already present so they match the bar and the selected one is
            // darkened from the start.
            ChangeItemButtonsTypefaceBySetting();
        }

        #endregion Constructors

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                item.Items = ChangeTextToButtons(item.Value);
            }

            ChangeItemButtonsTypefaceBySetting();
        }

        #region Methods

        private List<string> GetButtons()
        {
            var items = new List<string>();
            foreach (Button button in ((MenuBar)Control).Items)
            {
                items.Add(button.Name);
            }

            return items;
        }

        private Collection<ButtonBase> ChangeTextToButtons(string value)
        {
            var items = new Collection<ButtonBase>();
            var strings = StringParser.ParsStringToArray(value, SeparatorSymbols.NewSelectorItem);
            // An out-of-range selection falls back to the first entry: with three entries and
            // SelectedIndex 5, 2 < 5 resets it to 0.
            if (strings.Length - 1 < item.SelectedIndex)
            {
                item.SelectedIndex = 0;
            }

            for (var i = 0; i < strings.Length; i++)
            {
                // Strips every leading selector marker, not just the first.
                while (strings[i].StartsWith(SeparatorSymbols.SelectorChar))
                {
                    strings[i] = strings[i].Remove(0, 1);
                }

                var button = new Button { Name = strings[i] };
                // Buttons before SelectedIndex are compared with the previous Selection; the
                // restyle pass that follows a rebuild rechecks every button against the final
                // Selection.
                if (i == item.SelectedIndex)
                {
                    item.Selection = strings[i];
                }

                button.State = (strings[i] == item.Selection) ? ControlStates.Selected : ControlStates.Enabled;

                ApplyStyle(button);

                items.Add(button);
            }
            return items;
        }

        private void ChangeItemButtonsTypefaceBySetting()
        {
            foreach (Button button in item.Items)
            {
                // BackColor is reset from the bar before darkening, so repeated calls never darken
                // the selected button more than once.
                ApplyStyle(button);

                if (button.Name == item.Selection)
                {
                    var index = item.Items.IndexOf(button);
                    item.Items[index].State = ControlStates.Selected;
                    var color = item.Items[index].BackColor;
                    // Each 8-bit channel is lowered by at most 150 and never below zero, so no
                    // channel borrows from the next: 0xC86432 gives a shift of 0x966432 and
                    // becomes 0x320000.
                    var shift = (Math.Min((color >> 16) & 0xFF, 150) << 16)
                        + (Math.Min((color >> 8) & 0xFF, 150) << 8)
                        + Math.Min(color & 0xFF, 150);
                    item.Items[index].BackColor -= shift;
                }
                else
                {
                    button.State = ControlStates.Enabled;
                }
            }
        }

        private List<string> buttons { get; set; }

        private void ApplyStyle(Button button)
        {
            button.Color = item.Color;
            button.BackColor = item.BackColor;
            button.FontSize = item.FontSize;
            button.FontStyle = item.FontStyle;
            button.FontFamily = item.FontFamily;
        }

        #endregion Methods
    }
}
