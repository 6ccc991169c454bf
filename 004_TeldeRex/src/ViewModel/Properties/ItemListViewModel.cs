/*
 * Keeps an item list's buttons in step with its Value text and styling, with a special style for
 * the last button. A Value change splits the text into names, builds Button objects, settles the
 * selected index and Selection, and replaces Items. Any other property change copies the list's
 * styling onto each button and then overrides the last one. Buttons lists names lazily, once,
 * leaving out "Wifi Networks".
 */
namespace TeldeRex.ViewModel.Properties {

    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using TeldeRex.ObjectModel;

    public class ItemListViewModel : UIBaseViewModel {


        private TeldeRex.ObjectModel.ItemList itemList;


        /// <summary>
        /// Filled only on the first read of Buttons and never reset in this class.
        /// </summary>
        private List<string> itemListButtons;

        public List<string> Buttons {

            get { return itemListButtons ?? (itemListButtons = GetButtonsList()); }
        }

        public string Selection {

            get { return ((ItemList)this.Control).Selection; }

            set {

                // Null, empty or unchanged values are ignored, so the control is written only for
                // a real change.
                if (!string.IsNullOrEmpty(value) && value != ((ItemList)this.Control).Selection) {

                    ((ItemList)this.Control).Selection = value;
                }
            }
        }


        public ItemListViewModel(TeldeRex.ObjectModel.ItemList itemList)
            : base(itemList) {

            this.itemList = itemList;
            // Styles the existing items, including the last-button override, before any change
            // event arrives.
            this.RefreshButtonsProperties();
        }


        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e) {


            if (e.PropertyName == ItemList.PropertyNames.Value) {

                // Items is replaced wholesale; the last-button override is not applied in this
                // branch.
                this.itemList.Items = this.GetItemListItems(this.itemList.Value);
            }

            // Value changes are skipped; any other property change restyles the buttons and the
            // last button again.
            if (e.PropertyName != ItemList.PropertyNames.Value) {

                this.RefreshButtonsProperties();
            }
        }


        private List<string> GetButtonsList() {

            List<string> buttons = new List<string>();

            foreach (Button button in ((ItemList)this.Control).Items) {

                // Exact match: only an item named exactly "Wifi Networks" is left out of the names
                // list.
                if (!button.Name.Equals("Wifi Networks")) {

                    buttons.Add(button.Name);
                }

            }

            return buttons;

        }

        private Collection<ButtonBase> GetItemListItems(string value) {

            Collection<ButtonBase> buttons = new Collection<ButtonBase>();

            // Pieces are cut at carriage returns, e.g. "Home\rWifi Networks" gives "Home" and
            // "Wifi Networks".
            string[] buttonNameCollection = value.Split(new char[] { '\r' });

            // An out-of-range index resets to 0, e.g. two pieces with SelectedIndex 4 gives 1 < 4,
            // so the index becomes 0.
            if (buttonNameCollection.Length - 1 < this.itemList.SelectedIndex) {

                this.itemList.SelectedIndex = 0;
            }

            for (int i = 0; i < buttonNameCollection.Length; i++) {

                Button button = new Button() { Name = buttonNameCollection[i] };

                if (i == this.itemList.SelectedIndex) {

                    // Selection is written before the state test, so the button at SelectedIndex
                    // comes out Selected.
                    this.itemList.Selection = buttonNameCollection[i];

                }

                // Matching is by name, so duplicates of the selected name are all marked Selected.
                button.State = buttonNameCollection[i] == this.itemList.Selection ? ControlStates.Selected : ControlStates.Normal;

                this.SetButtonProperties(button);

                // Any piece beginning with "Wifi Networks" is styled but left out of Items.
                if (!button.Name.StartsWith("Wifi Networks")) {

                    buttons.Add(button);
                }
            }


            return buttons;
        }

        /// <summary>
        /// With no items the loop does nothing; otherwise every button is styled and the one at the
        /// last position gets extra settings.
        /// </summary>
        private void RefreshButtonsProperties() {
            int index;
            foreach (Button button in this.itemList.Items) {

                this.SetButtonProperties(button);

                // The index is found by searching Items on each pass, so only the item found at
                // Count - 1 receives the override.
                index = this.itemList.Items.IndexOf(button);

                if (index == this.itemList.Items.Count - 1) {

                    this.itemList.Items[index].State = ControlStates.Selected;
                    // A fixed color value replaces the list color that SetButtonProperties just
                    // copied.
                    this.itemList.Items[index].Color = unchecked((int)0xFF000000);
                    // XOR toggles Bold against the list's style: if the list is bold, the last
                    // button loses Bold; if not, it gains it.
                    this.itemList.Items[index].FontStyle = this.itemList.Items[index].FontStyle ^ FontStyles.Bold;
                }
            }
        }

        /// <summary>
        /// Copies the list's five styling properties onto one button.
        /// </summary>
        private void SetButtonProperties(Button button) {

            button.Color = this.itemList.Color;
            button.BackColor = this.itemList.BackColor;
            button.FontSize = this.itemList.FontSize;
            button.FontStyle = this.itemList.FontStyle;
            button.FontFamily = this.itemList.FontFamily;
        }

    }
}
