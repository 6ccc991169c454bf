/*
 * Implements one entry of a menu bar that shows header content and can hold child items in a popup
 * sub menu. After the template is applied, the item climbs its logical parents to find the owning
 * MenuBar. Orientation, arrow, first-level column width, separator width and fill, animation
 * durations and delays all read settings from that root. Mouse, click and focus handlers open,
 * close and mark items through the root's ClickMenuBarItem, FirstLevelExecuteAction and
 * RecursiveExecuteAction. Opening or closing a popup flips its children's Visibility, which each
 * child's listener turns into its Shown or Hidden visual state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using System.Collections;
using System.Collections.Specialized;
using System.Threading;
using VELDATIX.Controls.Enums;

namespace VELDATIX.Controls
{
    [TemplatePart(Name = "PART_SubMenu", Type = typeof(Popup))]
	[TemplatePart(Name = "PART_VerticalSeparator", Type = typeof(Rectangle))]
    [ContentProperty("Content")]
    public class MenuBarItem : ItemsControl
    {
        #region fields

        #region parts

        private Popup SubMenu { get; set; }
		private Rectangle VerticalSeparator { get; set; }
        /// <summary>
        /// Owning MenuBar located in OnApplyTemplate; the Update methods skip their work while it
        /// is null.
        /// </summary>
        protected MenuBar Root { get; set; }
        private StackPanel LayoutRoot { get; set; }
        private Path Arrow { get; set; }
        private Grid LayoutGrid { get; set; }
        private ContentPresenter ContentPlaceholder { get; set; }

        #endregion

        /// <summary>
        /// Set by MouseEnter on the item just entered, after the root's RecursiveExecuteAction has
        /// cleared it on the items it visits.
        /// </summary>
        private bool IsMouseOver { get; set; }

        #endregion

        #region constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MenuBarItem()
        {
            // Selects the theme style whose template supplies the PART_ elements read in
            // OnApplyTemplate.
            DefaultStyleKey = typeof(MenuBarItem);
            MouseEnter += new MouseEventHandler(MenuBarItem_MouseEnter);
            MouseLeave += new MouseEventHandler(MenuBarItem_MouseLeave);
            LostFocus += new RoutedEventHandler(MenuBarItem_LostFocus);
            MouseLeftButtonDown += new MouseButtonEventHandler(MenuBarItem_MouseLeftButtonDown);
        }

        #endregion

        #region methods

        /// <summary>
        /// Called when the template's tree has been generated.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            SubMenu = GetTemplateChild("PART_SubMenu") as Popup;
            VerticalSeparator = GetTemplateChild("PART_VerticalSeparator") as Rectangle;
            LayoutRoot = GetTemplateChild("PART_LayoutRoot") as StackPanel;
            Arrow = GetTemplateChild("PART_Arrow") as Path;
            LayoutGrid = GetTemplateChild("PART_LayoutGrid") as Grid;
            ContentPlaceholder = GetTemplateChild("PART_Content") as ContentPresenter;
            // Starting from this item, climbs FrameworkElement.Parent until a MenuBar is found or
            // the chain ends; Root stays null when there is no MenuBar ancestor.
            DependencyObject outer = this; //we need outer because inner may return null sometimes
            Root = outer as MenuBar;
            while (outer != null && Root == null)
            {
                outer = (outer as FrameworkElement).Parent;
                Root = outer as MenuBar;
            }
            // These calls come after the search because each reads Root. UpdateOrientation also
            // refreshes the arrow, UpdateDisableFirstLevelContent the separator width, and
            // UpdateTransitionDuration the animation delays.
            UpdateOrientation();
            UpdateDisableFirstLevelContent();
            UpdateTransitionDuration();
            // Pushes any Content set before the template existed into PART_Content, since the
            // property callback did nothing while ContentPlaceholder was null.
            OnContentPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
            UpdateVerticalSeparatorFill();
            if (SubMenu != null)
            {
                // Children are collapsed when the popup closes and made visible when it opens;
                // each child's Visibility listener turns that into its Hidden or Shown state.
                SubMenu.Closed += delegate(object sender, EventArgs args)
                {
                    foreach (MenuBarItem mbItem in Items)
                    {
						mbItem.Visibility = Visibility.Collapsed;
                    }
                };
                SubMenu.Opened += delegate(object sender, EventArgs args)
                {
                    foreach (MenuBarItem mbItem in Items)
                    {
                        mbItem.Visibility = Visibility.Visible;
                    }
                };
            }
            // Listens to this item's own Visibility, so its parent's popup opening and closing
            // drive its animation.
            RegisterForNotification("Visibility", this, OnVisibilityPropertyChanged);
        }

        /// <summary>
        /// Called when the System.Windows.Controls.ItemsControl.Items property changes.
        /// </summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            // The arrow depends on Items.Count, so adding the first child or removing the last one
            // toggles it.
            UpdateArrow();
        }

        /// <summary>
        /// Registers an attached property named "ListenName" plus the source property name, with
        /// the callback in its metadata. It then binds that property to the named property of
        /// element, so every change of the source value fires the callback.
        /// </summary>
        private static void RegisterForNotification(string propertyName, FrameworkElement element, PropertyChangedCallback callback)
        {
            //bind to a depedency property
            Binding b = new Binding(propertyName) { Source = element };
            var prop = System.Windows.DependencyProperty.RegisterAttached("ListenName" + propertyName,
                typeof(object), element.GetType(),
                new PropertyMetadata(callback));

            element.SetBinding(prop, b);
        }

		private void OnVisibilityPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only Collapsed and Visible map to states; Hidden leaves the visual state unchanged.
            switch ((Visibility)e.NewValue)
            {
                case Visibility.Collapsed:
                    VisualStateManager.GoToState(this, "Hidden", true);
                    break;
                case Visibility.Visible:
                    // Opacity drops to zero first, so the item stays invisible during any
                    // BeginTime delay before the Shown storyboard fades it in.
                    SetOpacityToZero();
                    VisualStateManager.GoToState(this, "Shown", true);
                    break;
            }
        }

        /// <summary>
        /// Set opacity to zero for performace increase.
        /// </summary>        
        protected virtual void SetOpacityToZero()
        {
            if (LayoutRoot != null)
            {
                LayoutRoot.Opacity = 0;
            }
        }

        #region events

        void MenuBarItem_MouseLeave(object sender, MouseEventArgs e)
        {
            VisualStateManager.GoToState(this, "Normal", true);
            // Only MouseMove mode closes the first-level menus on leave. The delayed work returns
            // to the UI thread through Dispatcher.BeginInvoke because Close touches the popup. It
            // closes only if this item's IsMouseOver is still true, which a MouseEnter on another
            // item clears.
            if (Root.DisappearMode == DisappearMode.MouseMove)
            {
                //waiting for 50 ms to resque odd situations (e.g. ToolTip appearance)
                ThreadPool.QueueUserWorkItem(delegate(object state)
                    {
                        System.Threading.Thread.Sleep(50);
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (IsMouseOver)
                            {
                                Root.FirstLevelExecuteAction(mbItem => mbItem.Close());
                            }
                        }));
                    });
            }
        }

        void MenuBarItem_MouseEnter(object sender, MouseEventArgs e)
        {
            VisualStateManager.GoToState(this, "MouseOver", true);
            // Hover opens sub menus in OnMouseOver mode at every level, and in Hybrid mode only
            // below the first level; && binds tighter than ||.
            bool appearOnMouseOver = Root.AppearMode == AppearMode.OnMouseOver || Root.AppearMode == AppearMode.Hybrid && Root != Parent;
            if (appearOnMouseOver)
            {
                //find prev MenuBarItem in parent ItemsControl
                foreach (var item in (Parent as ItemsControl).Items)
                {
                    // The first sibling still marked as moused over is the previously hovered one;
                    // its popup closes before this one opens.
                    var mbItem = item as MenuBarItem;
                    if (mbItem.IsMouseOver)
                    {
                        mbItem.SubMenu.IsOpen = false;
                        break;
                    }
                }
            }
            //unmouse all menu bar items
            Root.RecursiveExecuteAction(mbItem => mbItem.IsMouseOver = false);
            IsMouseOver = true;

            if (appearOnMouseOver)
            {
                SubMenu.IsOpen = true;
                // Focus lets LostFocus close the menus later in FocusLossAndMouseMove mode.
                Focus();
            }
        }

        /// <summary>
        /// Closes only this item's popup; callers spread it over items through the root's Execute
        /// helpers.
        /// </summary>
        private void Close()
        {
            if (SubMenu != null)
            {
                SubMenu.IsOpen = false;
            }
        }

        void MenuBarItem_LostFocus(object sender, RoutedEventArgs e)
        {
            // In FocusLossAndMouseMove mode the first-level menus close unless focus moved to
            // another item under the same root, so moving between items of one menu keeps it open.
            MenuBarItem mbItem = FocusManager.GetFocusedElement() as MenuBarItem;
            if (Root.DisappearMode == DisappearMode.FocusLossAndMouseMove &&
                (mbItem == null || mbItem.Root != Root))
            {
                Root.FirstLevelExecuteAction(item => item.Close());
            }
        }

        void MenuBarItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The root hears about every click before any open or close happens.
            Root.ClickMenuBarItem(this, e);
            // An item with no sub menu of its own is a command: its click closes the menus.
            if (Root.CloseOnClick || Items.Count == 0)
            {
                Root.RecursiveExecuteAction(mbItem => mbItem.Close());
            }
            else if (Root.AppearMode == AppearMode.OnClick || Root.AppearMode == AppearMode.Hybrid && Root == Parent)
            {
                //close previos opened submenu
                foreach (var item in (Parent as ItemsControl).Items)
                {
                    var mbItem = item as MenuBarItem;
                    // Stops at the first open sibling popup, the one left from the previous click
                    // at this level.
                    if(mbItem.SubMenu.IsOpen)
                    {
                        mbItem.SubMenu.IsOpen = false;
                        break;
                    }
                }
                SubMenu.IsOpen = true;
                Focus();
            }
        }

        #endregion

		internal void UpdateShowVerticalSeparator()
		{
			if (VerticalSeparator != null && Root != null)
			{
				// With ShowVerticalSeparator off the width is 0. With it on, first-level items get
				// 0 when DisableFirstLevelContent is set and 2 otherwise, and nested items always
				// get 2. Example: first-level item, Show true, Disable true gives 0; a nested item
				// gives 2.
				VerticalSeparator.Width = Root.ShowVerticalSeparator && (!Root.ShowVerticalSeparator || Root != Parent || !Root.DisableFirstLevelContent) ? 2 : 0;
			}
		}

        internal virtual void UpdateOrientation()
        {
            if (LayoutRoot != null && Root != null && Parent == Root)
            {
                // A first-level item lays its content across the bar's direction: a vertical bar
                // gives a horizontal row and a horizontal bar a vertical stack.
                LayoutRoot.Orientation = Root.Orientation == Orientation.Vertical ? Orientation.Horizontal : Orientation.Vertical;
            }
            UpdateArrow();
        }

        private void UpdateArrow()
        {
            if (LayoutRoot != null && Root != null && Arrow != null)
            {
                // First-level items in a vertical bar never show the arrow; every other item shows
                // it only while it has children.
                if (Root.Orientation == Orientation.Vertical
                   && Parent == Root)
                {
                    Arrow.Visibility = Visibility.Collapsed;
                }
                else
                {
                    if (Items.Count == 0)
                    {
                        Arrow.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        Arrow.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        internal void UpdateDisableFirstLevelContent()
        {
            if (LayoutGrid != null && Root != null && Root == Parent)
            {
                // For first-level items, column 0 of PART_LayoutGrid shrinks to 0 when
                // DisableFirstLevelContent is set and sizes to its content otherwise. The
                // separator width follows the same flag, so it is refreshed next.
                LayoutGrid.ColumnDefinitions[0].Width = Root.DisableFirstLevelContent ? new GridLength(0) : GridLength.Auto;
            }
            UpdateShowVerticalSeparator();
        }
        
        /// <summary>
        /// Flattens the visual state groups on element into the timelines of all their states'
        /// storyboards, skipping null groups, states, storyboards and children. A null element
        /// yields an empty sequence, and the query runs lazily when enumerated.
        /// </summary>
        protected static IEnumerable<Timeline> GetAllTimelines(FrameworkElement element)
        {
            if (element != null)
            {
                IEnumerable<VisualStateGroup> stateGroups = VisualStateManager.GetVisualStateGroups(element).Cast<VisualStateGroup>().Where(x => x != null && x.States != null);
                IEnumerable<VisualState> states = stateGroups.SelectMany(x => x.States.Cast<VisualState>()).Where(x => x != null && x.Storyboard != null && x.Storyboard.Children != null);
                return states.SelectMany(x => x.Storyboard.Children);
            }
            else
            {
                return Enumerable.Empty<Timeline>();
            }
        }
        
        /// <summary>
        /// Same flattening, limited to states whose Name equals state.
        /// </summary>
        protected static IEnumerable<Timeline> GetTimelinesWithSpecifiedState(string state, FrameworkElement element)
        {
            if (element != null)
            {
                IEnumerable<VisualStateGroup> stateGroups = VisualStateManager.GetVisualStateGroups(element).Cast<VisualStateGroup>().Where(x => x != null && x.States != null);
                IEnumerable<VisualState> states = stateGroups.SelectMany(x => x.States.Cast<VisualState>()).Where(x => x != null && x.Storyboard != null && x.Storyboard.Children != null && x.Name == state);
                return states.SelectMany(x => x.Storyboard.Children);
            }
            else
            {
                return Enumerable.Empty<Timeline>();
            }
        }
        
        /// <summary>
        /// Virtual so a subclass can choose which element holds the visual states; the base uses
        /// PART_LayoutRoot.
        /// </summary>
        protected virtual IEnumerable<Timeline> GetAllTimelines()
        {
            return GetAllTimelines(LayoutRoot);
        }

        protected virtual IEnumerable<Timeline> GetTimelinesWithSpecifiedState(string state)
        {
            return GetTimelinesWithSpecifiedState(state, LayoutRoot);
        }

        internal void UpdateTransitionDuration()
        {
            if (Root != null)
            {
                var x = this.GetAllTimelines();
                // Every storyboard child gets the root's TransitionDuration, then delays are
                // recomputed because they are multiples of it.
                foreach (Timeline timeline in x)
                {
                    timeline.Duration = Root.TransitionDuration;
                }
            }
            UpdateAnimationSequence();
        }

        internal void UpdateAnimationSequence()
        {
            ItemsControl parent = Parent as ItemsControl;
            if (parent != null && Root != null)
            {
                // counter is the item's position among non-separator siblings, counted from the
                // start for Ascending or from the end for Descending. Example with A, separator, B
                // and 0.2 s duration: Ascending gives B index 2 minus one separator, so 1 and a
                // 0.2 s start. Descending gives A 3-0-1=2, minus the one separator among the last
                // two, so also 0.2 s.
                int counter = 0;
                switch (Root.AnimationSequence)
                {
                    case AnimationSequence.Simultaneously:
                        counter = 0;
                        break;
                    case AnimationSequence.Ascending:
                        counter = parent.Items.IndexOf(this);
                        counter = counter - parent.Items.Take(counter).Count(x => x is MenuBarSeparator);
                        break;
                    case AnimationSequence.Descending:
                        counter = parent.Items.Count - parent.Items.IndexOf(this) - 1;
                        counter = counter - parent.Items.Reverse().Take(counter).Count(x => x is MenuBarSeparator);
                        break;
                }
                // Goes through the virtual overload, so a separator delays its own element's
                // timelines.
                foreach (Timeline timeline in this.GetTimelinesWithSpecifiedState("Shown"))
                {
                    timeline.BeginTime = TimeSpan.FromSeconds(counter * Root.TransitionDuration.TimeSpan.TotalSeconds);
                }
            }
        }

        internal void UpdateVerticalSeparatorFill()
        {
            if (VerticalSeparator != null && Root != null)
            {
                VerticalSeparator.Fill = Root.VerticalSeparatorFill;
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Because of the ContentProperty attribute, elements written inside the tag in XAML land
        /// here rather than in Items.
        /// </summary>
        public object Content
        {
            get
            {
                return GetValue(ContentProperty);
            }
            set
            {
                SetValue(ContentProperty, value);
            }
        }

        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(MenuBarItem), new PropertyMetadata(null, OnContentPropertyChanged));

        private static void OnContentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Also called from OnApplyTemplate with default event args, so it reads Content rather
            // than e.NewValue.
            MenuBarItem menuBarItem = d as MenuBarItem;
            if (menuBarItem.ContentPlaceholder != null)
            {
                //detach content first to avoid error
                DependencyObject dep = menuBarItem.Content as DependencyObject;
                if (dep != null)
                {
                    // An element can have only one visual parent, so a current parent, taken to be
                    // a ContentPresenter, releases it before this presenter takes it.
                    DependencyObject parent = VisualTreeHelper.GetParent(dep);
                    if (parent != null)
                    {
                        (parent as ContentPresenter).Content = null;
                    }
                }
                menuBarItem.ContentPlaceholder.Content = menuBarItem.Content;
            }
        }

        /// <summary>
        /// Plain string with an empty default; nothing in this class reads it.
        /// </summary>
        public string Header
        {
            get
            {
                return (string)GetValue(HeaderProperty);
            }
            set
            {
                SetValue(HeaderProperty, value);
            }
        }

        public static readonly DependencyProperty HeaderProperty =
          DependencyProperty.Register("Header", typeof(string), typeof(MenuBarItem), new PropertyMetadata(""));

        #endregion
    }
}
