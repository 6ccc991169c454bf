// Stand-in for Silverlight's Panel and UIElementCollection: children kept in order, each made a child of the panel.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Controls
{
    [ContentProperty("Children")]
    public abstract class Panel : FrameworkElement
    {
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Panel), new PropertyMetadata(null));
        public static readonly DependencyProperty ZIndexProperty = DependencyProperty.RegisterAttached("ZIndex", typeof(int), typeof(Panel), new PropertyMetadata(0));

        private readonly UIElementCollection children;

        protected Panel()
        {
            children = new UIElementCollection();
            children.Added = e => AddLogicalChild(e);
            children.Removed = e => RemoveLogicalChild(e);
        }

        public UIElementCollection Children { get { return children; } }

        public Brush Background { get { return (Brush)GetValue(BackgroundProperty); } set { SetValue(BackgroundProperty, value); } }

        public bool IsItemsHost { get; internal set; }

        public static int GetZIndex(UIElement element)
        {
            return (int)element.GetValue(ZIndexProperty);
        }

        public static void SetZIndex(UIElement element, int value)
        {
            element.SetValue(ZIndexProperty, value);
        }

        /// <summary>
        /// Children come back in collection order. ZIndex is stored but never used to reorder them,
        /// whereas Silverlight draws children with a higher ZIndex on top.
        /// </summary>
        internal override IEnumerable<UIElement> VisualChildren
        {
            get { return children; }
        }
    }

    public sealed class UIElementCollection : PresentationFrameworkCollection<UIElement>
    {
    }
}
