// Stand-in for Silverlight's ItemsControl and ItemCollection: items or ItemsSource (followed when it is observable), item containers
// made for the loaded control (ItemContainerGenerator) and put in the ItemsPanel's panel when there is one, element items as
// children. Nothing is laid out.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace System.Windows.Controls
{
    [ContentProperty("Items")]
    public class ItemsControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ItemsControl), new PropertyMetadata(null, OnItemsSourceChanged));
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ItemsControl), new PropertyMetadata(null));
        /// <summary>
        /// ItemsPanel defaults to null in this stub, so a control without one puts its containers
        /// directly under itself as visual children. In Silverlight the default template builds a
        /// StackPanel to host them.
        /// </summary>
        public static readonly DependencyProperty ItemsPanelProperty = DependencyProperty.Register("ItemsPanel", typeof(ItemsPanelTemplate), typeof(ItemsControl), new PropertyMetadata(null));
        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(ItemsControl), new PropertyMetadata(""));
        public static readonly DependencyProperty ItemContainerStyleProperty = DependencyProperty.Register("ItemContainerStyle", typeof(Style), typeof(ItemsControl), new PropertyMetadata(null));

        private readonly ItemCollection items;
        private readonly ItemContainerGenerator generator;
        private INotifyCollectionChanged observed;
        private Panel itemsHost;

        public ItemsControl()
        {
            items = new ItemCollection(this);
            generator = new ItemContainerGenerator(this);
        }

        public ItemCollection Items { get { return items; } }

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public DataTemplate ItemTemplate { get { return (DataTemplate)GetValue(ItemTemplateProperty); } set { SetValue(ItemTemplateProperty, value); } }
        public ItemsPanelTemplate ItemsPanel { get { return (ItemsPanelTemplate)GetValue(ItemsPanelProperty); } set { SetValue(ItemsPanelProperty, value); } }
        public string DisplayMemberPath { get { return (string)GetValue(DisplayMemberPathProperty); } set { SetValue(DisplayMemberPathProperty, value); } }
        public Style ItemContainerStyle { get { return (Style)GetValue(ItemContainerStyleProperty); } set { SetValue(ItemContainerStyleProperty, value); } }

        public ItemContainerGenerator ItemContainerGenerator { get { return generator; } }

        public static ItemsControl GetItemsOwner(DependencyObject element)
        {
            var panel = element as Panel;
            return panel != null && panel.IsItemsHost ? panel.VisualParent as ItemsControl : null;
        }

        public static ItemsControl ItemsControlFromItemContainer(DependencyObject container)
        {
            var fe = container as FrameworkElement;
            var parent = fe != null ? fe.Parent ?? fe.VisualParent : null;
            var owner = parent as ItemsControl ?? GetItemsOwner(parent);
            return owner != null && owner.generator.IndexFromContainer(container) >= 0 ? owner : null;
        }

        protected virtual void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
        }

        protected virtual bool IsItemItsOwnContainerOverride(object item)
        {
            return item is UIElement;
        }

        protected virtual DependencyObject GetContainerForItemOverride()
        {
            return new ContentPresenter();
        }

        protected virtual void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            var cc = element as ContentControl;
            if (cc != null && cc != item)
            {
                cc.ContentTemplate = ItemTemplate;
                cc.Content = DisplayValue(item);
            }
            var cp = element as ContentPresenter;
            if (cp != null && cp != item)
            {
                cp.ContentTemplate = ItemTemplate;
                cp.Content = DisplayValue(item);
            }
            var fe = element as FrameworkElement;
            if (fe != null && fe != item)
            {
                fe.DataContext = item;
                if (ItemContainerStyle != null && fe.Style == null) fe.Style = ItemContainerStyle;
            }
        }

        protected virtual void ClearContainerForItemOverride(DependencyObject element, object item)
        {
        }

        private object DisplayValue(object item)
        {
            string path = DisplayMemberPath;
            if (string.IsNullOrEmpty(path) || item == null) return item;
            bool found;
            object v = item;
            foreach (string part in path.Split('.'))
            {
                v = v == null ? null : Data.BindingExpression.GetMember(v, part, out found);
            }
            return v;
        }

        internal void ItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null) foreach (object o in e.OldItems) if (o is UIElement && !(ItemsSource != null)) RemoveLogicalChild(o);
            if (e.NewItems != null) foreach (object o in e.NewItems) if (o is UIElement && ItemsSource == null) AddLogicalChild(o);
            if (e.Action == NotifyCollectionChangedAction.Reset) generator.Clear();
            if (IsLoaded) generator.Refresh();
            OnItemsChanged(e);
        }

        internal override void OnJoiningTree()
        {
            base.OnJoiningTree();
            generator.Refresh();
        }

        internal override IEnumerable<UIElement> VisualChildren
        {
            get
            {
                foreach (UIElement e in base.VisualChildren) yield return e;
                if (itemsHost != null) yield return itemsHost;
                foreach (DependencyObject c in generator.Containers)
                {
                    var u = c as UIElement;
                    if (u != null && (itemsHost == null || u.VisualParent != itemsHost)) yield return u;
                }
                if (ItemsSource == null)
                {
                    foreach (object o in items)
                    {
                        var u = o as UIElement;
                        if (u != null && !generator.Containers.Contains(u)) yield return u;
                    }
                }
            }
        }

        internal DependencyObject MakeContainer(object item)
        {
            DependencyObject container = IsItemItsOwnContainerOverride(item) ? (DependencyObject)item : GetContainerForItemOverride();
            PrepareContainerForItemOverride(container, item);
            return container;
        }

        internal void ReleaseContainer(DependencyObject container, object item)
        {
            ClearContainerForItemOverride(container, item);
        }

        /// <summary>Puts a generated container in the panel the ItemsPanel template builds (made on first use), or under
        /// this control when there is no ItemsPanel.</summary>
        internal void AddContainer(UIElement container, int index)
        {
            if (itemsHost == null && ItemsPanel != null)
            {
                itemsHost = (Panel)ItemsPanel.Build(null);
                itemsHost.IsItemsHost = true;
                AddVisualChild(itemsHost);
            }
            if (itemsHost != null) itemsHost.Children.Insert(Math.Min(index, itemsHost.Children.Count), container);
            else AddVisualChild(container);
        }

        /// <summary>Brings the panel's children in the order of the items after a move.</summary>
        internal void OrderContainers(List<DependencyObject> containers)
        {
            if (itemsHost == null) return;
            int i = 0;
            foreach (DependencyObject c in containers)
            {
                var u = c as UIElement;
                int at = u != null ? itemsHost.Children.IndexOf(u) : -1;
                if (at < 0) continue;
                if (at != i)
                {
                    itemsHost.Children.RemoveAt(at);
                    itemsHost.Children.Insert(i, u);
                }
                i++;
            }
        }

        internal void RemoveContainer(UIElement container)
        {
            if (itemsHost != null && itemsHost.Children.Contains(container)) itemsHost.Children.Remove(container);
            else RemoveVisualChild(container);
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ic = (ItemsControl)d;
            if (ic.observed != null) ic.observed.CollectionChanged -= ic.OnSourceCollectionChanged;
            ic.observed = e.NewValue as INotifyCollectionChanged;
            if (ic.observed != null) ic.observed.CollectionChanged += ic.OnSourceCollectionChanged;
            ic.items.Reload((IEnumerable)e.NewValue);
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            items.Reload(ItemsSource, e);
        }
    }

    public sealed class ItemCollection : PresentationFrameworkCollection<object>, INotifyCollectionChanged
    {
        private readonly ItemsControl owner;
        private bool reloading;

        internal ItemCollection(ItemsControl owner)
        {
            this.owner = owner;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        internal void Reload(IEnumerable source, NotifyCollectionChangedEventArgs change = null)
        {
            reloading = true;
            try
            {
                base.ClearItems();
                if (source != null) foreach (object o in source) base.InsertItem(Count, o);
            }
            finally
            {
                reloading = false;
            }
            Raise(change ?? new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void Check()
        {
            if (!reloading && owner.ItemsSource != null) throw new InvalidOperationException("Operation not supported on read-only collection.");
        }

        protected override void InsertItem(int index, object item)
        {
            Check();
            base.InsertItem(index, item);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
        }

        protected override void RemoveItem(int index)
        {
            Check();
            object item = this[index];
            base.RemoveItem(index);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
        }

        protected override void SetItem(int index, object item)
        {
            Check();
            object old = this[index];
            base.SetItem(index, item);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, old, index));
        }

        protected override void ClearItems()
        {
            Check();
            var old = new List<object>(this);
            base.ClearItems();
            foreach (object o in old) if (o is UIElement) owner.RemoveLogicalChild(o);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void Raise(NotifyCollectionChangedEventArgs e)
        {
            owner.ItemsChanged(e);
            if (CollectionChanged != null) CollectionChanged(this, e);
        }
    }

    public sealed class ItemContainerGenerator
    {
        private readonly ItemsControl owner;
        private readonly List<KeyValuePair<object, DependencyObject>> map = new List<KeyValuePair<object, DependencyObject>>();

        internal ItemContainerGenerator(ItemsControl owner)
        {
            this.owner = owner;
        }

        internal List<DependencyObject> Containers
        {
            get { return map.ConvertAll(p => p.Value); }
        }

        /// <summary>Brings the containers in line with the items: one container per item, in order.</summary>
        internal void Refresh()
        {
            var old = new List<KeyValuePair<object, DependencyObject>>(map);
            map.Clear();
            foreach (object item in owner.Items)
            {
                int i = old.FindIndex(p => Equals(p.Key, item));
                DependencyObject container;
                if (i >= 0)
                {
                    container = old[i].Value;
                    old.RemoveAt(i);
                }
                else
                {
                    container = owner.MakeContainer(item);
                    var u = container as UIElement;
                    // An element item is its own container and, from an ItemsSource, has no parent yet: it joins the host.
                    if (u != null && (container != item || u.VisualParent == null)) owner.AddContainer(u, map.Count);
                    else if (u is FrameworkElement && ((FrameworkElement)u).IsLoaded == false && owner.IsLoaded) ((FrameworkElement)u).JoinTree();
                }
                map.Add(new KeyValuePair<object, DependencyObject>(item, container));
            }
            foreach (var p in old) Release(p);
            owner.OrderContainers(Containers);
        }

        internal void Clear()
        {
            foreach (var p in map) Release(p);
            map.Clear();
        }

        private void Release(KeyValuePair<object, DependencyObject> p)
        {
            owner.ReleaseContainer(p.Value, p.Key);
            var u = p.Value as UIElement;
            if (u != null && (p.Value != p.Key || owner.ItemsSource != null)) owner.RemoveContainer(u);
        }

        public DependencyObject ContainerFromItem(object item)
        {
            foreach (var p in map) if (Equals(p.Key, item)) return p.Value;
            return null;
        }

        public DependencyObject ContainerFromIndex(int index)
        {
            return index >= 0 && index < map.Count ? map[index].Value : null;
        }

        public object ItemFromContainer(DependencyObject container)
        {
            foreach (var p in map) if (p.Value == container) return p.Key;
            return DependencyProperty.UnsetValue;
        }

        public int IndexFromContainer(DependencyObject container)
        {
            return map.FindIndex(p => p.Value == container);
        }
    }

    /// <summary>
    /// An empty element in this stub. The items panel is added straight under the ItemsControl
    /// rather than inside this presenter, unlike Silverlight, where the ItemsPresenter in the
    /// control template hosts the ItemsPanel.
    /// </summary>
    public class ItemsPresenter : FrameworkElement
    {
    }
}
