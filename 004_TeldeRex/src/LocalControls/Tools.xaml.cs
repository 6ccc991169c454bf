/*
 * Hosts the toolbox tabs, turns a chosen item into a new element and reports it, and keeps a list
 * of recently added types. At construction every tab menu, Recent included, is passed to
 * ControlFilter so unsuitable items are hidden. Selecting an item creates a BaseElement from its
 * type name into _tempElement. A click places it at the selected page's default position at once,
 * while a drag shows its view under the adorner until mouse-up. Both paths end in OnAdditem, which
 * updates the Recent list, raises AddItem and runs AddItemCommand. The recent list can be loaded
 * from and saved to a semicolon-separated string of type names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

using TeldeRex.Controls;
using TeldeRex.View.Controls;
using TeldeRex.Extensions;
using TeldeRex.Misc;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.ProjectEnums;
using TeldeRex.ObjectModel.ProjectEventArgs;
using TeldeRex.ViewModel.EditorViewModel;

namespace TeldeRex.LocalControls
{
    public partial class Tools : UserControl
    {
        /// <summary>
        /// Element built from the latest selected item; it is shared by the selection handler,
        /// OnAdditem and the drag's mouse-up handler.
        /// </summary>
        private BaseElement _tempElement;
        private bool _firstInit = true;
        FishMenu _selectedMenu;
        List<FishMenu> _menuCollection;
        /// <summary>
        /// Recently added items, oldest first, while the Recent tab shows them newest first.
        /// SetRecent keeps this list at 20 entries at most.
        /// </summary>
        List<ResourceItem> _inside_RecentList = new List<ResourceItem>();
        public List<ResourceItem> RecentList
        {
            get { return _inside_RecentList; }
            // Replaces the list and refills the Recent menu in list order; assigning the same
            // instance does nothing.
            set 
            {
                if (_inside_RecentList != value)
                {
                    _inside_RecentList = value;

                    Recent.Items.Clear();
                    int len = _inside_RecentList.Count;
                    for (int i = 0; i < len; i++)
                    {
                        Recent.Items.Add(_inside_RecentList[i]);
                    }
                }
            }
        }

        public FishMenu SelectedTab
        {
            get { return _selectedMenu; }
            set
            {
                if (_selectedMenu != value)
                {
                    _selectedMenu = value;
                }
            }
        }

        public Tools()
        {
            _firstInit = true;

            InitializeComponent();

            #region Init FishMenuCollection
            // The All tab starts as the selected tab.
            _selectedMenu = all;
            List<FishMenu> l_list = new List<FishMenu>();
            l_list.Add(all);
            l_list.Add(big);
            l_list.Add(buttons);
            l_list.Add(basic);
            l_list.Add(Markup);
            l_list.Add(media);
            l_list.Add(text);
            l_list.Add(mobile);
            l_list.Add(metro);
            l_list.Add(Recent);

            _menuCollection = l_list;
            // In a design tool the constructor stops before filtering, which would read the
            // current project from ProjectViewModel.Instance.
            if (DesignerProperties.IsInDesignTool)
            {
                return;
            }

            ControlFilter.FilterMenu(_menuCollection);
            #endregion
        }

        void FishMenuSelectionChanged(object sender, SelectionArgs e)
        {
            ResourceItem customItem = sender as ResourceItem;
            if (customItem != null)
            {
                // A new element is created on every selection, whether it is a drag or a click.
                _tempElement = BaseElementExtensions.CreateUIControl(customItem.TypeName);

                Point startPoint = e.Mouse.GetPosition(this);
                if (e.IsDrag)
                {
                    // Drag path: the tool element under the pointer is reset to Normal, and the
                    // element's view is placed at the pointer and handed to the adorner as if
                    // pressed. The view's mouse-up ends the drag in cordinator_MouseLeftButtonUp.
                    if (_firstInit)
                    {
                        VisualStateManager.GoToState(Ex(e.Mouse.OriginalSource as DependencyObject), "Normal", true);

                        _tempElement.Position = new Position { X = startPoint.X, Y = startPoint.Y };

                        UIBaseView currentObject = _tempElement.CreateView();
                        currentObject.MouseLeftButtonUp += cordinator_MouseLeftButtonUp;

                        adorner.AdornedElement = currentObject;
                        adorner.AdornerType = AdornerType.normal;
                        adorner.OnMouseDown(currentObject, e.Mouse);

                        dragPanel.Children.Add(currentObject);
                    }
                }
                else if (_tempElement != null)
                {
                    // Click path: the default position's bounds are the page size in unzoomed
                    // units, e.g. RootWidth 1000 at Zoom 2 gives maxX 500. ApdatePosition then
                    // recomputes Position before the element is recorded and placed there.
                    ProjectViewModel _prjVM = ProjectViewModel.Instance;
                    _prjVM.Model.SelectedItem.ControlPosition.maxX = _prjVM.Model.SelectedItem.RootWidth /
                                                                     _prjVM.Model.SelectedItem.Zoom;
                    _prjVM.Model.SelectedItem.ControlPosition.maxY = _prjVM.Model.SelectedItem.RootHeight /
                                                                     _prjVM.Model.SelectedItem.Zoom;
                    _prjVM.Model.SelectedItem.ControlPosition.Zoom = _prjVM.Model.SelectedItem.Zoom;
                    _prjVM.Model.SelectedItem.ControlPosition.ApdatePosition();
                    DefaultControlPosition cntrlPos = _prjVM.Model.SelectedItem.ControlPosition;
                    DefaultControlPosition controlPosition = cntrlPos;

                    controlPosition.PuttedElements.Add(_tempElement);
                    _tempElement.Position = controlPosition.Position;

                    var c = ((ResourceItem)(sender)).TypeName;
                    OnAdditem(c);
                }
            }
        }

        /// <summary>
        /// Order is the recent list first, then the AddItem event, then the command, which runs
        /// only if it accepts the element.
        /// </summary>
        private void OnAdditem(string customItemName)
        {
            SetRecent(customItemName);
            if (AddItem != null)
                AddItem(this, new AddItemArgs(_tempElement));
            if (this.AddItemCommand != null && this.AddItemCommand.CanExecute(_tempElement))
                this.AddItemCommand.Execute(_tempElement);   
        }
        private void SetRecent(string customItemName)
        {
            // Scans the whole list; if the name repeats, oldIndex ends at its last match.
            bool TypeIsNewTo = true;
            int oldIndex = -1;
            for (int i = 0; i < _inside_RecentList.Count; i++)
            {
                if (_inside_RecentList[i].TypeName == customItemName)
                {
                    TypeIsNewTo = false;
                    oldIndex = i;
                }
            }
            if (TypeIsNewTo)
            {
                // At 20 entries the oldest one (index 0) is dropped before appending.
                if (_inside_RecentList.Count > 19)
                {
                    _inside_RecentList.RemoveAt(0);
                }
                // New entries use the type name as their image key too.
                ResourceItem ResourceItemNew = new ResourceItem()
                {
                    ImageUrl = customItemName,
                    TypeName = customItemName,
                    Visibility = true
                };
                _inside_RecentList.Add(ResourceItemNew);
                Recent.Items.Clear();
                for (int i = _inside_RecentList.Count - 1; i >= 0; i--)
                {
                    Recent.Items.Add(_inside_RecentList[i]);
                }
            }
            else
            {
                // A known type moves one place toward the end, which is one place up in the
                // newest-first Recent menu, by swapping with its neighbour; the last entry stays
                // put. For example, [A,B,C] with A chosen becomes [B,A,C].
                if (oldIndex < _inside_RecentList.Count - 1)
                {
                    ResourceItem item = _inside_RecentList[oldIndex];
                    _inside_RecentList[oldIndex] = _inside_RecentList[oldIndex + 1];
                    _inside_RecentList[oldIndex + 1] = item;
                                    
                    Recent.Items.Clear();
                    for (int i = _inside_RecentList.Count - 1; i >= 0; i--)
                    {
                        Recent.Items.Add(_inside_RecentList[i]);
                    }
                }
            }
            // The Recent tab is shown after any addition, new or repeated.
            RecentTab.Visibility = Visibility.Visible;
        }

        public void SetRecentList(string[] recentItemNames)
        {
            // Only the last 20 names are taken, so 25 names skip 5. They are appended to the
            // existing list rather than replacing it.
            foreach (var name in ((recentItemNames.Length > 19) ? recentItemNames.Skip<string>(recentItemNames.Length - 20) : recentItemNames))
            {
                ResourceItem ResourceItemNew = new ResourceItem()
                {
                    ImageUrl = name,
                    TypeName = name,
                    Visibility = true
                };
                _inside_RecentList.Add(ResourceItemNew);
            }
            Recent.Items.Clear();
            for (int i = _inside_RecentList.Count - 1; i >= 0; i--)
            {
                Recent.Items.Add(_inside_RecentList[i]);
            }
            if ((_inside_RecentList.Count > 0) && (RecentTab.Visibility == Visibility.Collapsed))
            {
                RecentTab.Visibility = Visibility.Visible;
            }
        }
        public string SetRecentString()
        {
            if (_inside_RecentList.Count > 0)
            {
                // Names are joined oldest first with a trailing separator, which is then cut off:
                // [A,B] gives "A;B;" and then "A;B". An empty list returns null instead.
                string s = RecentList.Aggregate("", (current, item) => current + (item.TypeName + ";"));
                if (s.Length > 1)
                    s = s.Substring(0, s.Length - 1);
                return s;
            }
            else
                return null;
        }

        /// <summary>
        /// Ends a drag by clearing the adorner and the drag layer. The element is added only when
        /// its Y lies beyond this control's ActualHeight, and its Y is then shifted up by that
        /// height. The added name is the dropped view's runtime type name minus its last four
        /// characters.
        /// </summary>
        void cordinator_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            adorner.AdornedElement = null;
            dragPanel.Children.Clear();

            if (_tempElement.Position.Y <= base.ActualHeight) return;
            _tempElement.Position.Y -= this.ActualHeight;
            string customItemName = sender.GetType().Name;
            customItemName = customItemName.Substring(0, customItemName.Length - 4);
            OnAdditem(customItemName);
        }

        /// <summary>
        /// Walks the visual parents of d, starting above d itself, and returns the first
        /// ToolElement, or null on reaching the root.
        /// </summary>
        static ToolElement Ex(DependencyObject d)
        {
            DependencyObject parent = d;
            while ((parent = VisualTreeHelper.GetParent(parent)) != null)
            {
                if ((parent) is ToolElement)
                    return (parent) as ToolElement;

            }
            return null;
        }

        #region AddItemEvent and Command
        public event EventHandler<AddItemArgs> AddItem;

        /// <summary>
        /// Command run after the AddItem event when its CanExecute accepts the new element; it
        /// defaults to null.
        /// </summary>
        public static DependencyProperty AddItemCommandProperty =
            DependencyProperty.Register("AddItemCommand", typeof(ICommand), typeof(Tools), new PropertyMetadata(null));

        public ICommand AddItemCommand
        {
            get { return this.GetValue(AddItemCommandProperty) as ICommand; }
            set { this.SetValue(AddItemCommandProperty, value); }
        }
        #endregion

        #region SelectionEvent
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Maps the selected tab's header text to its menu: "WP" selects the mobile menu, and an
        /// unknown header leaves SelectedTab as it is. SelectionChanged is raised on every call
        /// regardless.
        /// </summary>
        void ToolMenuSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ToolMenu != null)
            {
                switch (((System.Windows.Controls.TabItem)(((System.Windows.Controls.TabControl)(sender)).SelectedItem)).Header.ToString())
                {
                    case "All":
                        SelectedTab = all;
                        break;
                    case "Big":
                        SelectedTab = big;
                        break;
                    case "Buttons":
                        SelectedTab = buttons;
                        break;
                    case "Basic":
                        SelectedTab = basic;
                        break;
                    case "Markup":
                        SelectedTab = Markup;
                        break;
                    case "Media":
                        SelectedTab = media;
                        break;
                    case "Text":
                        SelectedTab = text;
                        break;
                    case "WP":
                        SelectedTab = mobile;
                        break;
                    case "metro":
                        SelectedTab = metro;
                        break;
                    case "Recent":
                        SelectedTab = Recent;
                        break;
                }
            }

            if (this.SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }
        #endregion
    }
}
