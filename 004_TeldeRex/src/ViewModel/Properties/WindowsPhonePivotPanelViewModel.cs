/*
 * Keeps a Windows Phone pivot panel's items in step with its Value text and styling. A Value
 * change splits the text at spaces, strips leading dashes from each name, and replaces Items with
 * new unstyled buttons. Any other change restyles the existing buttons, and a Size change also
 * resets the width to NaN. ButtonsNew lists every item name once, lazily, without filtering.
 */
namespace TeldeRex.ViewModel.Properties {

    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using TeldeRex.ObjectModel;
    using TeldeRex.Converters.ConverterHelper;
    using System.Linq;

    public class WindowsPhonePivotPanelViewModel : UIBaseViewModel {

        private TeldeRex.ObjectModel.WindowsPhonePivotPanel windowsPhonePivotPanel;

        /// <summary>
        /// Filled only on the first read of ButtonsNew and never reset here.
        /// </summary>
        private List<string> windowsPhonePivotPanelButtons;

        public List<string> ButtonsNew {

            get {

                if (this.windowsPhonePivotPanelButtons == null) {

                    this.windowsPhonePivotPanelButtons = this.GetButtonsList();
                }

                return this.windowsPhonePivotPanelButtons;
            }

        }

        public WindowsPhonePivotPanelViewModel(TeldeRex.ObjectModel.WindowsPhonePivotPanel windowsPhonePivotPanel) : base(windowsPhonePivotPanel) {

            this.windowsPhonePivotPanel = windowsPhonePivotPanel;
            // Styles existing items before any change event so they match the panel.
            this.RefreshButtonsProperties();
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e) {


            if (e.PropertyName == WindowsPhonePivotPanel.PropertyNames.Value) {

                // New buttons get no styling or state here; they take on the panel's styling only
                // after a later non-Value change.
                this.windowsPhonePivotPanel.Items = this.PivotBarItems(this.windowsPhonePivotPanel.Value);
            }

            // A Size change matches here too, so it both restyles the buttons and, below, resets
            // the width.
            if (e.PropertyName != WindowsPhonePivotPanel.PropertyNames.Value) {

                this.RefreshButtonsProperties();
            }

            if (e.PropertyName == ControlPropertyNames.Size) {
                this.windowsPhonePivotPanel.Width = double.NaN;
            }


        }

        private List<string> GetButtonsList() {

            // Casts Control to ButtonBar and each item to Button, keeping every name in order.
            return ((ButtonBar)this.Control).Items.Cast<Button>().Select(item => item.Name).ToList();
        }

        private Collection<ButtonBase> PivotBarItems(string value) {

            Collection<ButtonBase> buttons = new Collection<ButtonBase>();

            string[] buttonNameCollection = StringParser.ParsStringToArray(value, " ");

            for (int i = 0; i < buttonNameCollection.Length; i++) {

                // Strips all leading dashes, e.g. "--Home" becomes "Home"; "---" becomes an empty
                // name, because the loop stops once the string is empty.
                while (buttonNameCollection[i].StartsWith("-")) {
                    buttonNameCollection[i] = buttonNameCollection[i].Remove(0, 1);
                }
                Button button = new Button() { Name = buttonNameCollection[i] };

                buttons.Add(button);
            }

            return buttons;
        }

        private void RefreshButtonsProperties() {

            // Each item is cast to Button before it is styled.
            foreach (Button button in this.windowsPhonePivotPanel.Items) {

                this.SetButtonProperties(button);
            }
        }

        /// <summary>
        /// Copies the panel's five styling properties onto one button.
        /// </summary>
        private void SetButtonProperties(Button button) {

            button.Color = this.windowsPhonePivotPanel.Color;
            button.BackColor = this.windowsPhonePivotPanel.BackColor;
            button.FontSize = this.windowsPhonePivotPanel.FontSize;
            button.FontStyle = this.windowsPhonePivotPanel.FontStyle;
            button.FontFamily = this.windowsPhonePivotPanel.FontFamily;
        }
    }
}
