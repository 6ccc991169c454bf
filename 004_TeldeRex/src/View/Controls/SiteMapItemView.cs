/*
 * Shows one site-map entry whose display properties are all derived from a SiteMapItem. Changing
 * Item, Name, LeftBorder or RightBorder runs ReloadItemValues. That method copies the item's name,
 * exposes its ItemsText as Children, and recomputes the LineVisible and LineFatherItemVisible
 * visibilities. Children, LineVisible and LineFatherItemVisible have no change callbacks, so a
 * value set on them directly lasts only until the next reload overwrites it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;
namespace TeldeRex.View.Controls
{
    [AdornerTypeAttribute(ProjectEnums.AdornerType.Base)]
    public class SiteMapItemView : UIBaseTextView
    {
        public SiteMapItemView()
            : base()
        {
            DefaultStyleKey = typeof(SiteMapItemView);
        }
        /// <summary>
        /// Nothing is derived until Item is first set, because the default null raises no change
        /// callback.
        /// </summary>
        public static readonly DependencyProperty ItemProperty = DependencyProperty.Register("Item",
        typeof(SiteMapItem), typeof(SiteMapItemView),
         new PropertyMetadata(null, new PropertyChangedCallback(OnItemPropertyChanged)));
        public SiteMapItem Item
        {
            get { return (SiteMapItem)GetValue(ItemProperty); }
            set { SetValue(ItemProperty, value); }
        }
        /// <summary>
        /// Recomputes every derived value from the current Item and border settings. It is
        /// re-entered when its own Name assignment changes Name; the second pass writes the same
        /// value, so the dependency property raises no further change and the recursion stops.
        /// </summary>
        void ReloadItemValues()
        {
            if (Item != null)
            {
                // While Item is set, Name follows Item.Name: assigning a different Name triggers a
                // reload that writes Item.Name back. With Item null, Name keeps whatever was set.
                Name = Item.Name;
            }           
            // A null or empty ItemsText gives Children null and a collapsed line rather than an
            // empty collection. For example, an item with two ItemsText entries gives Children set
            // to that list and LineVisible set to Visible.
            if (Item != null && Item.ItemsText != null && Item.ItemsText.Count > 0)
            {              
                    this.Children = Item.ItemsText;
                    this.LineVisible = Visibility.Visible;
                
            }
            else
            {
                    this.Children = null;
                    LineVisible = Visibility.Collapsed;
            }
            // Becomes Visible when either border is Visible and Collapsed when both are Collapsed.
            // A Hidden border with no Visible one matches neither branch, so the previous value
            // stays.
            if (LeftBorder == Visibility.Visible || RightBorder == Visibility.Visible || LeftBorder == Visibility.Visible && RightBorder == Visibility.Visible)
            {
                    LineFatherItemVisible = Visibility.Visible;
            }
            else if (LeftBorder == Visibility.Collapsed && RightBorder == Visibility.Collapsed)
            {
                LineFatherItemVisible  = Visibility.Collapsed;            
            }
        }
        public static readonly DependencyProperty ChildrenProperty = DependencyProperty.Register("Children",
typeof(Collection<SiteMapItem>), typeof(SiteMapItemView), new PropertyMetadata(null));
        public Collection<SiteMapItem> Children
        {
            get { return (Collection<SiteMapItem>)GetValue(ChildrenProperty); }
            set { SetValue(ChildrenProperty, value); }
        }
        public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name",
        typeof(string), typeof(SiteMapItemView), new PropertyMetadata(null, new PropertyChangedCallback(OnNamePropertyChanged)));
        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }
        /// <summary>
        /// Both borders default to Collapsed, so LineFatherItemVisible keeps its Visible default
        /// only until the first reload, which turns it Collapsed.
        /// </summary>
        public static readonly DependencyProperty LeftBorderProperty = DependencyProperty.Register("LeftBorder",
        typeof(Visibility), typeof(SiteMapItemView), new PropertyMetadata(Visibility.Collapsed, new PropertyChangedCallback(OnLeftBorderPropertyChanged)));
        public Visibility LeftBorder
        {
            get { return (Visibility)GetValue(LeftBorderProperty); }
            set { SetValue(LeftBorderProperty, value); }
        }
        public static readonly DependencyProperty RightBorderProperty = DependencyProperty.Register("RightBorder",
typeof(Visibility), typeof(SiteMapItemView), new PropertyMetadata(Visibility.Collapsed, new PropertyChangedCallback(OnRightBorderPropertyChanged)));
        public Visibility RightBorder
        {
            get { return (Visibility)GetValue(RightBorderProperty); }
            set { SetValue(RightBorderProperty, value); }
        }
        public static readonly DependencyProperty LineVisibleProperty = DependencyProperty.Register("LineVisible",
typeof(Visibility), typeof(SiteMapItemView), new PropertyMetadata(Visibility.Collapsed));
        public Visibility LineVisible
        {
            get { return (Visibility)GetValue(LineVisibleProperty); }
            set { SetValue(LineVisibleProperty, value); }
        }
        public static readonly DependencyProperty LineFatherItemVisibleProperty = DependencyProperty.Register("LineFatherItemVisible",
typeof(Visibility), typeof(SiteMapItemView), new PropertyMetadata(Visibility.Visible));
        public Visibility LineFatherItemVisible
        {
            get { return (Visibility)GetValue(LineFatherItemVisibleProperty); }
            set { SetValue(LineFatherItemVisibleProperty, value); }
        }
        static void OnItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SiteMapItemView)d).ReloadItemValues();
        }
        static void OnNamePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SiteMapItemView)d).ReloadItemValues();
        }
        static void OnLeftBorderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SiteMapItemView)d).ReloadItemValues();
        }
        static void OnRightBorderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SiteMapItemView)d).ReloadItemValues();
        }
    }
}
