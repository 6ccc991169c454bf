/*
 * Keeps a radio menu's buttons in step with the control. GetItems splits a new Value string into
 * lines and makes one button per line, appending lines that start with ">" to the name of the
 * button before them. Font family changes are copied to every button. ButtonsNew lists the button
 * names for the property view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class RadioMenuViewModel : UIBaseViewModel
    {
        private RadioMenu control;
        private List<string> buttons;

        /// <summary>
        /// Filled from Items on first read and cached. Unlike LinkBar, no name is filtered out, and
        /// the list is never refreshed.
        /// </summary>
        public List<string> ButtonsNew
        {
            get
            {
                if (buttons == null)
                {
                    buttons = GetButtons();
                }
                return buttons;
            }
        }

        public RadioMenuViewModel(RadioMenu radioMenu)
            : base(radioMenu)
        {
           control = radioMenu;
           // Gives the existing items the menu's font family as soon as the view model is created.
           UpdateFontFamily();
        }

        /// <summary>
        /// Only Value and font family changes are handled; the base handler is not called.
        /// </summary>
        protected override void ControlPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ConstService.CONTROL_VALUE)
            {
                control.Items = GetItems(control.Value);
            }
            if (e.PropertyName == ConstService.CONTROL_FONT_FAMILY)
            {
                UpdateFontFamily();
            }
        }

        private List<string> GetButtons()
        {
            var res = new List<string>();
            foreach (Button button in ((RadioMenu)Control).Items)
            {
                res.Add(button.Name);
            }
            return res;
        
        }

        /// <summary>
        /// Example: Value "Red\r&gt; Dark\rBlue" splits into "Red", "&gt; Dark" and "Blue". "Red"
        /// becomes button 0. "&gt; Dark" loses two characters and is joined on as "Red" +
        /// CONTROL_SYMBOL_END + "Dark". "Blue" becomes button 1.
        /// </summary>
        private Collection<ButtonBase> GetItems(string name)
        {
            Collection<ButtonBase> res = new Collection<ButtonBase>();
            string[] names = name.Split('\r');
            // Index of the last button added, -1 while res is empty; it goes up by one for each
            // new button.
            int prevIndex = -1;
            for (int i = 0; i < names.Length; i++)
            {
                while (names[i].StartsWith("*"))
                    names[i] = names[i].Remove(0, 1);
                // Splitting only on '\r' can leave '\n' characters in a name; trailing ones are
                // removed here.
                while (names[i].EndsWith("\n"))
                    names[i] = names[i].Remove(names[i].Length - 1, 1);
                // A ">" line with no button before it becomes a button of its own. At most two
                // leading characters are removed.
                if (names[i].StartsWith(">") && prevIndex > -1)
                {
                    names[i] = names[i].Remove(0, Math.Min(2, names[i].Length));
                    // Only the earlier button's name changes, and it already has its font family.
                    res[prevIndex].Name = res[prevIndex].Name + ConstService.CONTROL_SYMBOL_END + names[i];
                }
                else
                {
                    var newItem = new Button {Name = names[i]};
                    UpdateFontFamily(newItem);
                    res.Add(newItem);
                    prevIndex++;
                }
            }
            return res;
        }

        /// <summary>
        /// Each item must be a Button for the foreach cast.
        /// </summary>
        private void UpdateFontFamily()
        {
            foreach (Button item in control.Items)
            {
                UpdateFontFamily(item);
            }
        }

        private void UpdateFontFamily(Button button)
        {

            button.FontFamily = control.FontFamily;
        }
    }
}
