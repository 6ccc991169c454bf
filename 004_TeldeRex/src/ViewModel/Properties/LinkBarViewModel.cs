/*
 * Keeps a link bar's item buttons in step with the control. When Value changes, GetItems parses it
 * into link buttons with divider buttons between them and marks the selected one. After most other
 * property changes, UpdateButtons copies the bar's colours and fonts onto every item, then
 * restyles the selected link and the dividers. Buttons and Selection give the property view the
 * link names and the selected name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TeldeRex.Converters.ConverterHelper;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class LinkBarViewModel : UIBaseViewModel
    {
        /// <summary>
        /// Typed reference to the LinkBar that was also passed to the base constructor.
        /// </summary>
        private LinkBar control;
        private List<string> buttons;

        /// <summary>
        /// Built from Items on first read and then cached. The list is never reset, so later
        /// changes to Items do not show up in it.
        /// </summary>
        public List<string> Buttons
        {
            get
            {
                return buttons ?? (buttons = GetButtons());
            }
        }

        public string Selection
        {
            get
            {
                return ((LinkBar) Control).Selection;
            }
            set
            {
                // Null, empty or unchanged values are ignored, so the control's Selection is only
                // written when it really changes.
                if (!string.IsNullOrEmpty(value) && value != ((LinkBar)Control).Selection)
                {
                    ((LinkBar)Control).Selection = value;
                }
            }
        }

        public LinkBarViewModel(LinkBar itemControl)
            : base(itemControl)
        {
            control = itemControl;
            // Restyles whatever items the LinkBar already holds when the view model is created.
            UpdateButtons();
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A new Value replaces all items. The restyle below then runs too, because
            // CONTROL_VALUE is not one of the skipped properties.
            if (e.PropertyName == ConstService.CONTROL_VALUE)
            {
                control.Items = GetItems(control.Value);
            }
            // Size and position changes skip the restyling. Every other property change restyles
            // all the items.
            if (e.PropertyName != ConstService.BASEELEMENTHEIGHT_PROPERTY && e.PropertyName != ConstService.BASEELEMENTWIDTH_PROPERTY &&
                e.PropertyName != ConstService.BASEELEMENTX_PROPERTY &&  e.PropertyName != ConstService.BASEELEMENTY_PROPERTY)
                UpdateButtons();
        }

        /// <summary>
        /// Collects item names in order and leaves out only the item named AUTOCONVERT_MARKER, so
        /// divider items are kept. Each item must be a Button, or the foreach cast throws.
        /// </summary>
        private List<string> GetButtons()
        {
            var res = new List<string>();
            foreach (Button button in ((LinkBar)Control).Items)
            {
                if (!button.Name.Equals(ConstService.AUTOCONVERT_MARKER))
                    res.Add(button.Name);
            }
            return res;
        }

        /// <summary>
        /// Parses the Value string into buttons. Example: three names give five items (name,
        /// divider, name, divider, name), because a divider follows every name except the last.
        /// SelectedIndex counts names only, not dividers.
        /// </summary>
        private Collection<ButtonBase> GetItems(string name)
        {
            Collection<ButtonBase> res = new Collection<ButtonBase>();
            string[] names = StringParser.ParsStringToArray(name, ConstService.VIEWSEPARATORSTRING);
            // Example: with 2 names and SelectedIndex 4, 1 < 4, so the index becomes 0. A negative
            // index is left as it is and then matches no name.
            if (names.Length - 1 < control.SelectedIndex)
            {
                control.SelectedIndex = 0;
            }
            for (int i = 0; i < names.Length; i++)
            {
                // Every leading asterisk is stripped, so "**Home" becomes "Home".
                while (names[i].StartsWith("*"))
                    names[i] = names[i].Remove(0, 1);

                var newItem1 = new Button { Name = names[i] };
                // Selection is only rewritten when the loop reaches SelectedIndex, so names before
                // that index are compared with the previous Selection.
                if (i == control.SelectedIndex)
                {
                    control.Selection = names[i];
                }
                newItem1.State = names[i] == control.Selection ? ControlStates.MouseDown : ControlStates.Normal;
                UpdateItem(newItem1);
                res.Add(newItem1);

                if (i < names.Length - 1)
                {
                    // The divider is not styled here; UpdateButtons gives it its colour and italic
                    // style.
                    var newSpace = new Button { Name = ConstService.LINKBAR_DIVIDER };
                    res.Add(newSpace);
                }
            }
            return res;
        }

        /// <summary>
        /// First gives each item the bar's appearance. It then marks the item whose name matches
        /// Selection and restyles the dividers. Each item must be a Button for the foreach cast.
        /// </summary>
        private void UpdateButtons()
        {
            foreach (Button button in control.Items)
            {
                UpdateItem(button);
                var index = control.Items.IndexOf(button);
                if (button.Name == control.Selection)
                {
                    control.Items[index].State = ControlStates.MouseDown;
                    // unchecked is needed because 0xFF000000 is larger than int.MaxValue; the cast
                    // keeps the same bits as a negative int.
                    control.Items[index].Color = unchecked((int)0xFF000000);
                    var item = control.Items[index];
                    // XOR flips the Underline flag on the style just copied from the bar. If the
                    // bar's style has no underline, the selected link becomes underlined; if it
                    // already has one, the selected link loses it.
                    item.FontStyle = item.FontStyle ^ FontStyles.Underline;
                }
                else
                {
                    button.State = ControlStates.Normal;
                }
                // This check comes after the selection branch, so the colour and style set here
                // always win for a divider. Its FontStyle is replaced by Italic, not combined with
                // it.
                if (control.Items[index].Name == ConstService.LINKBAR_DIVIDER)
                {
                    control.Items[index].Color = unchecked((int)0xFF000000);
                    control.Items[index].FontStyle = FontStyles.Italic;
                }
            }
        }

        /// <summary>
        /// Copies the bar's colour, back colour, font size, style and family onto one item,
        /// overwriting the item's own values.
        /// </summary>
        private void UpdateItem(Button item)
        {
            item.Color = control.Color;
            item.BackColor = control.BackColor;
            item.FontSize = control.FontSize;
            item.FontStyle = control.FontStyle;
            item.FontFamily = control.FontFamily;
        }
    }
}
