/*
 * Keeps an Android pivot panel's buttons in step with its comma-separated Value and its
 * appearance. The base class routes the panel's PropertyChanged into ControlPropertyChanged. A
 * "Value" change rebuilds Items, one button per comma piece, and turns AutoSize on. A change to
 * any of five style properties copies them onto every button again. Width and Height changes are
 * overwritten with double.NaN, and Selection reads and writes the selection through the panel
 * viewed as a ButtonBar.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Represents the properties view model of an Android pivot panel.
    /// </summary>
    public class AndroidPivotPanelViewModel : UIBaseViewModel
    {
        #region Fields

        /// <summary>
        /// Held under its concrete type and also cast to ButtonBar for Items and Selection.
        /// </summary>
        private AndroidPivotPanel androidPivotPanel;
        /// <summary>
        /// Lazily filled cache for ButtonsNew.
        /// </summary>
        private List<String> buttonsNew;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AndroidPivotPanelViewModel"/> class.
        /// </summary>
        /// <param name="androidPivotPanel">The android pivot panel.</param>
        public AndroidPivotPanelViewModel(AndroidPivotPanel androidPivotPanel)
            : base(androidPivotPanel)
        {
            this.androidPivotPanel = androidPivotPanel;
            // Runs once the field is set, giving buttons already in Items the panel's colors and
            // font.
            UpdateButtonsEnabled();
        }

        #endregion

        #region Methods

        private static List<String> GetButtonsNew(AndroidPivotPanel androidPivotPanel)
        {
            List<String> buttons = new List<String>();
            // Items is read through a ButtonBar cast here, and every item is cast to Button by the
            // foreach.
            foreach (Button buttonBase in ((ButtonBar) androidPivotPanel).Items)
            {
                buttons.Add(buttonBase.Name);
            }
            return buttons;
        }

        private Collection<ButtonBase> GetButtonCollection(string value)
        {
            Collection<ButtonBase> buttons = new Collection<ButtonBase>();
            // Pieces are split on ',' only, and there is no dash grouping or trailing trim:
            // "Home,\nNews, Sports" gives "Home", "News" and " Sports", keeping the space.
            string[] buttonsString = value.Split(',');
            for (int i = 0; i < buttonsString.Length; i++)
            {
                while (buttonsString[i].StartsWith("\n")) buttonsString[i] = buttonsString[i].Remove(0, 1);
                Button button = new Button {Name = buttonsString[i]};
                SetButtonStyle(button);
                buttons.Add(button);
            }
            return buttons;
        }

        private void UpdateButtonsEnabled()
        {
            foreach (Button button in androidPivotPanel.Items)
            {
                SetButtonStyle(button);
            }
        }

        /// <summary>
        /// Copies five appearance values from the panel, so every button matches the panel after a
        /// rebuild or a style change.
        /// </summary>
        private void SetButtonStyle(Button button)
        {
            button.Color = androidPivotPanel.Color;
            button.BackColor = androidPivotPanel.BackColor;
            button.FontSize = androidPivotPanel.FontSize;
            button.FontStyle = androidPivotPanel.FontStyle;
            button.FontFamily = androidPivotPanel.FontFamily;
        }

        /// <summary>
        /// Handles a property change of the pivot panel.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                this.androidPivotPanel.Items = GetButtonCollection(androidPivotPanel.Value);
                // AutoSize is switched on after each rebuild of Items.
                androidPivotPanel.AutoSize = true;
            }
            // Any one of these five property names restyles all current buttons.
            if (e.PropertyName == "BackColor" || e.PropertyName == "Color" || e.PropertyName == "FontSize" ||
                e.PropertyName == "FontStyle" || e.PropertyName == "FontFamily")
            {
                this.UpdateButtonsEnabled();
            }
            // Whatever Width or Height is set, the handler then replaces it with double.NaN.
            if (e.PropertyName == "Width")
            {
                this.androidPivotPanel.Width = double.NaN;
            }
            if (e.PropertyName == "Height")
            {
                this.androidPivotPanel.Height = double.NaN;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the names of the buttons.
        /// </summary>
        public List<String> ButtonsNew
        {
            get
            {
                if (buttonsNew == null)
                {
                    this.buttonsNew = GetButtonsNew(androidPivotPanel);
                }
                return this.buttonsNew;
            }
        }

        /// <summary>
        /// Setting null, an empty string or the current value does nothing; any other value is
        /// written to the ButtonBar's Selection.
        /// </summary>
        public String Selection
        {
            get
            {
                return ((ButtonBar) androidPivotPanel).Selection;
            }
            set
            {
                if (!String.IsNullOrEmpty(value) && value != ((ButtonBar) androidPivotPanel).Selection)
                {
                    ((ButtonBar) androidPivotPanel).Selection = value;
                }
            }
        }

        #endregion
    }
}
