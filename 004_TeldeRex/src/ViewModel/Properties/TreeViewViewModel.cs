/*
 * Keeps a TreeView model's Items in step with its Value text, and exposes the item names as a list
 * of strings. When the model reports a change to Value, the text is split on carriage returns and
 * each piece becomes a new Button, which replaces the whole Items collection. ButtonsNew builds
 * its name list on the first read and caches it, so later edits to Items do not show up in it.
 */
using TeldeRex.Common;
using TeldeRex.ObjectModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace TeldeRex.ViewModel.Properties
{
    public class TreeViewViewModel : UIBaseViewModel
    {
        private TreeView _TreeView;

        public TreeViewViewModel(TreeView treeView)
            : base(treeView)
        {
            _TreeView = treeView;
        }

        private List<string> _ButtonsNew;
        /// <summary>
        /// The list is created lazily from the Items present at the first read and is never
        /// rebuilt.
        /// </summary>
        public List<string> ButtonsNew
        {
            get
            {
                if (_ButtonsNew == null)
                {
                    _ButtonsNew = CreateButtonsNew();
                }

                return _ButtonsNew;
            }
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                // Assigns a new collection instead of editing the old one. For example, "A\rB"
                // yields two buttons named A and B.
                _TreeView.Items = GetButtons(_TreeView.Value);
            }
        }

        private List<string> CreateButtonsNew()
        {
            var colection = new List<string>();

            // Every item must be a Button, because foreach casts each element to that type and
            // throws on any other type.
            foreach (Button button in ((TreeView)Control).Items)
            {
                colection.Add(button.Name);
            }

            return colection;
        }

        private Collection<ButtonBase> GetButtons(string valueString)
        {
            var colection = new Collection<ButtonBase>();

            // Only '\r' separates names, so text with "\r\n" keeps the '\n' at the start of the
            // next name. An empty string still yields one button with an empty name.
            string[] valueList = valueString.Split('\r');

            for (int i = 0; i < valueList.Length; i++)
            {
                var button = new Button() { Name = valueList[i] };
                colection.Add(button);
            }

            return colection;
        }

    }
}
