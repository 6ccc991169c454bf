/*
 * Builds and restyles the check boxes of a check box group from the group's properties. When Value
 * changes, each carriage-return-separated line becomes a check box. Its state is read from an
 * optional [x] or [o] marker and from an optional pair of surrounding parentheses. Any change
 * other than State then copies the group's colours and fonts onto every check box. CheckBoxes
 * lists the box names, which are read from the items once and cached.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TeldeRex.ObjectModel;
using TeldeRex.Common;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ViewModel.Properties
{
    public class CheckBoxGroupViewModel : UIBaseViewModel
    {
        private CheckBoxGroup checkGroup;

        /// <summary>
        /// Cached on the first read of CheckBoxes; nothing in this class resets it afterwards.
        /// </summary>
        private List<string> _checkBoxes = null;
        public List<string> CheckBoxes
        {
            get
            {
                if (_checkBoxes == null)
                {
                    _checkBoxes = Infiltrate();
                }
                return _checkBoxes;
            }
        }

        public CheckBoxGroupViewModel(CheckBoxGroup itemControl) : base(itemControl)
        {
            checkGroup = itemControl;
            // Runs once at construction so that existing check boxes take the group's styling
            // before any change arrives.
            UpdateCheckBoxesAndState();
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                // The rebuild comes first so that the restyle below, which also runs for Value,
                // works on the new check boxes.
                checkGroup.Items = CreateCheckBoxesFromString(checkGroup.Value);
            }
            // Same restyle rule as the button bar: everything except state changes triggers it.
            if (e.PropertyName != "State")
            {
                UpdateCheckBoxesAndState();
            }
        }

        #region private methods

        private List<string> Infiltrate()
        {
            var names = new List<string>();
            // The cast in the foreach requires every item to be a CheckBox.
            foreach (CheckBox control in ((CheckBoxGroup)Control).Items)
            {
                names.Add(control.Name);
            }
            return names;
        }

        private Collection<ButtonBase> CreateCheckBoxesFromString(string value)
        {
            var items = new Collection<ButtonBase>();
            // An empty Value splits into one empty entry, which gives one check box with an empty
            // name.
            var buttons = value.Split('\r');

            for (int i = 0; i < buttons.Length; i++)
            {
                while (buttons[i].StartsWith(" "))
                {
                    buttons[i] = buttons[i].Remove(0, 1);
                }
                var checkBox = new CheckBox();
                // The name is taken after leading spaces are removed but before the
                // ClearUnusedSpases call, so it still contains the marker and parenthesis text.
                checkBox.Name = buttons[i];
                buttons[i] = StringUtility.ClearUnusedSpases(buttons[i]);
                // For a line wrapped in parentheses, the marker test skips the opening parenthesis
                // and any whitespace after it.
                var marker = buttons[i].StartsWith("(") && buttons[i].EndsWith(")")
                    ? buttons[i].Substring(1).TrimStart()
                    : buttons[i];
                // A marker counts only at the start, and the four spellings allow one optional
                // space on either side inside the brackets. An x gives Enabled, an o gives
                // Disabled, and anything else gives Normal.
                if (marker.StartsWith("[x]") ||
                    marker.StartsWith("[ x]") ||
                    marker.StartsWith("[x ]") ||
                    marker.StartsWith("[ x ]"))
                {
                    checkBox.State = ControlStates.Enabled;
                }
                else if (marker.StartsWith("[o]") ||
                        marker.StartsWith("[ o]") ||
                        marker.StartsWith("[o ]") ||
                        marker.StartsWith("[ o ]"))
                {
                    checkBox.State = ControlStates.Disabled;
                }
                else
                {
                    checkBox.State = ControlStates.Normal;
                }
                // Parentheses turn a marker state into its stronger form: Enabled becomes Selected
                // and Disabled becomes Focused. For example, a line that reaches these tests as
                // "([x] Apple)" has the marker "[x] Apple)", so it becomes Enabled and then
                // Selected, while "[ o ] Pear" stays Disabled.
                if (buttons[i].StartsWith("(") && buttons[i].EndsWith(")"))
                {
                    if (checkBox.State == ControlStates.Enabled)
                    {
                        checkBox.State = ControlStates.Selected;
                    }
                    else if (checkBox.State == ControlStates.Disabled)
                    {
                        checkBox.State = ControlStates.Focused;
                    }
                    else
                    {
                        checkBox.State = ControlStates.Normal;
                    }
                }
                UpdateCheckBoxesState(checkBox);
                items.Add(checkBox);
            }
            return items;
        }

        private void UpdateCheckBoxesAndState()
        {
            foreach (CheckBox checkBox in checkGroup.Items)
            {
                // Only styling is copied here and no state is touched, so the states parsed from
                // Value survive every restyle.
                UpdateCheckBoxesState(checkBox);
            }
        }

        /// <summary>
        /// Copies text colour, back colour and font settings from the group onto one check box.
        /// </summary>
        private void UpdateCheckBoxesState(CheckBox checkBox)
        {
            checkBox.Color = checkGroup.Color;
            checkBox.BackColor = checkGroup.BackColor;
            checkBox.FontSize = checkGroup.FontSize;
            checkBox.FontStyle = checkGroup.FontStyle;
            checkBox.FontFamily = checkGroup.FontFamily;
        }

        #endregion
    }
}
