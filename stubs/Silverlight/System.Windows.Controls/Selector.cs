// Stand-in for Silverlight's selection controls: Selector (SelectedIndex/SelectedItem/SelectionChanged), ListBox, ComboBox and their items.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace System.Windows.Controls.Primitives
{
    public abstract class Selector : ItemsControl
    {
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(Selector), new PropertyMetadata(-1, OnSelectedIndexChanged));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(Selector), new PropertyMetadata(null, OnSelectedItemChanged));
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register("SelectedValue", typeof(object), typeof(Selector), new PropertyMetadata(null, OnSelectedValueChanged));
        public static readonly DependencyProperty SelectedValuePathProperty = DependencyProperty.Register("SelectedValuePath", typeof(string), typeof(Selector), new PropertyMetadata(""));

        private bool syncing;

        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public object SelectedValue { get { return GetValue(SelectedValueProperty); } set { SetValue(SelectedValueProperty, value); } }
        public string SelectedValuePath { get { return (string)GetValue(SelectedValuePathProperty); } set { SetValue(SelectedValuePathProperty, value); } }
        public bool? IsSynchronizedWithCurrentItem { get; set; }

        public event SelectionChangedEventHandler SelectionChanged;

        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (SelectionChanged != null) SelectionChanged(this, e);
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (SelectedItem != null && !Items.Contains(SelectedItem)) Select(-1);
            else if (SelectedItem != null && Items.IndexOf(SelectedItem) != SelectedIndex) Select(Items.IndexOf(SelectedItem));
        }

        private static void OnSelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var s = (Selector)d;
            if (s.syncing) return;
            int i = (int)e.NewValue;
            if (i < -1 || i >= s.Items.Count)
            {
                s.syncing = true;
                s.SetLocal(SelectedIndexProperty, e.OldValue);
                s.syncing = false;
                throw new ArgumentOutOfRangeException("value");
            }
            s.Select(i, (int)e.OldValue, s.SelectedItem);
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var s = (Selector)d;
            if (s.syncing) return;
            int i = e.NewValue == null ? -1 : s.Items.IndexOf(e.NewValue);
            if (i < 0 && e.NewValue != null)
            {
                s.syncing = true;
                s.SetLocal(SelectedItemProperty, e.OldValue);
                s.syncing = false;
                return;
            }
            s.Select(i, s.SelectedIndex, e.OldValue);
        }

        /// <summary>A value set from outside selects the item whose SelectedValuePath value it is (none when no item has it).</summary>
        private static void OnSelectedValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var s = (Selector)d;
            if (s.syncing) return;
            string path = s.SelectedValuePath;
            bool found;
            int index = -1;
            for (int i = 0; i < s.Items.Count && index < 0; i++)
            {
                object item = s.Items[i];
                if (Equals(item == null || string.IsNullOrEmpty(path) ? item : Data.BindingExpression.GetMember(item, path, out found), e.NewValue)) index = i;
            }
            if (index != s.SelectedIndex) s.Select(index);
        }

        internal void ContainerSelected(ListBoxItem container, bool selected)
        {
            int index = ItemContainerGenerator.IndexFromContainer(container);
            if (index < 0) return;
            if (selected) SelectedIndex = index;
            else if (SelectedIndex == index) SelectedIndex = -1;
        }

        internal void Select(int index)
        {
            Select(index, SelectedIndex, SelectedItem);
        }

        private void Select(int index, int oldIndex, object oldItem)
        {
            object item = index >= 0 ? Items[index] : null;
            syncing = true;
            try
            {
                SetLocal(SelectedIndexProperty, index);
                SetLocal(SelectedItemProperty, item);
                string path = SelectedValuePath;
                bool found;
                SetLocal(SelectedValueProperty, item == null || string.IsNullOrEmpty(path) ? item : Data.BindingExpression.GetMember(item, path, out found));
            }
            finally
            {
                syncing = false;
            }
            // A selection made here reaches the TwoWay bindings of the selection properties, as a user's choice does.
            foreach (DependencyProperty dp in new[] { SelectedIndexProperty, SelectedItemProperty, SelectedValueProperty })
            {
                var be = GetBindingExpressionBase(dp) as Data.BindingExpression;
                if (be != null) be.OnTargetChanged();
            }
            for (int i = 0; i < Items.Count; i++)
            {
                var container = ItemContainerGenerator.ContainerFromIndex(i) as ListBoxItem;
                if (container != null) container.SetSelectedSilently(i == index);
            }
            if (Equals(item, oldItem) && index == oldIndex) return;
            var removed = oldItem != null ? new List<object> { oldItem } : new List<object>();
            var added = item != null ? new List<object> { item } : new List<object>();
            OnSelectionChanged(new SelectionChangedEventArgs(removed, added) { OriginalSource = this });
        }
    }
}

namespace System.Windows.Controls
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems)
        {
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }

        public IList AddedItems { get; private set; }

        public IList RemovedItems { get; private set; }
    }

    public enum SelectionMode
    {
        Single,
        Multiple,
        Extended
    }

    public class ListBox : System.Windows.Controls.Primitives.Selector
    {
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(SelectionMode), typeof(ListBox), new PropertyMetadata(SelectionMode.Single));

        private readonly ObservableCollection<object> selectedItems = new ObservableCollection<object>();

        public ListBox()
        {
            SelectionChanged += (s, e) =>
            {
                // SelectedItems follows the selection only in Single mode and holds at most one
                // item. In Multiple and Extended modes only SelectAll changes it, while
                // Silverlight adds and removes the items the user picks.
                if (SelectionMode != SelectionMode.Single) return;
                selectedItems.Clear();
                if (SelectedItem != null) selectedItems.Add(SelectedItem);
            };
        }

        public SelectionMode SelectionMode { get { return (SelectionMode)GetValue(SelectionModeProperty); } set { SetValue(SelectionModeProperty, value); } }

        public IList SelectedItems { get { return selectedItems; } }

        /// <summary>
        /// Empty in this stub, whereas Silverlight scrolls the list until the item is in view.
        /// </summary>
        public void ScrollIntoView(object item)
        {
        }

        /// <summary>
        /// Here this only fills SelectedItems with every item. It leaves SelectedIndex,
        /// SelectedItem and the containers' IsSelected as they were and raises no SelectionChanged,
        /// unlike Silverlight's ListBox, which marks the items selected and raises the event.
        /// </summary>
        public void SelectAll()
        {
            selectedItems.Clear();
            foreach (object o in Items) selectedItems.Add(o);
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ListBoxItem;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ListBoxItem();
        }

    }

    public class ListBoxItem : ContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(ListBoxItem), new PropertyMetadata(false, OnIsSelectedChanged));

        private bool silent;

        public bool IsSelected { get { return (bool)GetValue(IsSelectedProperty); } set { SetValue(IsSelectedProperty, value); } }

        internal void SetSelectedSilently(bool value)
        {
            silent = true;
            try { IsSelected = value; }
            finally { silent = false; }
        }

        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var item = (ListBoxItem)d;
            if (item.silent) return;
            var owner = (item.Parent ?? item.VisualParent) as System.Windows.Controls.Primitives.Selector;
            if (owner != null) owner.ContainerSelected(item, (bool)e.NewValue);
        }

        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            IsSelected = true;
        }
    }

    public class ComboBox : System.Windows.Controls.Primitives.Selector
    {
        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(ComboBox), new PropertyMetadata(false, OnIsDropDownOpenChanged));
        public static readonly DependencyProperty MaxDropDownHeightProperty = DependencyProperty.Register("MaxDropDownHeight", typeof(double), typeof(ComboBox), new PropertyMetadata(double.PositiveInfinity));

        public bool IsDropDownOpen { get { return (bool)GetValue(IsDropDownOpenProperty); } set { SetValue(IsDropDownOpenProperty, value); } }
        public double MaxDropDownHeight { get { return (double)GetValue(MaxDropDownHeightProperty); } set { SetValue(MaxDropDownHeightProperty, value); } }
        public bool IsEditable { get { return false; } }
        public object SelectionBoxItem { get { return SelectedItem; } }
        public DataTemplate SelectionBoxItemTemplate { get { return ItemTemplate; } }

        public event EventHandler DropDownOpened;

        public event EventHandler DropDownClosed;

        protected virtual void OnDropDownOpened(EventArgs e)
        {
            if (DropDownOpened != null) DropDownOpened(this, e);
        }

        protected virtual void OnDropDownClosed(EventArgs e)
        {
            if (DropDownClosed != null) DropDownClosed(this, e);
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ComboBoxItem;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ComboBoxItem();
        }

        private static void OnIsDropDownOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var c = (ComboBox)d;
            // Only the DropDownOpened and DropDownClosed events follow the property in this stub.
            // No popup is shown or hidden, and choosing an item does not close the drop-down as it
            // does in Silverlight.
            if ((bool)e.NewValue) c.OnDropDownOpened(EventArgs.Empty);
            else c.OnDropDownClosed(EventArgs.Empty);
        }
    }

    public class ComboBoxItem : ListBoxItem
    {
    }
}
