// Stand-in for the SDK's TreeView and TreeViewItem, and HierarchicalDataTemplate: data items become TreeViewItems whose
// children come from the template's ItemsSource binding.
using System.Collections;
using System.Windows;
using System.Windows.Data;

namespace System.Windows.Controls
{
    public class TreeView : ItemsControl
    {
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(TreeView), new PropertyMetadata(null));
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register("SelectedValue", typeof(object), typeof(TreeView), new PropertyMetadata(null));
        public static readonly DependencyProperty SelectedValuePathProperty = DependencyProperty.Register("SelectedValuePath", typeof(string), typeof(TreeView), new PropertyMetadata(""));

        public object SelectedItem { get { return GetValue(SelectedItemProperty); } }
        public object SelectedValue { get { return GetValue(SelectedValueProperty); } }
        public string SelectedValuePath { get { return (string)GetValue(SelectedValuePathProperty); } set { SetValue(SelectedValuePathProperty, value); } }

        public event RoutedPropertyChangedEventHandler<object> SelectedItemChanged;

        protected virtual void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            if (SelectedItemChanged != null) SelectedItemChanged(this, e);
        }

        protected override bool IsItemItsOwnContainerOverride(object item) { return item is TreeViewItem; }

        protected override DependencyObject GetContainerForItemOverride() { return new TreeViewItem(); }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            TreeViewItem.Prepare(element as TreeViewItem, item, ItemTemplate);
        }

        internal void ItemSelected(TreeViewItem container, object item)
        {
            object old = SelectedItem;
            if (Equals(old, item)) return;
            var previous = FindContainer(this, old);
            if (previous != null && previous != container) previous.IsSelected = false;
            SetLocal(SelectedItemProperty, item);
            bool found;
            SetLocal(SelectedValueProperty, item == null || string.IsNullOrEmpty(SelectedValuePath) ? item : BindingExpression.GetMember(item, SelectedValuePath, out found));
            OnSelectedItemChanged(new RoutedPropertyChangedEventArgs<object>(old, item) { OriginalSource = this });
        }

        private static TreeViewItem FindContainer(ItemsControl owner, object item)
        {
            if (item == null) return null;
            foreach (object o in owner.Items)
            {
                var c = owner.ItemContainerGenerator.ContainerFromItem(o) as TreeViewItem ?? o as TreeViewItem;
                if (c == null) continue;
                if (Equals(o, item) || c == item) return c;
                TreeViewItem inner = FindContainer(c, item);
                if (inner != null) return inner;
            }
            return null;
        }
    }

    public class TreeViewItem : HeaderedItemsControl
    {
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(TreeViewItem), new PropertyMetadata(false, OnIsExpandedChanged));
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(TreeViewItem), new PropertyMetadata(false, OnIsSelectedChanged));

        public bool IsExpanded { get { return (bool)GetValue(IsExpandedProperty); } set { SetValue(IsExpandedProperty, value); } }
        /// <summary>
        /// Selection follows only code that sets IsSelected: a click doesn't select or expand the
        /// item here, unlike the SDK's TreeViewItem, which selects on click and toggles on its
        /// expander or a double click.
        /// </summary>
        public bool IsSelected { get { return (bool)GetValue(IsSelectedProperty); } set { SetValue(IsSelectedProperty, value); } }
        public bool HasItems { get { return Items.Count > 0; } }

        public event RoutedEventHandler Expanded;
        public event RoutedEventHandler Collapsed;
        public event RoutedEventHandler Selected;
        public event RoutedEventHandler Unselected;

        protected override bool IsItemItsOwnContainerOverride(object item) { return item is TreeViewItem; }

        protected override DependencyObject GetContainerForItemOverride() { return new TreeViewItem(); }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            Prepare(element as TreeViewItem, item, ItemTemplate);
        }

        internal static void Prepare(TreeViewItem container, object item, DataTemplate template)
        {
            if (container == null || container == item) return;
            container.Header = item;
            container.HeaderTemplate = template;
            var hierarchical = template as HierarchicalDataTemplate;
            if (hierarchical == null) return;
            container.ItemTemplate = hierarchical.ItemTemplate ?? hierarchical;
            if (hierarchical.ItemContainerStyle != null) container.ItemContainerStyle = hierarchical.ItemContainerStyle;
            var binding = hierarchical.ItemsSource as Binding;
            if (binding != null)
            {
                // Only the path, mode, converter and converter parameter are copied, and the item
                // itself becomes the Source unless the binding names one. Settings such as
                // ElementName or RelativeSource are not carried over, where the SDK evaluates the
                // template's binding against the item as its data context.
                var copy = new Binding(binding.Path != null ? binding.Path.Path : "") { Mode = binding.Mode, Converter = binding.Converter, ConverterParameter = binding.ConverterParameter };
                if (binding.HasSource) copy.Source = binding.Source;
                else copy.Source = item;
                container.SetBinding(ItemsSourceProperty, copy);
            }
        }

        private TreeView ParentTreeView
        {
            get
            {
                for (UIElement p = VisualParent; p != null; p = p.VisualParent)
                {
                    var tv = p as TreeView;
                    if (tv != null) return tv;
                }
                return null;
            }
        }

        private static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var t = (TreeViewItem)d;
            RoutedEventHandler h = (bool)e.NewValue ? t.Expanded : t.Collapsed;
            if (h != null) h(t, new RoutedEventArgs { OriginalSource = t });
        }

        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var t = (TreeViewItem)d;
            bool selected = (bool)e.NewValue;
            RoutedEventHandler h = selected ? t.Selected : t.Unselected;
            if (h != null) h(t, new RoutedEventArgs { OriginalSource = t });
            TreeView tree = t.ParentTreeView;
            if (tree == null) return;
            var owner = (t.Parent ?? t.VisualParent) as ItemsControl;
            object item = owner != null ? owner.ItemContainerGenerator.ItemFromContainer(t) : t;
            if (item == DependencyProperty.UnsetValue) item = t;
            if (selected) tree.ItemSelected(t, item);
            else if (Equals(tree.SelectedItem, item)) tree.ItemSelected(null, null);
        }
    }
}

namespace System.Windows
{
    public class HierarchicalDataTemplate : DataTemplate
    {
        /// <summary>The binding that gives each item's children (evaluated against the item).</summary>
        public BindingBase ItemsSource { get; set; }

        public DataTemplate ItemTemplate { get; set; }

        public Style ItemContainerStyle { get; set; }
    }
}
