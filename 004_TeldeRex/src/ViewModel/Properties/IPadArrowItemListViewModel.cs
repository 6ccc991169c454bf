/*
 * Keeps an arrow item list's buttons in step with the list's Value text and styling. When Value
 * changes, the change handler splits the text into names, builds new Button objects, settles the
 * selected index and Selection, and assigns the result as the list's Items. When one of the
 * styling properties changes, the list's color, background, font size, style and family are copied
 * onto every existing button. Buttons lists item names lazily and is filled once, so later Items
 * replacements are not reflected in it.
 */
namespace TeldeRex.ViewModel.Properties {

    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using TeldeRex.ObjectModel;


    public class IPadArrowItemListViewModel : UIBaseViewModel {


        /// <summary>
        /// The same object the base holds as Control, kept with its concrete type for Items, Value,
        /// selection and styling access.
        /// </summary>
        private TeldeRex.ObjectModel.IPadArrowItemList arrowItemList;


        /// <summary>
        /// Filled only on the first read of Buttons and never reset in this class.
        /// </summary>
        private List<string> arrowItemListButtons;

        public List<string> Buttons {

            // The first read casts Control to ItemList and collects the names of its items.
            get { return arrowItemListButtons ?? (arrowItemListButtons = GetButtonsList()); }
        }

        public string Selection {

            get { return ((IPadArrowItemList)this.Control).Selection; }

            set {

                // Null, empty or unchanged values are ignored, so the control's Selection is
                // written only for a real change.
                if (!string.IsNullOrEmpty(value) && value != ((IPadArrowItemList)this.Control).Selection) {

                    ((IPadArrowItemList)this.Control).Selection = value;
                }
            }
        }


        public IPadArrowItemListViewModel(TeldeRex.ObjectModel.IPadArrowItemList itemList)
            : base(itemList) {

            this.arrowItemList = itemList;
            // Restyles the items the list already has, so they match its styling before any change
            // event arrives.
            this.RefreshButtonsProperties();
        }


        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e) {


            // The item buttons are rebuilt from the newline-separated Value text whenever the
            // Value text changes.
            if (e.PropertyName == IPadArrowItemList.PropertyNames.Value) {

                // Items is replaced with a freshly built collection rather than edited in place.
                this.arrowItemList.Items = this.GetArrowItemListItems(this.arrowItemList.Value);
            }

            // A change to one of the styling properties pushes the list's styling onto the
            // existing buttons; other property changes are skipped here.
            if (e.PropertyName == ControlPropertyNames.Color ||
                e.PropertyName == ControlPropertyNames.BackgroundColor ||
                e.PropertyName == ControlPropertyNames.FontSize ||
                e.PropertyName == ControlPropertyNames.FontStyle ||
                e.PropertyName == ConstService.CONTROL_FONT_FAMILY) {

                this.RefreshButtonsProperties();
            }
        }


        private List<string> GetButtonsList() {

            List<string> buttons = new List<string>();

            foreach (Button button in ((ItemList)this.Control).Items) {

                // This is an exact match, so only an item named exactly "..." is left out;
                // "...more" would be listed.
                if (!button.Name.Equals("...")) {

                    buttons.Add(button.Name);
                }

            }

            return buttons;

        }

        private Collection<ButtonBase> GetArrowItemListItems(string value) {

            Collection<ButtonBase> buttons = new Collection<ButtonBase>();

            // Pieces are cut at each carriage return, e.g. "A\rB\r...more" gives "A", "B" and
            // "...more"; an empty Value gives one empty piece.
            string[] buttonNameCollection = value.Split(new char[] { '\r' });


            // An index past the last piece falls back to 0, e.g. three pieces with SelectedIndex 5
            // gives 2 < 5, so the index becomes 0.
            if (buttonNameCollection.Length - 1 < this.arrowItemList.SelectedIndex) {

                this.arrowItemList.SelectedIndex = 0;
            }

            for (int i = 0; i < buttonNameCollection.Length; i++) {

                Button button = new Button() { Name = buttonNameCollection[i] };

                if (i == this.arrowItemList.SelectedIndex) {

                    // Selection is written before the state test below, so the piece at
                    // SelectedIndex is marked Selected.
                    this.arrowItemList.Selection = buttonNameCollection[i];

                }

                // State is matched by name, so every piece equal to the current Selection is
                // marked Selected, duplicates included.
                button.State = buttonNameCollection[i] == this.arrowItemList.Selection ? TeldeRex.ObjectModel.ControlStates.Selected : ControlStates.Normal;

                // Styling is applied before filtering, so even a piece that is dropped below is
                // styled.
                this.SetButtonProperties(button);

                // Unlike GetButtonsList, this drops any piece that starts with "...", yet such a
                // piece can still become Selection when it sits at SelectedIndex.
                if (!button.Name.StartsWith("...")) {

                    buttons.Add(button);
                }
            }


            return buttons;
        }

        private void RefreshButtonsProperties() {

            // Each item is cast to Button; these are the styled objects the user sees.
            foreach (Button button in this.arrowItemList.Items) {

                this.SetButtonProperties(button);
            }


        }

        /// <summary>
        /// Copies the list's five styling properties onto one button, overwriting whatever it had.
        /// </summary>
        private void SetButtonProperties(Button button) {

            button.Color = this.arrowItemList.Color;
            button.BackColor = this.arrowItemList.BackColor;
            button.FontSize = this.arrowItemList.FontSize;
            button.FontStyle = this.arrowItemList.FontStyle;
            button.FontFamily = this.arrowItemList.FontFamily;
        }



    }
}
