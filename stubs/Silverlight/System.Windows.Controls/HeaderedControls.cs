// Stand-in for the SDK/Toolkit headered controls: HeaderedContentControl, HeaderedItemsControl, Expander, TabControl/TabItem.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace System.Windows.Controls
{
    public class HeaderedContentControl : ContentControl
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(HeaderedContentControl), new PropertyMetadata(null));
        public static readonly DependencyProperty HeaderTemplateProperty = DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(HeaderedContentControl), new PropertyMetadata(null));

        public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public DataTemplate HeaderTemplate { get { return (DataTemplate)GetValue(HeaderTemplateProperty); } set { SetValue(HeaderTemplateProperty, value); } }
    }

    public class HeaderedItemsControl : ItemsControl
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(HeaderedItemsControl), new PropertyMetadata(null));
        public static readonly DependencyProperty HeaderTemplateProperty = DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(HeaderedItemsControl), new PropertyMetadata(null));

        public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public DataTemplate HeaderTemplate { get { return (DataTemplate)GetValue(HeaderTemplateProperty); } set { SetValue(HeaderTemplateProperty, value); } }
    }

    public enum ExpandDirection
    {
        Down,
        Up,
        Left,
        Right
    }

    public class Expander : HeaderedContentControl
    {
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(Expander), new PropertyMetadata(false, OnIsExpandedChanged));
        public static readonly DependencyProperty ExpandDirectionProperty = DependencyProperty.Register("ExpandDirection", typeof(ExpandDirection), typeof(Expander), new PropertyMetadata(ExpandDirection.Down));

        public bool IsExpanded { get { return (bool)GetValue(IsExpandedProperty); } set { SetValue(IsExpandedProperty, value); } }
        public ExpandDirection ExpandDirection { get { return (ExpandDirection)GetValue(ExpandDirectionProperty); } set { SetValue(ExpandDirectionProperty, value); } }

        public event RoutedEventHandler Expanded;

        public event RoutedEventHandler Collapsed;

        protected virtual void OnExpanded() { if (Expanded != null) Expanded(this, new RoutedEventArgs { OriginalSource = this }); }

        protected virtual void OnCollapsed() { if (Collapsed != null) Collapsed(this, new RoutedEventArgs { OriginalSource = this }); }

        private static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var x = (Expander)d;
            if ((bool)e.NewValue) x.OnExpanded();
            else x.OnCollapsed();
        }
    }

    public enum Dock
    {
        Left,
        Top,
        Right,
        Bottom
    }

    public class TabControl : ItemsControl
    {
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(TabControl), new PropertyMetadata(-1, OnSelectedIndexChanged));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(TabControl), new PropertyMetadata(null, OnSelectedItemChanged));
        public static readonly DependencyProperty SelectedContentProperty = DependencyProperty.Register("SelectedContent", typeof(object), typeof(TabControl), new PropertyMetadata(null));
        public static readonly DependencyProperty TabStripPlacementProperty = DependencyProperty.Register("TabStripPlacement", typeof(Dock), typeof(TabControl), new PropertyMetadata(Dock.Top));

        private bool syncing;

        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public object SelectedContent { get { return GetValue(SelectedContentProperty); } }
        public Dock TabStripPlacement { get { return (Dock)GetValue(TabStripPlacementProperty); } set { SetValue(TabStripPlacementProperty, value); } }

        public event SelectionChangedEventHandler SelectionChanged;

        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (SelectionChanged != null) SelectionChanged(this, e);
        }

        protected override bool IsItemItsOwnContainerOverride(object item) { return item is TabItem; }

        protected override DependencyObject GetContainerForItemOverride() { return new TabItem(); }

        /// <summary>A tab control keeps one tab selected: the first one added, or the next one when the selected one goes.</summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            int index = SelectedItem == null ? -1 : Items.IndexOf(SelectedItem);
            if (index < 0 && Items.Count > 0) index = Math.Min(Math.Max(SelectedIndex, 0), Items.Count - 1);
            if (index != SelectedIndex || !Equals(index < 0 ? null : Items[index], SelectedItem)) Select(index);
        }

        internal void TabSelected(TabItem tab)
        {
            int i = Items.IndexOf(tab);
            if (i < 0) i = ItemContainerGenerator.IndexFromContainer(tab);
            if (i >= 0) SelectedIndex = i;
        }

        private static void OnSelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var t = (TabControl)d;
            if (!t.syncing) t.Select((int)e.NewValue, (int)e.OldValue, t.SelectedItem);
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var t = (TabControl)d;
            if (!t.syncing) t.Select(e.NewValue == null ? -1 : t.Items.IndexOf(e.NewValue), t.SelectedIndex, e.OldValue);
        }

        private void Select(int index)
        {
            Select(index, SelectedIndex, SelectedItem);
        }

        private void Select(int index, int oldIndex, object oldItem)
        {
            if (index >= Items.Count) index = Items.Count - 1;
            object item = index >= 0 ? Items[index] : null;
            syncing = true;
            try
            {
                SetLocal(SelectedIndexProperty, index);
                SetLocal(SelectedItemProperty, item);
                var tab = item as TabItem ?? ItemContainerGenerator.ContainerFromItem(item) as TabItem;
                SetLocal(SelectedContentProperty, tab != null ? tab.Content : item);
                for (int i = 0; i < Items.Count; i++)
                {
                    var t = Items[i] as TabItem ?? ItemContainerGenerator.ContainerFromIndex(i) as TabItem;
                    if (t != null) t.SetSelectedSilently(i == index);
                }
            }
            finally
            {
                syncing = false;
            }
            if (Equals(item, oldItem)) return;
            OnSelectionChanged(new SelectionChangedEventArgs(oldItem != null ? new List<object> { oldItem } : new List<object>(), item != null ? new List<object> { item } : new List<object>()) { OriginalSource = this });
        }
    }

    public class TabItem : HeaderedContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(TabItem), new PropertyMetadata(false, OnIsSelectedChanged));

        private bool silent;

        public bool IsSelected { get { return (bool)GetValue(IsSelectedProperty); } set { SetValue(IsSelectedProperty, value); } }

        public Dock TabStripPlacement { get { var owner = TabControlParent; return owner != null ? owner.TabStripPlacement : Dock.Top; } }

        private TabControl TabControlParent
        {
            get { return (Parent ?? VisualParent) as TabControl; }
        }

        internal void SetSelectedSilently(bool value)
        {
            silent = true;
            try { IsSelected = value; }
            finally { silent = false; }
        }

        protected virtual void OnSelected(RoutedEventArgs e) { }

        protected virtual void OnUnselected(RoutedEventArgs e) { }

        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            IsSelected = true;
        }

        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tab = (TabItem)d;
            var args = new RoutedEventArgs { OriginalSource = tab };
            if ((bool)e.NewValue) tab.OnSelected(args);
            else tab.OnUnselected(args);
            if (tab.silent || !(bool)e.NewValue) return;
            TabControl owner = tab.TabControlParent;
            if (owner != null) owner.TabSelected(tab);
        }
    }
}
