/*
 * Keeps an Android context menu's button items in step with its text Value and its FontFamily.
 * ControlPropertyChanged, subscribed by the base class, rebuilds Items from Value whenever "Value"
 * changes and restyles the existing buttons whenever "FontFamily" changes. The text is split into
 * lines, and a line beginning with a dash continues the previous button's name rather than
 * starting a new one. ButtonsNew returns the item names, computed on first read and cached
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Represents the properties view model of an Android context menu.
    /// </summary>
    public class AndroidContextMenuViewModel : UIBaseViewModel
    {
        #region Fields
        /// <summary>
        /// The menu passed to the base constructor, typed concretely for access to Items, Value and
        /// FontFamily.
        /// </summary>
        private AndroidContextMenu androidContextMenu;
        /// <summary>
        /// Cache behind ButtonsNew; null until that property is first read.
        /// </summary>
        private List<String> buttonsNew;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AndroidContextMenuViewModel"/> class.
        /// </summary>
        /// <param name="androidContextMenu">The android context menu.</param>
        public AndroidContextMenuViewModel(AndroidContextMenu androidContextMenu)
            : base(androidContextMenu)
        {
            this.androidContextMenu = androidContextMenu;
            // Applies the menu's font to the items already present; the field has to be assigned
            // first because SetButtonStyle reads it.
            UpdateButtonsEnabled();
        }
        #endregion

        #region Methods

        private static List<String> GetButtonsNew(AndroidContextMenu androidContextMenu)
        {
            List<String> buttons = new List<String>();
            // Each item is cast to Button by the foreach, so an item of another type throws
            // InvalidCastException.
            foreach (TeldeRex.ObjectModel.Button buttonBase in androidContextMenu.Items)
            {
                buttons.Add(buttonBase.Name);
            }
            return buttons;
        }

        private Collection<ButtonBase> GetButtonCollection(string value)
        {
            Collection<ButtonBase> buttons = new Collection<ButtonBase>();
            string[] buttonsString = value.Split('\r');
            // Tracks the index of the newest button (buttons.Count - 1); -1 until the first one is
            // added.
            int lastbutton = -1;
            for (int i = 0; i < buttonsString.Length; i++)
            {
                // CRLF text split on '\r' leaves '\n' at the edges of the pieces, and these two
                // loops strip it from both ends.
                while (buttonsString[i].StartsWith("\n"))
                {
                    buttonsString[i] = buttonsString[i].Remove(0, 1);
                }
                while (buttonsString[i].EndsWith("\n"))
                {
                    buttonsString[i] = buttonsString[i].Remove(buttonsString[i].Length - 1, 1);
                }
                // A dash line is merged into the previous button only if one exists; otherwise it
                // becomes a button with the dash kept.
                if (buttonsString[i].StartsWith("-") && lastbutton > -1)
                {
                    // Only the dash is removed, so "- Open" after "File" renames that button to
                    // "File\r Open" with the space kept.
                    buttonsString[i] = buttonsString[i].Remove(0, 1);
                    buttons[lastbutton].Name += "\r" + buttonsString[i];
                    continue;
                }

                // Pieces that are not continuations become buttons, empty pieces too.
                Button button = new Button {Name = buttonsString[i]};
                SetButtonStyle(button);
                buttons.Add(button);
                lastbutton++;            }
            return buttons;
        }

        private void UpdateButtonsEnabled()
        {
            foreach (TeldeRex.ObjectModel.Button button in androidContextMenu.Items)
            {
                SetButtonStyle(button);
            }
        }

        private void SetButtonStyle(Button button)
        {
            button.FontFamily = androidContextMenu.FontFamily;
        }

        /// <summary>
        /// Handles a property change of the context menu.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                // The new collection replaces Items; the cached ButtonsNew list stays as it was.
                this.androidContextMenu.Items = GetButtonCollection(androidContextMenu.Value);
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
                // The ?? style check means GetButtonsNew runs at most once per instance.
                if (buttonsNew == null) this.buttonsNew = GetButtonsNew(androidContextMenu);
                return this.buttonsNew;
            }
        }
        #endregion
    }
}
