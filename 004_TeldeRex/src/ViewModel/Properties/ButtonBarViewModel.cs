/*
 * Builds and restyles the buttons of a button bar from the bar's own properties. A change to the
 * bar's Value text rebuilds the item list, with one button for each carriage-return-separated
 * entry. Any change other than State then copies the bar's colours and fonts onto every button and
 * darkens the selected one. Selection reads and writes the bar's selected name, and ButtonsNew
 * lists the button names, which are read once and then cached.
 */
using TeldeRex.ObjectModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TeldeRex.Converters.ConverterHelper;

namespace TeldeRex.ViewModel.Properties
{
    public class ButtonBarViewModel : UIBaseViewModel
    {
        private ButtonBar bar;
        /// <summary>
        /// Cached on the first read of ButtonsNew; nothing in this class resets it afterwards.
        /// </summary>
        private List<string> _buttonsNew = null;
        public List<string> ButtonsNew
        {
            get 
            {
                if (_buttonsNew == null)
                {
                    _buttonsNew = Infilatration();
                }
                return _buttonsNew;
            }
        }
        public string Selection
        {
            get 
            {
                return ((ButtonBar)Control).Selection;
            }
            set 
            {
                // Null, empty or unchanged names are ignored, so the bar keeps its current
                // selection.
                if (string.IsNullOrEmpty(value) == false &&
                    value != ((ButtonBar)Control).Selection)
                {
                    ((ButtonBar)Control).Selection = value;
                }
            }
        }

        public ButtonBarViewModel(ButtonBar itemControl) : base(itemControl)
        {
            bar = itemControl;

            // Runs once at construction so that existing items take the bar's styling and
            // selection state before any change arrives.
            UpdateButtonsStateAnState();
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                // The rebuild comes first so that the restyle below, which also runs for Value,
                // works on the new buttons.
                bar.Items = CreateButtonsFromString(bar.Value);
            }
            // State changes are excluded from the restyle; any other property, including
            // Value, copies the bar's style onto every button again.
            if (e.PropertyName != "State")
            {
                UpdateButtonsStateAnState();
            }
        }

        private List<string> Infilatration()
        {
            var names = new List<string>();
            // The cast in the foreach requires every item to be a Button.
            foreach (Button control in ((ButtonBar)Control).Items)
            {
                names.Add(control.Name);
            }
            return names;
        }

        #region private methods

        private Collection<ButtonBase> CreateButtonsFromString(string value)
        {
            var items = new Collection<ButtonBase>();
            var buttons = StringParser.ParsStringToArray(value, "\r");
            // An index past the last entry falls back to the first. For example, three entries
            // with SelectedIndex 5 give 0.
            if ((buttons.Length - 1) < bar.SelectedIndex)
            {
                bar.SelectedIndex = 0;
            }

            for (int i = 0; i < buttons.Length; i++)
            {
                // Only leading spaces are removed. The remaining text becomes the button name and
                // is what Selection is compared with.
                while (buttons[i].StartsWith(" "))
                {
                    buttons[i] = buttons[i].Remove(0, 1);
                }
                var button = new Button();
                button.Name = buttons[i];
                // The entry at SelectedIndex overwrites bar.Selection, and state is then set by
                // name, so every entry with the same text as the selection is marked Selected.
                if (i == bar.SelectedIndex)
                {
                    bar.Selection = buttons[i];
                }
                button.State = buttons[i] == bar.Selection ? ControlStates.Selected : ControlStates.Normal;
                UpdateButtonState(button);
                items.Add(button);
            }

            return items;
        }

        private void UpdateButtonsStateAnState()
        {
            foreach (Button button in bar.Items)
            {
                // The bar's style is copied first, so the darkening below always starts from the
                // bar's BackColor and does not build up over repeated restyles.
                UpdateButtonState(button);
                if (button.Name == bar.Selection)
                {
                    int index = bar.Items.IndexOf(button);
                    bar.Items[index].State = ControlStates.Selected;
                    var color = bar.Items[index].BackColor;
                    // Each colour channel is reduced by at most 150 and never below zero, and bits
                    // above the low 24 are left alone. For example, a back colour of 0xFFC080
                    // gives channels 255, 192 and 128, a shift of 150, 150 and 128, and a result
                    // of 0x692A00.
                    var shift = (Math.Min((color >> 16) & 0xFF, 150) << 16)
                        + (Math.Min((color >> 8) & 0xFF, 150) << 8)
                        + Math.Min(color & 0xFF, 150);
                    bar.Items[index].BackColor -= shift;
                }
                else
                {
                    // Buttons whose name differs from Selection are put back to Normal, whatever
                    // state they held before.
                    button.State = ControlStates.Normal;
                }
            }
        }

        /// <summary>
        /// Copies text colour, back colour and font settings from the bar. The restyle relies on
        /// this to reset BackColor before the selected button is darkened.
        /// </summary>
        private void UpdateButtonState(Button button)
        {
            button.Color = bar.Color;
            button.BackColor = bar.BackColor;
            button.FontSize = bar.FontSize;
            button.FontStyle = bar.FontStyle;
            button.FontFamily = bar.FontFamily;
        }

        #endregion
    }
}
