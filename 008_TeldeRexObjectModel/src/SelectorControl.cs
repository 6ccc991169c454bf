/*
 * Items control that tracks a selected item by name and keeps a matching index. Setting Selection
 * stores the name, then looks up the first item whose Name equals it to update SelectedIndex, and
 * only after that raises the change notification.
 */
using System.Linq;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public class SelectorControl : ItemsControl
    {
        protected string sel;
        private int _selectedIndex;

        public SelectorControl()
        {
            sel = "";
        }

        [DataMember(EmitDefaultValue = false, Name = "sl")]
        [Browsable(true, Order = 4)]
        public virtual string Selection
        {
            get { return sel; }
            set
            {
                if (sel != value)
                {
                    string oldValue = sel;
                    sel = value;
                    // Example: with Value1, Value2 and Value3, selecting "Value3" gives index 2.
                    // An unmatched name makes FirstOrDefault return null, and IndexOf then gives
                    // -1 when no item is null. Equals is case-sensitive, so "value3" also gives
                    // -1.
                    this.SelectedIndex = Items.IndexOf(Items.FirstOrDefault(x => x.Name.Equals(sel)));
                    OnPropertyChanged("Selection", value, oldValue);
                }
            }
        }

        /// <summary>
        /// Not serialized and raises no notification; only the Selection setter keeps it in step
        /// with sel.
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { _selectedIndex = value; }
        }

        private void ChangeColors(uint oldSelectedIndex, uint newSelectedIndex)
        {
            var buttonBase = Items[(int)newSelectedIndex];
            buttonBase.BackColor = buttonBase.BackColor - 50;

            buttonBase = Items[(int)oldSelectedIndex];
            buttonBase.BackColor = buttonBase.BackColor + 50;
        }
    }
}
