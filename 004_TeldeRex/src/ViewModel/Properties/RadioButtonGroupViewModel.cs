/*
 * Turns a radio button group's multi-line text into RadioButton items and keeps their look matched
 * to the group. A change to Value rebuilds Items through ChangeTextToButtons, which splits the
 * text on carriage returns, reads each line's state markers and styles each new button. A change
 * to a colour or font property restyles the existing buttons through ChangeItemsFontStyle.
 * CheckBoxes is a list of names read from the items once and then cached.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TeldeRex.Common;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class RadioButtonGroupViewModel : UIBaseViewModel
    {
        #region Properties

        /// <summary>
        /// Cache behind CheckBoxes; null until the first read.
        /// </summary>
        private List<string> checkBoxes { get; set; }

        public List<string> CheckBoxes
        {
            get
            {
                if (checkBoxes == null)
                {
                    checkBoxes = GetRadioButtons();
                }
                return checkBoxes;
            }
        }

        #endregion Properties

        #region Constructors

        private RadioButtonGroup radioButtons;

        public RadioButtonGroupViewModel(RadioButtonGroup itemControl)
            : base(itemControl)
        {
            radioButtons = itemControl;
            // Styles the items already present so they match the group from the start.
            ChangeItemsFontStyle();
        }

        #endregion Constructors

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                radioButtons.Items = ChangeTextToButtons(radioButtons.Value);
            }
            // Colour and font changes restyle the existing items so they match the group.
            if (e.PropertyName == "Color" || e.PropertyName == "BackColor" || e.PropertyName == "FontSize" || e.PropertyName == "FontStyle" || e.PropertyName == "FontFamily")
            {
                ChangeItemsFontStyle();
            }
        }

        #region Methods

        private List<string> GetRadioButtons()
        {
            var items = new List<string>();
            // Every item must be a RadioButton, or the foreach cast throws InvalidCastException.
            foreach (RadioButton radioButton in ((RadioButtonGroup)Control).Items)
            {
                items.Add(radioButton.Name);
            }

            return items;
        }

        private Collection<ButtonBase> ChangeTextToButtons(string value)
        {
            var items = new Collection<ButtonBase>();
            // Empty text yields one button with an empty name; a null Value throws before any
            // button is made.
            var strings = value.Split('\r');

            for (var i = 0; i < strings.Length; i++)
            {
                while (strings[i].StartsWith(SeparatorSymbols.CheckBoxChar))
                {
                    strings[i] = strings[i].Remove(0, 1);
                }

                // The name is taken before spaces are cleaned, so it keeps the line exactly as it
                // stands once the leading check-box markers are removed.
                var radioButton = new RadioButton { Name = strings[i] };
                strings[i] = StringUtility.ClearUnusedSpases(strings[i]);
                // For a line wrapped in Right … Left, the marker is read after its first
                // character, with leading spaces trimmed.
                var marker = strings[i].StartsWith(SeparatorSymbols.Right) && strings[i].EndsWith(SeparatorSymbols.Left)
                    ? strings[i].Substring(1).TrimStart()
                    : strings[i];
                // Hover flags a disabled marker until the wrapping check below; on an unwrapped
                // line it stays as the final state.
                if (marker.StartsWith(SeparatorSymbols.EnabledState) || marker.StartsWith(SeparatorSymbols.EnabledRadioButtonState) ||
                    marker.StartsWith(SeparatorSymbols.OldEnabledCheckBoxState) || marker.StartsWith(SeparatorSymbols.OldEnabledRadioButtonState))
                {
                    radioButton.State = ControlStates.Checked;
                }
                else if (marker.StartsWith(SeparatorSymbols.DisabledState) || marker.StartsWith(SeparatorSymbols.DisbledRadioButtonState) ||
                    marker.StartsWith(SeparatorSymbols.OldDisabledCheckBoxState) || marker.StartsWith(SeparatorSymbols.OldDisabledRadioButtonState))
                {
                    radioButton.State = ControlStates.Hover;
                }
                else
                {
                    radioButton.State = ControlStates.Enabled;
                }
                // Wrapped lines remap the result: Checked becomes Selected, Hover becomes Disabled
                // and anything else Enabled. So an unwrapped enabled marker gives Checked, a
                // wrapped one gives Selected, and a wrapped disabled marker gives Disabled.
                if (strings[i].StartsWith(SeparatorSymbols.Right) && strings[i].EndsWith(SeparatorSymbols.Left))
                {
                    if (radioButton.State == ControlStates.Checked)
                    {
                        radioButton.State = ControlStates.Selected;
                    }
                    else if (radioButton.State == ControlStates.Hover)
                    {
                        radioButton.State = ControlStates.Disabled;
                    }
                    else
                    {
                        radioButton.State = ControlStates.Enabled;
                    }
                }
                // New buttons are styled here, since ChangeItemsFontStyle runs only in the
                // constructor and on colour or font changes.
                ApplyStyle(radioButton);

                items.Add(radioButton);
            }
            return items;
        }

        private void ChangeItemsFontStyle()
        {
            foreach (RadioButton button in radioButtons.Items)
            {
                ApplyStyle(button);
            }
        }

        /// <summary>
        /// Copies the group's colour, background and font settings onto one button; it is the only
        /// place in this class where items get their look.
        /// </summary>
        private void ApplyStyle(RadioButton redioButton)
        {
            redioButton.Color = radioButtons.Color;
            redioButton.BackColor = radioButtons.BackColor;
            redioButton.FontSize = radioButtons.FontSize;
            redioButton.FontStyle = radioButtons.FontStyle;
            redioButton.FontFamily = radioButtons.FontFamily;
        }

        #endregion Methods
    }
}
