/*
 * Keeps an accordion's button items in step with its text Value and its FontFamily. The base class
 * hooks ControlPropertyChanged to the accordion's PropertyChanged. A "Value" change rebuilds Items
 * by parsing the text, and a "FontFamily" change pushes the font onto every existing button. While
 * parsing, a line that starts with a dash is folded into the previous button's name instead of
 * making a new button. ButtonsNew exposes the item names, read once and then cached.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Represents the properties view model of an accordion.
    /// </summary>
    public class AccordionViewModel : UIBaseViewModel
    {
        #region Fields
        /// <summary>
        /// Same instance the base class holds as Control, kept under its concrete type so Items,
        /// Value and FontFamily can be reached.
        /// </summary>
        private Accordion accordion;
        /// <summary>
        /// Stays null until ButtonsNew is first read.
        /// </summary>
        private List<String> buttonsNew;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AccordionViewModel"/> class.
        /// </summary>
        /// <param name="accordion">The accordion.</param>
        public AccordionViewModel(Accordion accordion)
            : base(accordion)
        {
            this.accordion = accordion;
            // Must run after the field is set, because SetButtonStyle reads the font from
            // this.accordion.
            UpdateButtonsEnabled();
        }
        #endregion

        #region Methods

        private static List<String> GetButtonsNew(Accordion accordion)
        {
            List<String> buttons = new List<String>();
            // The foreach casts each item to Button, so every item in Items has to be a Button.
            foreach (TeldeRex.ObjectModel.Button buttonBase in accordion.Items)
            {
                buttons.Add(buttonBase.Name);
            }
            return buttons;
        }

        private Collection<ButtonBase> GetButtonCollection(string value)
        {
            Collection<ButtonBase> buttons = new Collection<ButtonBase>();
            string[] buttonsString = value.Split('\r');
            // Index of the last button added, which always equals buttons.Count - 1; -1 means no
            // button exists yet.
            int lastbutton = -1;
            for (int i = 0; i < buttonsString.Length; i++)
            {
                // Splitting on '\r' leaves the '\n' of a CRLF pair at the start of the next piece;
                // these loops remove every leading and trailing '\n'.
                while (buttonsString[i].StartsWith("\n"))
                {
                    buttonsString[i] = buttonsString[i].Remove(0, 1);
                }
                while (buttonsString[i].EndsWith("\n"))
                {
                    buttonsString[i] = buttonsString[i].Remove(buttonsString[i].Length - 1, 1);
                }
                // Example: "File\r\n- Open\r\nEdit" yields "File", "- Open" and "Edit"; "- Open"
                // turns into "Open", the File button is renamed "File\rOpen", and two buttons
                // result. A dash line that comes before any button becomes a button and keeps its
                // dash.
                if (buttonsString[i].StartsWith("-") && lastbutton > -1)
                {
                    // Drops the dash and, when present, the single space after it.
                    buttonsString[i] = buttonsString[i].Remove(0, buttonsString[i].StartsWith("- ") ? 2 : 1);
                    buttons[lastbutton].Name += "\r" + buttonsString[i];
                    continue;
                }

                // Every other piece, including an empty one, becomes its own button styled with
                // the accordion's font.
                Button button = new Button {Name = buttonsString[i]};
                SetButtonStyle(button);
                buttons.Add(button);
                lastbutton++;
            }
            return buttons;
        }

        private void UpdateButtonsEnabled()
        {
            foreach (TeldeRex.ObjectModel.Button button in this.accordion.Items)
            {
                SetButtonStyle(button);
            }
        }

        private void SetButtonStyle(Button button)
        {
            button.FontFamily = accordion.FontFamily;
        }

        /// <summary>
        /// Handles a property change of the accordion.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                // Replaces the whole Items collection; the list cached by ButtonsNew is not
                // touched here.
                accordion.Items = GetButtonCollection(accordion.Value);
            }

            if (e.PropertyName == "FontFamily")
            {
                this.UpdateButtonsEnabled();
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
                    // Names are collected only on first access, and later reads return this same
                    // list.
                    this.buttonsNew = GetButtonsNew(accordion);
                }
                return this.buttonsNew;
            }
        }
        #endregion
    }
}
