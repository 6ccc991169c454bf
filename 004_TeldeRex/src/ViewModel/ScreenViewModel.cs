/*
 * Keeps one Screen data model and an observable list of its element views in step, so that adding,
 * removing, pasting and reordering change both sides together. Model edits reach an UndoManager in
 * two ways: property-change events from each subscribed element, and explicit entries pushed by
 * Add, Remove, layering, alignment and moves. The _isUndoing flag suppresses recording while
 * history is being replayed or while Cut removes elements one at a time. Clipboard operations
 * serialize the selected models into a buffer held statically on MainPage and rebuild views from
 * it on paste. Switching CurrentMode adds or removes the feedback view, toggles link display and
 * cursors, and reports undo and redo as unavailable outside the editor, while UI actions arrive
 * through lazily created RelayCommand properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Common;
using TeldeRex.Command;
using TeldeRex.Common;
using TeldeRex.Extensions;
using TeldeRex.Misc;
using TeldeRex.ObjectModel;
using TeldeRex.View;
using TeldeRex.View.Controls;
using NLog;

namespace TeldeRex.ViewModel
{
    /// <summary>
    /// Derives from Model and uses its OnPropertyChanged to notify bindings; the computed
    /// Visibility properties below have no setter and are refreshed only when some other member
    /// raises their name, as ShowProperty, CheckAlignmentsVisibility and the link setters do.
    /// </summary>
    public class ScreenViewModel : Model
    {
        /// <summary>
        /// Step zooming size
        /// </summary>
        private const double ZoomSize = 0.1;

        /// <summary>
        /// Held only so the view can be fetched back through ScreenView; nothing else in this class
        /// reads it.
        /// </summary>
        private ScreenView _screenView;

        #region add/remove control events
        /// <summary>
        /// Each public event here forwards add and remove to a private delegate field, so the class
        /// can null-check that field and invoke it directly, as FireAddControl and OnRemoveControl
        /// do.
        /// </summary>
        event Action<BaseElement> _addControl;
        public event Action<BaseElement> AddControl
        {
            add { _addControl += value; }
            remove { _addControl -= value; }
        }

        /// <summary>
        /// Raised by OnRemoveControl once per element that Remove processes, after its model and
        /// view are gone, including removals made while undoing.
        /// </summary>
        event Action<BaseElement> _removeControl;
        public event Action<BaseElement> RemoveControl
        {
            add { _removeControl += value; }
            remove { _removeControl -= value; }
        }

        /// <summary>
        /// Raised by OnScreenLinkChanged at the end of the LinkID setter, with this view model as
        /// sender and null event args.
        /// </summary>
        event EventHandler _screenLinkChanged;
        public event EventHandler ScreenLinkChanged
        {
            add { _screenLinkChanged += value; }
            remove { _screenLinkChanged -= value; }
        }

        #endregion

        public ScreenView ScreenView
        {
            get
            {
                return _screenView;
            }
            set
            {
                _screenView = value;
            }
        }
        #region members

        /// <summary>
        /// Backing flags for bindings; _editCapsVisible is switched by UpdateView, collapsed
        /// outside the editor and visible in it, while _editNodeVisible changes only through its
        /// public setter.
        /// </summary>
        private Visibility _editNodeVisible = Visibility.Collapsed;
        private Visibility _editCapsVisible = Visibility.Visible;
        /// <summary>
        /// Starts at the default ModeType value; only a different value assigned through
        /// CurrentMode triggers UpdateView.
        /// </summary>
        private ModeType _currentMode;

        /// <summary>
        /// Gets or sets UI Controls
        /// </summary>
        private ObservableCollection<UIBaseView> _controls = new ObservableCollection<UIBaseView>();

        /// <summary>
        /// Gets or sets UI Templates
        /// </summary>
        private ObservableCollection<UIBaseView> _templateControls = new ObservableCollection<UIBaseView>();

        /// <summary>
        /// Used for selection
        /// </summary>
        private UIBaseView _selectedItem = null;

        /// <summary>
        /// Undo/Redo Manager for History
        /// </summary>
        private readonly UndoManager _undoManager = new UndoManager();

        /// <summary>
        /// Data model for UI Presentation
        /// </summary>
        private readonly Screen _screenElement;

        /// <summary>
        /// Undoing State or not
        /// </summary>
        private bool _isUndoing = false;
        private bool _showZoomPopup = false;
        private double _zoomValue = 1.0;
        /// <summary>
        /// Zoom is clamped to these bounds on each assignment; changing a bound later does not
        /// re-clamp the current Zoom until it is next set.
        /// </summary>
        private double _minZoom = 0.2;
        private double _maxZoom = 2.0;
        /// <summary>
        /// Size of the area the screen is shown in, set from outside; ZoomFit divides these by the
        /// size of GetBound.
        /// </summary>
        private double _rootWidth = 0;
        private double _rootHeight = 0;
        /// <summary>
        /// Offsets for default placement of new elements; this class itself only reads the
        /// PuttedElements list on it, removing deleted elements from it in Delete.
        /// </summary>
        private readonly DefaultControlPosition _controlPosition = new DefaultControlPosition { moveX = 150, moveY = 90 };

        /// <summary>
        /// Font written into each element model by AddModel, and into all screen models when
        /// SystemFontFamily changes.
        /// </summary>
        private string _systemFont = "Segoe UI";
        /// <summary>
        /// Set either from a FeedBack element found in the screen model at construction or lazily
        /// by FeedBackInstance; UpdateView works on this field directly rather than through the
        /// property.
        /// </summary>
        private FeedBackView _feedBackControl;
        private bool _isSelected = false;
        private bool _isDraged = false;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Read by SetModeView outside the editor to decide whether linked elements show their link
        /// view; changing it does not by itself refresh the views.
        /// </summary>
        private bool _isLinksVisible = true;
        /// <summary>
        /// Public delegate invoked by ShowProperty with the element whose properties should be
        /// shown; when it is null, ShowProperty only refreshes the link visibilities.
        /// </summary>
        public ShowPropertyHandler ShowPropertyHandler;

        public DefaultControlPosition ControlPosition
        {
            get { return _controlPosition; }
        }

        /// <summary>
        /// The setter raises its notification even when the value is unchanged, so assigning the
        /// same value still refreshes bindings; IsDraged behaves the same way.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected != value)
                    _isSelected = value;

                OnPropertyChanged("IsSelected");
            }
        }

        public bool IsDraged
        {
            get
            {
                return _isDraged;
            }
            set
            {
                if (_isDraged != value)
                    _isDraged = value;

                OnPropertyChanged("IsDraged");
            }
        }

        public bool ShowZoomPopup
        {
            get { return _showZoomPopup; }
            set
            {
                _showZoomPopup = value;

                OnPropertyChanged("ShowZoomPopup");
            }
        }

        public double RootWidth
        {
            get
            {
                return _rootWidth;
            }
            set
            {
                _rootWidth = value;
                OnPropertyChanged("RootWidth");
            }
        }

        public double RootHeight
        {
            get
            {
                return _rootHeight;
            }
            set
            {
                _rootHeight = value;
                OnPropertyChanged("RootHeight");
            }
        }

        public double MaxZoom
        {
            get
            {
                return _maxZoom;
            }
            set
            {
                _maxZoom = value;
                OnPropertyChanged("MaxZoom");
            }
        }

        public double MinZoom
        {
            get
            {
                return _minZoom;
            }

            set
            {
                _minZoom = value;
                OnPropertyChanged("MinZoom");
            }
        }

        /// <summary>
        /// Zoom factor
        /// </summary>
        public double Zoom
        {
            get
            {
                return _zoomValue;
            }

            set
            {
                // Clamps to the current bounds: with the defaults, 2.3 becomes 2.0 and 0.1 becomes
                // 0.2, so Zoom_In at the maximum leaves the value unchanged but still runs the
                // steps below.
                _zoomValue = Math.Min(Math.Max(value, _minZoom), _maxZoom);

                // Any zoom assignment clears the selection, which deselects the previous element's
                // model, and then raises the static InvalidateMeasure event before the Zoom
                // notification.
                SelectedItem = null;

                OnInvalidateMeasure();

                OnPropertyChanged("Zoom");
            }
        }

        /// <summary>
        /// Gets data model
        /// </summary>
        public Screen Screen
        {
            get { return _screenElement; }
        }

        /// <summary>
        /// Gets or sets screen id
        /// </summary>
        public string ID
        {
            get { return _screenElement.ID; }
            // The setter assigns through a BaseElement cast, so it is the ID member as declared on
            // BaseElement that receives the value.
            set
            {
                ((BaseElement)_screenElement).ID = value;
            }
        }

        /// <summary>
        /// Gets or sets link id of the selected control
        /// </summary>
        public string ControlLinkID
        {
            // Reads the link of the selected element's model, returning null when nothing is
            // selected or the selected view has no model.
            get
            {
                if (SelectedItem == null) return null;

                if (SelectedItem.UIControl == null) return null;

                return SelectedItem.UIControl.LinkID;
            }
            // Writes to the selected element's model only; with no selection the value is dropped.
            // After the write it raises the LinkID and RemoveLinkVisible notifications, the latter
            // collapsing the remove-link control when the new value is null or empty.
            set
            {
                if (SelectedItem == null) return;
            
                if (SelectedItem.UIControl == null) return;
                
                SelectedItem.UIControl.LinkID = value;
                
                OnPropertyChanged("LinkID");
                
                OnPropertyChanged("RemoveLinkVisible");
            }
        }

        /// <summary>
        /// Gets or sets screen link ID
        /// </summary>
        public string LinkID
        {
            get
            {
                return _screenElement.LinkID;
            }
            // Order matters: the model is updated first, then the change is sent to collaborators
            // with this screen's current ID and Name, then bindings are notified, and last
            // ScreenLinkChanged is raised. RemoveLayoutExecute sets null, which sends a null link
            // and collapses RemoveTemplateVisible.
            set
            {
                _screenElement.LinkID = value;
                CollaborationCommon.SendScreenCommand(ID, Name, Constants.CommandNames.SetScreenLink, -1, value, "");
                OnPropertyChanged("LinkID");
                OnPropertyChanged("RemoveTemplateVisible");
                OnScreenLinkChanged();
            }
        }

        /// <summary>
        /// Gets or sets Screen Name
        /// </summary>
        public string Name
        {
            get
            {
                return _screenElement.Name;
            }
            set
            {
                _screenElement.Name = value;
                OnPropertyChanged("Name");
            }
        }

        public Visibility EditNodeVisible
        {
            get
            {
                return _editNodeVisible;
            }
            set
            {
                _editNodeVisible = value;
                OnPropertyChanged("EditNodeVisible");
            }
        }

        /// <summary>
        /// Visible when two or more element models have IsSelected set; otherwise visible only if
        /// SelectedItem's runtime type is named GroupView. Example: two selected rectangles give
        /// Visible, one selected rectangle gives Collapsed. A type derived from GroupView has a
        /// different name and does not count. Refreshed through CheckAlignmentsVisibility.
        /// </summary>
        public Visibility AlignmentsVisiblity
        {
            get
            {
                if (_screenElement.Controls == null) return Visibility.Collapsed;

                
                var count = _screenElement.Controls.Count(s => s.IsSelected);
                if (count > 1)
                {
                    return Visibility.Visible;
                }
                if (SelectedItem == null  || !SelectedItem.GetType().Name.Equals("GroupView")) return Visibility.Collapsed;

                return Visibility.Visible;

            }
        }

        /// <summary>
        /// Collapsed when the screen has no link, so the remove-template control shows only while
        /// LinkID holds a non-empty value.
        /// </summary>
        public Visibility RemoveTemplateVisible
        {
            get
            {
                return string.IsNullOrEmpty(LinkID) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public ModeType CurrentMode
        {
            get
            {
                return _currentMode;
            }
            // Only an actual change runs UpdateView, so assigning the current mode again neither
            // notifies nor re-applies the feedback and link views.
            set
            {
                if (_currentMode != value)
                {
                    _currentMode = value;
                    OnPropertyChanged("CurrentMode");
                    UpdateView();
                }
            }
        }

        public string SystemFontFamily
        {
            get
            {
                return _systemFont;
            }
            // After notifying, ApplyFont writes the new family into each element model in the
            // screen; elements added later get it from AddModel.
            set
            {
                _systemFont = value;
                OnPropertyChanged("SystemFontFamily");
                ApplyFont();
            }
        }

        public Visibility EditCapsVisible
        {
            get
            {
                return _editCapsVisible;
            }
            set
            {
                _editCapsVisible = value;
                OnPropertyChanged("EditCapsVisible");
            }
        }

        /// <summary>
        /// Shows the link block whenever the selected view has a model, while RemoveLinkVisible
        /// also needs that model to carry a non-empty link; ShowProperty refreshes both.
        /// </summary>
        public Visibility RemoveLinkBlockVisible
        {
            get
            {
                if (SelectedItem == null) return Visibility.Collapsed;
            
                if (SelectedItem.UIControl == null) return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }

        public Visibility RemoveLinkVisible
        {
            get
            {
                if (SelectedItem == null) return Visibility.Collapsed;

                if (SelectedItem.UIControl == null) return Visibility.Collapsed;

                return string.IsNullOrEmpty(SelectedItem.UIControl.LinkID) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Gets or sets UI Controls
        /// </summary>
        public ObservableCollection<UIBaseView> Controls
        {
            // Views in display order: position in this collection is the z-order, and ChangeIndex
            // and Compute write each model's ZIndex from it. Outside the editor it also contains
            // the feedback view, whose model is not in the screen.
            get { return _controls; }
            set
            {
                _controls = value;
                OnPropertyChanged("Controls");
            }
        }

        /// <summary>
        /// Gets or sets UI Templates
        /// </summary>
        public ObservableCollection<UIBaseView> TemplateControls
        {
            // Template views added by AddTemplate; they are not part of the screen model or of
            // undo history, and CheckTemplateVisibility shows them only in the editor.
            get { return _templateControls; }
            set
            {
                _templateControls = value;
                OnPropertyChanged("TemplateControls");
            }
        }

        public UIBaseView SelectedItem
        {
            get { return _selectedItem; }
            // On a real change the previous model's IsSelected is cleared and the new one's set,
            // the new model's link is written back through ControlLinkID to refresh the link
            // notifications, and alignment visibility is re-evaluated. Assigning null deselects
            // the previous element; assigning the current item does nothing.
            set
            {
                if (_selectedItem != value)
                {
                    if (_selectedItem != null) _selectedItem.UIControl.IsSelected = false;

                    _selectedItem = value;
                    if (_selectedItem != null) _selectedItem.UIControl.IsSelected = true;

                    if (_selectedItem != null && _selectedItem.UIControl != null) { ControlLinkID = _selectedItem.UIControl.LinkID; }

                    OnPropertyChanged("SelectedItem");
                    CheckAlignmentsVisibility();
                }
            }
        }

        #endregion

        #region Undo/Redo Member

        /// <summary>
        /// Used by View to determine whether undo action is applicable or not
        /// </summary>
        public bool CanUndo
        {
            // Outside the editor both CanUndo and CanRedo are false regardless of what the history
            // holds.
            get { return CurrentMode == ModeType.Editor && _undoManager.CanUndo; }
        }

        /// <summary>
        /// Used by View to determine whether redo action is applicable or not
        /// </summary>
        public bool CanRedo
        {
            get { return CurrentMode == ModeType.Editor && _undoManager.CanRedo; }
        }
        #endregion

        #region Feedback  member
        public FeedBackView FeedBackInstance
        {
            // The first read without an existing view creates a FeedBackView around a new FeedBack
            // model named Feedback; the private setter lets construction substitute the one stored
            // in the screen.
            get { return _feedBackControl ?? (_feedBackControl = new FeedBackView { UIControl = new FeedBack { Name = "Feedback" } }); }
            private set
            {
                if (_feedBackControl != value)
                    _feedBackControl = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// IsLinksVisible is set first; CreateExistingNode then builds views from the given screen,
        /// and any exception there is logged rather than thrown, which can leave Controls partly
        /// filled.
        /// </summary>
        public ScreenViewModel(Screen screen)
        {
            IsLinksVisible = true;
            Logger.Info("Model - created");

            _screenElement = screen;
            CreateExistingNode();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Creates UI Item using given Screens Node
        /// </summary>
        private void CreateExistingNode()
        {
            try
            {
                // Each non-feedback element gets a view appended in model order, so the initial
                // view order matches the model order, and a subscription so its later property
                // edits reach undo history.
                foreach (BaseElement control in _screenElement.Controls.Where(w=>!(w is FeedBack)))
                {
                    UIBaseView controlView = control.CreateView();
                    control.PropertyChanged += OnModelChanged;
                    Controls.Add(controlView);
                }

                // The first FeedBack element is taken out of the screen model and kept as the
                // separate feedback view; UpdateView adds that view to Controls only outside the
                // editor.
                BaseElement feaback = _screenElement.Controls.FirstOrDefault(w=>w is FeedBack);

                if (feaback != null)
                {
                    _screenElement.Controls.Remove(feaback);
                    FeedBackInstance = feaback.CreateView() as FeedBackView;
                }

                // Runs after all views exist, because it looks group members up among them.
                CorrectData(Controls);
            }
            catch (Exception ex)
            {
                Logger.Error("Model - Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// For each group view it calls Subscribe on the group, then replaces each group member
        /// with the model of the view that has the same ID, at the same index, so the group and the
        /// views refer to the same objects. Example: a member with ID "x" at index 2 is swapped for
        /// the view model with ID "x", still at index 2; members with no matching view stay as they
        /// are.
        /// </summary>
        private static void CorrectData(IList<UIBaseView> controls)
        {
            try
            {
                try
                {
                    // ToArray snapshots the group views before the loop body changes group item
                    // collections.
                    foreach (var group in controls.Where(w => w.UIControl is Group).ToArray())
                    {
                        var groupModel = group.UIControl as Group;
                        groupModel.Subscribe();
                        for (int i = 0; i < groupModel.Items.Count; i++)
                        {
                            BaseElement model = groupModel.Items[i];

                            for (int j = 0; j < controls.Count; j++)
                            {
                                UIBaseView contorl = controls[j];
                                // A member with a null ID throws here; the inner catch logs it and
                                // the remaining groups are not processed.
                                if (model.ID.Equals(contorl.UIControl.ID))
                                {
                                    var collection = ((Group)group.UIControl).Items;
                                    var index = collection.IndexOf(model);
                                    collection.Remove(model);
                                    collection.Insert(index, contorl.UIControl);
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("CorrectData - Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("CorrectData - Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Records an entry holding the element, a clone taken now, and the given earlier state, so
        /// undo and redo can move between them; this call is not skipped while undoing.
        /// </summary>
        public void UIControlChanged(BaseElement instance, BaseElement old)
        {
            _undoManager.AddCommandToHistory(new UIControlChangedCommand(instance, instance.Clone(), old));
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a view marked as template and appends it to TemplateControls; a null argument is
        /// ignored and the screen model is not touched.
        /// </summary>
        public void AddTemplate(BaseElement control)
        {
            try
            {
                if (control != null)
                {
                    var view = control.CreateView();
                    view.IsTemplate = Visibility.Visible;
                    TemplateControls.Add(view);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("AddTemplate - Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Adds new UI Control to screen
        /// </summary>
        public List<UIBaseView> Add(params BaseElement[] value)
        {
            try
            {
                List<UIBaseView> result = new List<UIBaseView>();

                if (value == null) return null;

                foreach (BaseElement item in value.Where(a => a != null))
                {
                    // AddModel runs before the view is created, so the model is already in the
                    // screen, carries the system font and is subscribed for history when its view
                    // is built.
                    AddModel(item);
         
                    var view = item.CreateView();
                    result.Add(view);

                    // ZIndex -1 or a value past the end appends; otherwise the view goes in at its
                    // stored position. Example: with 5 views, ZIndex 3 inserts at index 3 and
                    // ZIndex 7 appends. This is how the ZIndex stored by Remove puts an element
                    // back where it was when undo re-adds it.
                    if (view.UIControl.ZIndex == -1 || view.UIControl.ZIndex > Controls.Count)
                    {
                        Controls.Add(view);
                    }
                    else
                    {
                        Controls.Insert(view.UIControl.ZIndex, view);
                    }
                    
                    // Moves the view to where it already is, which places the model at the same
                    // index in _screenElement.Controls and writes the final position into ZIndex.
                    ChangeIndex(view, Controls.IndexOf(view));

                    // Looks up TeldeRex.View.Controls.<model type name>View by reflection and runs
                    // its constructor with the model; the created object is not stored, and when
                    // no such type is found nothing happens.
                    Type type = Type.GetType(string.Format("TeldeRex.View.Controls.{0}View", item.GetType().Name));
                    if (type != null)
                    {
                        Activator.CreateInstance(type, new object[] { item });
                    }
                }

                // A call with a single Group returns here, before history and layout invalidation,
                // so adding one group on its own creates no undo entry.
                if (value.Length == 1 && value[0].GetType() == typeof(Group))
                {
                    return result;
                }

                // Skipped while history is being replayed, so redoing an add does not push a new
                // entry.
                if (!_isUndoing)
                {
                    _undoManager.AddCommandToHistory(new AddUIControlCommand(this, value));
                }

                OnInvalidateMeasure();

                return result;
            }
            catch (Exception ex)
            {
                Logger.Error("Add - Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Remove the given UI Control from the screen
        /// </summary>
        public void Remove(params BaseElement[] value)
        {
            try
            {
                if (value == null) return;

                foreach (BaseElement control in value.Where(a => a != null))
                {
                    RemoveModel(control);
                    
                    var currentControl = Controls.FirstOrDefault((i) => i.UIControl.Equals(control));
                    if (currentControl != null)
                    {
                        // The view's position is saved into ZIndex before removal, so re-adding
                        // the same model through Add puts it back at this index. Example: removing
                        // the view at index 2 stores ZIndex 2.
                        currentControl.UIControl.ZIndex = Controls.IndexOf(currentControl);
                    }

                    // When no view matched, currentControl is null and this removes nothing, but
                    // RemoveControl is still raised.
                    Controls.Remove(currentControl);

                    OnRemoveControl(control);
                }

                if (value.Length == 1 && value[0].GetType() == typeof(Group))
                {
                    return;
                }

                if (!_isUndoing)
                {
                    _undoManager.AddCommandToHistory(new RemoveUIControlCommand(this, value));
                }
                OnInvalidateMeasure();
            }
            catch (Exception ex)
            {
                Logger.Error("Remove - Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Re-evaluates both link visibilities for the current selection before handing the element
        /// to ShowPropertyHandler.
        /// </summary>
        public void ShowProperty(BaseElement contol)
        {
            OnPropertyChanged("RemoveLinkVisible");
            OnPropertyChanged("RemoveLinkBlockVisible");
            if (ShowPropertyHandler != null) ShowPropertyHandler(contol);
        }

        public void CheckAlignmentsVisibility()
        {
            OnPropertyChanged("AlignmentsVisiblity");
        }

        /// <summary>
        /// Each template view is visible in the editor and collapsed otherwise; UpdateView calls
        /// this after each mode switch it handles.
        /// </summary>
        public void CheckTemplateVisibility()
        {
            foreach (var item in TemplateControls)
            {
                item.IsTemplate = _currentMode == ModeType.Editor ? Visibility.Visible : Visibility.Collapsed;
               
            }
        }


        /// <summary>
        /// Returns the union rectangle of the given views in zoomed canvas units, from Canvas.Left
        /// and Canvas.Top and ActualWidth and ActualHeight multiplied by Zoom; items that are not
        /// Controls are skipped, and null or empty input gives an empty Rect.
        /// </summary>
        public Rect GetGroupBound(IEnumerable<UIBaseView> list)
        {
            try
            {
                // left and top start high while right and bottom start at zero, so right and
                // bottom are never less than zero. Example at Zoom 1: views at (10,20) sized 30x40
                // and (50,5) sized 10x10 give Rect(10, 5, 50, 55); at Zoom 2 all four numbers
                // double.
                double left = double.MaxValue,
                       top = double.MaxValue,
                       right = 0,
                       bottom = 0;

                if (list == null) return new Rect();

                if (!list.Any()) return new Rect();

                foreach (var item in list)
                {
                    var control = item as Control;
                    if (control == null) continue;

                    var l = Canvas.GetLeft(item)*Zoom;
                    var t = Canvas.GetTop(item)* Zoom;
                    var r = l + (control.ActualWidth * Zoom);
                    var b = t + (control.ActualHeight * Zoom);

                    if (left >= l)
                        left = l;

                    if (top >= t)
                        top = t;

                    if (bottom <= b)
                        bottom = b;

                    if (right <= r)
                        right = r;
                }

                // If no item was a Control, the width here is negative, the Rect constructor
                // throws and the catch returns an empty Rect.
                var result = new Rect(left, top, right - left, bottom - top);

                return result;
            }
            catch(Exception ex)
            {
                Logger.Error("GetGroupBound - Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
                return new Rect();
            }
 
        }

        public Rect GetBound()
        {
            return GetGroupBound(Controls);
        }

        /// <summary>
        /// Only linked views are touched; unlinked ones keep whatever link view they had.
        /// </summary>
        public void UpdateLinksVisibility(bool isVisible)
        {
            foreach (var item in Controls)
            {
                if (!string.IsNullOrEmpty(item.UIControl.LinkID))
                {
                    item.ApplyLinkView(isVisible);
                }
            }
        }

        /// <summary>
        /// Writes the font into each model currently in Screen.Controls; a feedback model taken out
        /// of the screen at construction is not in that collection and is not updated.
        /// </summary>
        private void ApplyFont()
        {
            try
            {
                if (Screen != null && Screen.Controls != null)
                {
                    foreach (BaseElement model in Screen.Controls)
                    {
                        model.FontFamily = _systemFont;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ApplyFont- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }

        }

        /// <summary>
        /// Outside the editor the edit chrome is hidden, the selection cleared, the feedback view
        /// shown and appended last so it sits on top, and its properties shown; in the editor it is
        /// hidden and removed from Controls. SetModeView then runs over Controls, including a
        /// feedback view just added.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                if (_currentMode != ModeType.Editor)
                {
                    EditCapsVisible = Visibility.Collapsed;
                    SelectedItem = null;
                    // Reads the field rather than FeedBackInstance, so the feedback view must
                    // exist before a mode switch; otherwise the exception is logged and the rest
                    // of the update is skipped.
                    _feedBackControl.IsShown = true;
                    Controls.Add(_feedBackControl);
                    ShowProperty(_feedBackControl.UIControl);
                }
                else
                {
                    EditCapsVisible = Visibility.Visible;
                    _feedBackControl.IsShown = false;
                    Controls.Remove(_feedBackControl);

                }
                SetModeView(_currentMode == ModeType.Editor);
                CheckTemplateVisibility();
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateView- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// No change notification; the value is read by SetModeView the next time the mode changes.
        /// </summary>
        public bool IsLinksVisible
        {
            get
            {
                return _isLinksVisible;
            }
            set
            { 
                _isLinksVisible = value;    
            }
        }

        /// <summary>
        /// Linked views get the hand cursor, and their link view is on only outside the editor when
        /// IsLinksVisible is true. In the editor every view gets the arrow cursor, overriding the
        /// hand set just before. Outside the editor each model's IsEditing is collapsed, while the
        /// editor branch leaves IsEditing unchanged.
        /// </summary>
        private void SetModeView(bool isEditMode)
        {
            try
            {
                foreach (UIBaseView control in Controls)
                {
                    if (!string.IsNullOrEmpty(control.UIControl.LinkID))
                    {
                        control.Cursor = Cursors.Hand;
                        if (!isEditMode)
                        {
                            control.ApplyLinkView(_isLinksVisible);
                        }
                        else
                        {
                            control.ApplyLinkView(false);  
                        }
                    }

                    if (isEditMode)
                    {
                        control.Cursor = Cursors.Arrow;
                    }

                    if (!isEditMode)
                    {
                        control.UIControl.IsEditing = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("SetModeView- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Adds a new Ui control to screen control collection
        /// </summary>
        internal void AddModel(BaseElement a)
        {
            try
            {
                if (a != null)
                {
                    a.FontFamily = _systemFont;
                    _screenElement.Controls.Add(a);
                    a.PropertyChanged += OnModelChanged;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("AddModel- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Unsubscribing means later edits to a removed model, such as one held in undo history,
        /// are not recorded.
        /// </summary>
        internal void RemoveModel(BaseElement a)
        {
            try
            {
                if (a != null)
                {
                    _screenElement.Controls.Remove(a);
                    a.PropertyChanged -= OnModelChanged;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("RemoveModel- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Event triggered by UI When Property Chanded
        /// </summary>
        private void OnModelChanged(object sender, PropertyChangedEventArgs a)
        {
            try
            {
                if (!_isUndoing)
                {
                    ModelPropertyChangedEventArgs arg = a as ModelPropertyChangedEventArgs;
                    if (arg == null) return;

                    _undoManager.AddCommandToHistory(new PropertyChangedCommand(sender, arg.NewValue, arg.OldValue, a.PropertyName));
                }
            }
            catch (Exception ex)
            {
                Logger.Error("_modelChanged- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        private void FireAddControl(BaseElement a)
        {
            if (_addControl != null)
            {
                _addControl.Invoke(a);
            }
        }

        private void OnRemoveControl(BaseElement a)
        {
            if (_removeControl != null)
            {
                _removeControl.Invoke(a);
            }
        }

        /// <summary>
        /// The flag brackets the replay so that Add, Remove and model change handlers triggered by
        /// the undone command record nothing; the selection is cleared afterwards. Redo uses the
        /// same bracket but keeps the selection.
        /// </summary>
        public void Undo()
        {
            try
            {
                _isUndoing = true;
                _undoManager.Undo();
                _isUndoing = false;
                SelectedItem = null;
            }
            catch (Exception ex)
            {
                Logger.Error("Undo- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        public void Redo()
        {
            try
            {
                _isUndoing = true;
                _undoManager.Redo();
                _isUndoing = false;
            }
            catch (Exception ex)
            {
                Logger.Error("Redo- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        public void Cut()
        {
            try
            {
                // The selected elements are removed one Remove call each, recorded as one history
                // entry, and then placed in the shared buffer.
                BaseElement[] selectedItems = _screenElement.Controls.Where(a => a.IsSelected).ToArray();

                // With the flag set, each single-element Remove records nothing, and the one
                // RemoveUIControlCommand below covers the whole selection, so one undo restores
                // all cut elements.
                _isUndoing = true;
                foreach (BaseElement control in selectedItems)
                {
                    Remove(control);
                }
                _isUndoing = false;
                _undoManager.AddCommandToHistory(new RemoveUIControlCommand(this, selectedItems));

                // The removed models are serialized into the shared buffer afterwards, so Paste
                // can rebuild them.
                Serialize(selectedItems);

                // The single selected view is then removed with history recording back on, unless
                // it was already removed above.
                if (_selectedItem != null)
                {
                    if (_selectedItem.UIControl != null && !selectedItems.Contains(_selectedItem.UIControl))
                    {
                        Remove(_selectedItem.UIControl);
                    }
                    SelectedItem = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Cut- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        public void Copy()
        {
            // Serializes the selected models into the buffer without changing the screen or
            // history.
            var selectedItems = _screenElement.Controls.Where(a => a.IsSelected).ToArray();
            Serialize(selectedItems);
        }

        public void Paste()
        {
            // A relative offset of (0,0) puts the copies exactly at the positions stored in the
            // buffer.
            Paste(new Point(0, 0), false);
        }

        public void Paste(Point position, bool absolute)
        {
            DeSerialize(position, absolute);
        }

        public void Delete()
        {
            try
            {
                // Each selected model is deselected and dropped from
                // ControlPosition.PuttedElements before removal, and Remove receives the whole
                // array at once, so the deletion forms one undo entry unless it is a single Group.
                var selectedItems = _screenElement.Controls.Where(a => a.IsSelected).ToArray();

                foreach (var control in selectedItems)
                {
                    control.IsSelected = false;
                    ControlPosition.PuttedElements.Remove(control);
                }

                if (selectedItems != null)
                {
                    Remove(selectedItems);
                }

                if (_selectedItem != null)
                {
                    // A selected view whose model was not among the flagged models is removed by a
                    // separate call, and so forms a separate entry.
                    if (_selectedItem.UIControl != null && !selectedItems.Contains(_selectedItem.UIControl))
                    {
                        Remove(_selectedItem.UIControl);
                    }
                    SelectedItem = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Delete- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets IsLocked on each selected model and then clears SelectedItem; UnLock clears the
        /// flag on the selected models but keeps the selection, and UnLockAll clears it on every
        /// model regardless of selection.
        /// </summary>
        public void Lock()
        {
            try
            {
                var items = _screenElement.Controls.Where(a => a.IsSelected).ToArray();

                foreach (BaseElement item in items)
                {
                    item.IsLocked = true;
                }
                SelectedItem = null;
            }
            catch (Exception ex)
            {
                Logger.Error("Lock- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        public void UnLock()
        {
            try
            {

                var items = _screenElement.Controls.Where(a => a.IsSelected).ToArray();

                foreach (BaseElement item in items)
                {
                    item.IsLocked = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("UnLock- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        public void UnLockAll()
        {
            foreach (BaseElement item in _screenElement.Controls)
            {
                item.IsLocked = false;
            }
        }

        /// <summary>
        /// Serialize and store give ui control for clibboard operation
        /// </summary>
        private void Serialize(IEnumerable<BaseElement> controls)
        {
            Buffer = Serializer.ToString(controls);
        }

        /// <summary>
        /// Copies the selection into the buffer and pastes it with a relative offset of (5,5), so
        /// an element at (100,40) is duplicated at (105,45); the buffer keeps the cloned selection
        /// afterwards.
        /// </summary>
        public void Clone()
        {
            Copy();
            DeSerialize(new Point(5, 5), false);
        }

        /// <summary>
        /// Deserialize and pase give controls
        /// </summary>
        private void DeSerialize(Point point, bool absolute)
        {
            try
            {
                foreach (BaseElement control in _screenElement.Controls.Where(a => a.IsSelected).ToArray())
                {
                    control.IsSelected = false;
                }

                if (!string.IsNullOrEmpty(Buffer))
                {
                    BaseElement[] controls = Serializer.DeSerialize<IEnumerable<BaseElement>>(Buffer).ToArray();
                    if (controls != null)
                    {
                        // With absolute set, the block is moved so its top-left corner sits at
                        // point; otherwise point is added as an offset. Example with elements at
                        // (100,50) and (130,80) and point (10,10): absolute gives (10,10) and
                        // (40,40), relative gives (110,60) and (140,90).
                        double minx = double.MaxValue, miny = double.MaxValue;

                        foreach (BaseElement control in controls)
                        {
                            if (control.Position.X < minx) minx = control.Position.X;
                            if (control.Position.Y < miny) miny = control.Position.Y;
                        }

                        foreach (BaseElement control in controls)
                        {
                            control.Position = new Position
                            {
                                X = (absolute ? control.Position.X - minx : control.Position.X) + point.X,
                                Y = (absolute ? control.Position.Y - miny : control.Position.Y) + point.Y
                            };
                            control.IsSelected = true;
                        }

                        // Add records one history entry for the pasted set, except when the buffer
                        // held a single Group.
                        var added = Add(controls);

                        // One pasted element becomes the selection. Several pasted elements select
                        // the top-level group among them (LevelIndex 0). If there is no such
                        // group, nothing is selected.
                        if (controls.Length == 1)
                        {
                            SelectedItem = added.First();
                            
                        }
                        else if (controls.Length > 1)
                        {
                            SelectedItem = added.FirstOrDefault(w => w is GroupView && ((Group)((GroupView)w).UIControl).LevelIndex == 0);
                        }
                        else
                        {
                            SelectedItem = null;
                        }
                        // Group members still carry the IDs from the buffer here, so CorrectData
                        // matches them to the pasted views; new IDs are assigned only afterwards,
                        // which keeps the copies distinct from the originals.
                        CorrectData(added);
                        foreach (BaseElement control in controls)
                        {
                            control.ID = Guid.NewGuid().ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("DeSerialize- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Deselects every model and takes the last GroupView in Controls, or a new empty GroupView
        /// when there is none, then removes it from the Controls of the project item whose ID
        /// equals this screen's ID; First throws when no such item exists, and the exception is
        /// logged.
        /// </summary>
        public void DetachAllGroups()
        {
            try
            {
                var temp = new GroupView();

                foreach (var item in Controls)
                {
                    item.UIControl.IsSelected = false;
                    if (item is GroupView) temp = (GroupView)item;
                }

                if (temp != null)
                {
                    ProjectViewModel.Instance.Model.Items.First(a => a.ID == ((BaseElement)_screenElement).ID).Controls.Remove(temp);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("DetachAllGroups- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Clearing IsOnetime on the selected group means Alignment no longer picks it as the
        /// one-time group it resizes; selections that are not a GroupView are ignored.
        /// </summary>
        public void Group()
        {
            try
            {
                if (SelectedItem is GroupView)
                {
                    var groupable = ((SelectedItem as GroupView).UIControl as Group);
                    groupable.IsOnetime = false;          
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Group- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Nested groups inside the selected group move up one level, so a member group at
        /// LevelIndex 1 becomes 0 and counts as top-level when pasted. Removing the group then
        /// takes the single-Group path of Remove, which records no history.
        /// </summary>
        public void Ungroup()
        {
            try
            {
                if (SelectedItem is GroupView)
                {
                    (SelectedItem as GroupView).Background = new SolidColorBrush(Colors.Transparent);
    
                    var g = (SelectedItem as GroupView).UIControl as Group;
                    
                    foreach (BaseElement item in g.Items)
                    {
                        var gr = item as Group;
                        if (gr != null) gr.LevelIndex -= 1;
                    }

                    Remove(g);

                    SelectedItem = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Ungroup- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// LayerExecute understands "Back", "Front" and "BackOne"; any other text moves the
        /// selection one step forward.
        /// </summary>
        public void Layer(string p)
        {
            LayerExecute(p);
        }

        /// <summary>
        /// For a group view each member is reordered, then FixGroupsIndexes moves the group view
        /// above its members; any other selection is reordered alone. Compute then writes each
        /// view's position into its model's ZIndex. Nothing happens without a selection.
        /// </summary>
        private void LayerExecute(object p)
        {
            if (SelectedItem == null) return;

            if (SelectedItem.GetType().Name.Equals("GroupView"))
            {
                switch (p.ToString())
                {
                    case "Back":
                    case "BackOne":

                        // When sending a group back one step, its items are processed from the
                        // lowest layer up. When bringing it forward one step, they are processed
                        // from the top down. Fully to the back or front uses the opposite order,
                        // since every item lands at the same index. This keeps the items' order
                        // relative to each other. A member with no view gives a null here.
                        var collection = p.ToString() == "Back" ? ((Group)SelectedItem.UIControl).Items.OrderByDescending(s => s.ZIndex) : ((Group)SelectedItem.UIControl).Items.OrderBy(s => s.ZIndex);
                        foreach (var control in collection)
                        {
                            UIBaseView v = Controls.FirstOrDefault((c) => c.UIControl.Equals(control));
                            ReorderView(v, p);
                        }
                        break;
                    default:
                        {
                            var collection1 = p.ToString() == "Front" ? ((Group)SelectedItem.UIControl).Items.OrderBy(s => s.ZIndex) : ((Group)SelectedItem.UIControl).Items.OrderByDescending(s => s.ZIndex);
                            foreach (var control in collection1)
                            {
                                UIBaseView v = Controls.FirstOrDefault((c) => c.UIControl.Equals(control));
                                ReorderView(v, p);
                            }
                            break;
                        }

                }
                FixGroupsIndexes((SelectedItem as GroupView));
            }
            else
            {
                ReorderView(_selectedItem, p);
            }

            Compute();
        }

        /// <summary>
        /// Moves the view whose model has controlId to the index parsed from index2, without an
        /// undo entry. First throws when no view matches and Convert.ToInt32 throws on text that is
        /// not a number, and neither is caught here.
        /// </summary>
        public void UpdateLayer(string controlId, string intex1,string index2)
        {
            var control = Controls.First((ctr) => ctr.UIControl.ID == controlId);
            ChangeIndex(control, Convert.ToInt32(index2)); 
        }

        /// <summary>
        /// Target index per direction, with 5 views and the control at index 3: Back gives 0, Front
        /// 4, BackOne 2 and forward 4; at index 4 forward stays at 4 and at index 0 BackOne stays
        /// at 0. A LayeringCommand with the new and old indices is recorded even when they are
        /// equal.
        /// </summary>
        private void ReorderView(UIBaseView control, object param)
        {
            int from = Controls.IndexOf(control);
            int to = -1;
            switch (param.ToString())
            {
                case "Back": to = 0; break;
                case "Front": to = Controls.Count - 1; break;
                case "BackOne": to = ((from - 1 > 0) ? from - 1 : 0); break;
                default: to = ((from + 1 <= Controls.Count - 1) ? from + 1 : Controls.Count - 1); break;
            }

            ChangeIndex(control, to);

            _undoManager.AddCommandToHistory(new LayeringCommand(this, to, from));
        }

        /// <summary>
        /// The view and its model are removed and reinserted at the same index in Controls and in
        /// _screenElement.Controls, so both orders stay matched as long as they matched before; an
        /// index past the end appends. ZIndex then holds the view's real position: with 4 views,
        /// index 10 ends at position 3.
        /// </summary>
        private void ChangeIndex(UIBaseView view, int index)
        {
            Controls.Remove(view);
            if (index >= Controls.Count)
            {
                Controls.Add(view);
            }
            else
            {
                Controls.Insert(index, view);
            }
            
            _screenElement.Controls.Remove(view.UIControl);
            if (index >= _screenElement.Controls.Count)
            {
                _screenElement.Controls.Add(view.UIControl);
            }
            else
            {
                _screenElement.Controls.Insert(index, view.UIControl);
            }

            view.UIControl.ZIndex = Controls.IndexOf(view);
        }

        /// <summary>
        /// Each member's ZIndex becomes its view's current position, or -1 when it has no view, and
        /// the group view goes to one past the highest. Example: members at 2 and 5 send the group
        /// to 6; if the group was below them, its removal shifts them down first, and either way it
        /// ends above every member. A group with no members throws from Max, uncaught here.
        /// </summary>
        private void FixGroupsIndexes(GroupView groupView)
        {
            foreach (var control in (groupView.UIControl as Group).Items)
            {
                control.ZIndex = Controls.IndexOf(Controls.FirstOrDefault((c) => c.UIControl.Equals(control)));
            }
            var max = (groupView.UIControl as Group).Items.Max(s => s.ZIndex) + 1;

            ChangeIndex(groupView, max);
        }

        /// <summary>
        /// Rewrites each model's ZIndex to its view's position in Controls, writing only where the
        /// two differ.
        /// </summary>
        private void Compute()
        {
            foreach (var view in Controls)
            {
                var zIndex = Controls.IndexOf(view);

                if (view.UIControl.ZIndex != zIndex)
                {
                    view.UIControl.ZIndex = zIndex;
                }
            }
        }


        private void Zoom_In()
        {
            Zoom += ZoomSize;
        }

        private void Zoom_Out()
        {
            Zoom -= ZoomSize;
        }

        /// <summary>
        /// GetBound is already in zoomed units, so the current zoom is multiplied by the smaller
        /// fit ratio. Example: Zoom 1, root 800x600 and bounds 400x400 give min(2, 1.5), so Zoom
        /// becomes 1.5. With no views and a non-zero root size the ratios are infinite and the
        /// setter clamps to MaxZoom.
        /// </summary>
        private void ZoomFit()
        {
            Rect bounds = GetBound();

           Zoom = Zoom * Math.Min(RootWidth / bounds.Width, RootHeight / bounds.Height);
        }

        private void ZoomActual()
        {
            Zoom = 1.0;
        }

        public void OnClone(object p)
        {
            Clone();
        }

        public void OnSelectAll(object p)
        {
            SelectAll();
        }

        /// <summary>
        /// The parameter's text is parsed as an integer and cast to Alignment; non-numeric text
        /// throws here, outside any catch.
        /// </summary>
        public void OnAlignment(object p)
        {
            Alignment(((Alignment)int.Parse(p.ToString())));
        }

        /// <summary>
        /// Only the model flags are set; SelectedItem is not changed, and Copy, Delete and
        /// Alignment afterwards act on all of these elements.
        /// </summary>
        public void SelectAll()
        {
            foreach (UIBaseView control in Controls)
            {
                control.UIControl.IsSelected = true;
            }
        }

        /// <summary>
        /// Aligns the selected elements except one-time groups, using the first one-time group in
        /// the screen as a frame; without such a group nothing happens. Selected regular groups are
        /// opened for inner changes during the move, and their non-group children are taken out of
        /// the list so only the group itself is positioned. Afterwards the frame is fitted to the
        /// aligned elements and the element moves form one undo entry.
        /// </summary>
        public void Alignment(Alignment p)
        {
            try
            {
                List<BaseElement> items = _screenElement.Controls.Where(a => a.IsSelected && !(a is Group && ((Group)a).IsOnetime)).ToList();

                var group = _screenElement.Controls.FirstOrDefault((a) => a is Group && ((Group)a).IsOnetime) as Group;
                if (group == null) return;

                var groupables = items.Where((a) => a is Group && !((Group)a).IsOnetime).ToList();
                try
                {
                    foreach (var groupable in groupables)
                    {
                        ((Group)groupable).CanChageInnerItems = true;
                        foreach (var child in ((Group)groupable).Items)
                        {
                            for (int j = 0; j < items.Count; j++)
                            {
                                // Only non-group children are dropped, and only the first matching
                                // entry for each; a nested group selected alongside stays in the
                                // list.
                                if (!(items[j] is Group) && items[j].ID == child.ID)
                                {
                                    items.RemoveAt(j);
                                    break;
                                }
                            }
                        }
                    }
                }
                 catch(Exception ex)
                {
                    Logger.Error("Alignment-Hierarchysettings- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
                }
                 var _history = new List<PolyPropertyHolder>();
                 try
                 {
                     // Center uses the positions from before any element moves.
                     var startItems = items.Select(a => new { a.Position, a.Width, a.Height }).ToList();
                     // Each element's position before and after the move is stored in its own
                     // PolyPropertyHolder so undo can restore it.
                     foreach (BaseElement item in items)
                     {
                         var _state = new PolyPropertyHolder(item);
                         _state.AddPropertyName("Position");
                         _state.AddOldValue(item.Position);

                         // Except for Center, each min or max is taken over the current positions, so elements
                         // already moved in this loop count toward the result. Left and top are
                         // not affected, because moving an element to the minimum leaves the
                         // minimum unchanged.
                         switch (p)
                         {
                             case Common.Alignment.Left:
                                 var min1 = items.Min(a => a.Position.X);
                                 item.Position = new Position { X = min1, Y = item.Position.Y };
                                 break;

                             // Example: A at x 10 with width 20 and B at x 50 with width 30 give a
                             // right edge of 80, so A moves to x 60 and B, already ending at 80,
                             // is left alone. Bottom works the same way on Y and Height.
                             case Common.Alignment.Right:
                                 var max1 = items.Max(a => a.Position.X + a.Width);
                                 var t1 = item.Position.X + item.Width;
                                 if (t1 != max1)
                                     item.Position = new Position { X = max1 - item.Width, Y = item.Position.Y };
                                 break;

                             case Common.Alignment.Top:
                                 var min2 = items.Min(a => a.Position.Y);
                                 item.Position = new Position { X = item.Position.X, Y = min2 };
                                 break;

                             case Common.Alignment.Bottom:
                                 var max2 = items.Max(a => a.Position.Y + a.Height);
                                 var t2 = item.Position.Y + item.Height;
                                 if (t2 != max2)
                                     item.Position = new Position { X = item.Position.X, Y = max2 - item.Height };
                                 break;


                             // Example from the start positions: A at (0,0) sized 20x20 and B at
                             // (100,50) sized 40x10 span 0..140 by 0..60 with centre (70,30), so A
                             // moves to (60,20) and B to (50,25).
                             case Common.Alignment.Center:
                                 var maxLeft3 = startItems.Max(a => a.Position.X + a.Width);
                                 var maxTop3 = startItems.Max(a => a.Position.Y + a.Height);

                                 var minRight3 = startItems.Min(a => a.Position.X);
                                 var minBottom3 = startItems.Min(a => a.Position.Y);

                                 item.Position = new Position { X = minRight3 + (maxLeft3 - minRight3) / 2 - item.Width / 2, Y = minBottom3 + (maxTop3 - minBottom3) / 2 - item.Height / 2 };
                                 break;

                             // Example with current positions: A at x 0 with width 20 and B at x
                             // 100 with width 40; A is centred on 0..140 and moves to 60, then B
                             // is centred on the new span 60..140 and moves to 80.
                             case Common.Alignment.CenterHorizontal:
                                 var maxLeft = items.Max(a => a.Position.X + a.Width);
                                 var minLeft = items.Min(a => a.Position.X);
                                 item.Position = new Position { X = minLeft + (maxLeft - minLeft) / 2 - item.Width / 2, Y = item.Position.Y };
                                 break;

                             case Common.Alignment.CenterVertical:
                                 var maxTop = items.Max(a => a.Position.Y + a.Height);
                                 var minTop = items.Min(a => a.Position.Y);
                                 item.Position = new Position { X = item.Position.X, Y = minTop + (maxTop - minTop) / 2 - item.Height / 2 };
                                 break;

                             default: break;
                         }

                         _state.AddNewValue(item.Position);
                         _history.Add(_state);
                     }
                 }
                 catch (Exception ex)
                 {
                     Logger.Error("Alignment-animation- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
                 }

                try
                {
                    // After the moves, each selected regular group has inner changes turned off
                    // again.
                    foreach (var groupable in groupables)
                    {
                        ((Group)groupable).CanChageInnerItems = false;
                    }
                    // The one-time group is then moved and resized to the bounding box of the
                    // aligned elements, with inner changes off while it changes and back on
                    // afterwards. Example: aligned elements spanning x 10..90 and y 20..70 give
                    // the frame Position (10,20), Width 80 and Height 50.
                    if ( items.Count > 0)
                    {
                        group.CanChageInnerItems = false;
                        var minLeft10 = items.Min(a => a.Position.X);
                        var minBottom10 = items.Min(a => a.Position.Y);
                        var maxRight10 = items.Max(a => a.Width + a.Position.X);
                        var MaxTop10 = items.Max(a => a.Height + a.Position.Y);

                        var hist10 = new PolyPropertyHolder(group);
                        hist10.AddPropertyName("Position");
                        hist10.AddOldValue(group.Position);

                        group.Position = new Position { X = minLeft10, Y = minBottom10 };

                        hist10.AddNewValue(group.Position);

                        hist10.AddPropertyName("Width");
                        hist10.AddOldValue(group.Width);
                        group.Width = maxRight10 - minLeft10;

                        hist10.AddNewValue(group.Width);

                        hist10.AddPropertyName("Height");
                        hist10.AddOldValue(group.Height);
                        group.Height = MaxTop10 - minBottom10;

                        hist10.AddNewValue(group.Height);
                        group.CanChageInnerItems = true;
                    }
                    // The per-element moves go into one PolyPropertyChangedCommand, so a single
                    // undo reverts the whole alignment.
                    _undoManager.AddCommandToHistory(new PolyPropertyChangedCommand(_history));
                }
                catch (Exception ex)
                {
                    Logger.Error("Alignment-hierarchysettings- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Alignment- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }


        }

        /// <summary>
        /// Only SelectedItem's model is moved, not other models with IsSelected set; for example
        /// (0,-1) moves it one unit up. Exceptions are logged.
        /// </summary>
        public void MoveControl(double x, double y)
        {
            try
            {
                if (SelectedItem == null) return;

                BaseElement control = SelectedItem.UIControl;
                var _history = new List<PolyPropertyHolder>();

                if (control != null)
                {
                    var _state = new PolyPropertyHolder(control);
                    _state.AddPropertyName("Position");
                    _state.AddOldValue(control.Position);

                    // Moves the selected element by (x, y). The move is recorded in history.
                    control.Position = new Position { X = control.Position.X + x, Y = control.Position.Y + y };

                    _state.AddNewValue(control.Position);
                    _history.Add(_state);
                }
                _undoManager.AddCommandToHistory(new PolyPropertyChangedCommand(_history));
            }
            catch (Exception ex)
            {
                Logger.Error("MoveControl- Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        #endregion

        #region Commands
        /// <summary>
        /// Gets Command to invoke undo action
        /// </summary>
        public ICommand UndoCommand
        {
            // Each command is created on first read and cached in its field below, so bindings
            // reuse one instance; no can-execute delegate is passed to any of them here.
            get { return _undoCommand ?? (_undoCommand = new RelayCommand<object>(p => Undo())); }
        }

        /// <summary>
        /// Gets Command to invoke redo operation
        /// </summary>
        public ICommand RedoCommand
        {
            get { return _redoCommand ?? (_redoCommand = new RelayCommand<object>(p => Redo())); }
        }

        public ICommand CutCommand
        {
            get { return _cutCommand ?? (_cutCommand = new RelayCommand<object>(p => Cut())); }
        }

        public ICommand CloneCommand
        {
            get { return _cloneCommand ?? (_cloneCommand = new RelayCommand<object>(OnClone)); }
        }

        public ICommand CopyCommand
        {
            get { return _copyCommand ?? (_copyCommand = new RelayCommand<object>(p => Copy())); }
        }

        public ICommand PasteCommand
        {
            get { return _pasteCommand ?? (_pasteCommand = new RelayCommand<object>(p => Paste())); }
        }

        public ICommand DeleteCommand
        {
            get { return _deleteCommand ?? (_deleteCommand = new RelayCommand<object>(p => Delete())); }
        }

        public ICommand LockCommand
        {
            get { return _lockCommand ?? (_lockCommand = new RelayCommand<object>(p => Lock())); }
        }

        public ICommand UnLockCommand
        {
            get { return _unLockCommand ?? (_unLockCommand = new RelayCommand<object>(p => UnLock())); }
        }

        public ICommand UnlockAllCommand
        {
            get { return _unlockAllCommand ?? (_unlockAllCommand = new RelayCommand<object>(p => UnLockAll())); }
        }

        public ICommand GroupCommand
        {
            get { return _groupCommand ?? (_groupCommand = new RelayCommand<object>(p => Group())); }
        }

        public ICommand UngroupCommand
        {
            get { return _ungroupCommand ?? (_ungroupCommand = new RelayCommand<object>(UngroupExecute)); }
        }

        public ICommand LayerCommand
        {
            // The binding's parameter goes straight to LayerExecute, which reads it with ToString,
            // so with a selection it must be non-null text such as "Back" or "Front".
            get { return _layerCommand ?? (_layerCommand = new RelayCommand<object>(LayerExecute)); }
        }

        public ICommand ZoomInCommand
        {
            get { return _zoomInCommand ?? (_zoomInCommand = new RelayCommand<object>((p) => Zoom_In())); }
        }

        public ICommand ZoomOutCommand
        {
            get { return _zoomOutCommand ?? (_zoomOutCommand = new RelayCommand<object>((p) => Zoom_Out())); }
        }

        public ICommand ZoomFitCommand
        {
            get { return _zoomFitCommand ?? (_zoomFitCommand = new RelayCommand<object>((p) => ZoomFit())); }
        }

        public ICommand ActualSizeCommand
        {
            get { return _actualSizeCommand ?? (_actualSizeCommand = new RelayCommand<object>((p) => ZoomActual())); }
        }

        public ICommand RemoveTemplateCommand
        {
            get { return _removeTemplateCommand ?? (_removeTemplateCommand = new RelayCommand<object>(RemoveLayoutExecute)); }
        }

        public ICommand RemoveLinkCommand
        {
            get { return _removeLinkCommand ?? (_removeLinkCommand = new RelayCommand<object>(RemoveLink)); }
        }

        public ICommand SelectAllCommand
        {
            get { return _selectAllCommand ?? (_selectAllCommand = new RelayCommand<object>(OnSelectAll)); }
        }

        public ICommand AlignmentCommand
        {
            // The parameter is the numeric value of an Alignment member, parsed in OnAlignment.
            get { return _alignmentCommand ?? (_alignmentCommand = new RelayCommand<object>(OnAlignment)); }
        }

        /// <summary>
        /// Reads and writes a static buffer on MainPage, so copying in one screen and pasting in
        /// another uses the same text.
        /// </summary>
        public string Buffer
        {
            get
            {
                return MainPage.Buffer;
            }
            set
            {
                MainPage.Buffer = value;
            }
        }
        #endregion

        #region OnCommads

        private void RemoveLayoutExecute(object p)
        {
            // Going through the LinkID setter means removal also sends the collaboration command
            // and raises ScreenLinkChanged.
            LinkID = null;
        }

        private void RemoveLink(object obj)
        {
            // Clears the selected element's link through ControlLinkID; without a selection
            // nothing changes.
            ControlLinkID = null;
        }

        private void UngroupExecute(object obj)
        {
            Ungroup();
        }

        private ICommand _undoCommand;
        private ICommand _redoCommand;
        private ICommand _cutCommand;
        private ICommand _copyCommand;
        private ICommand _pasteCommand;
        private ICommand _deleteCommand;
        private ICommand _cloneCommand;
        private ICommand _lockCommand;
        private ICommand _unLockCommand;
        private ICommand _unlockAllCommand;
        private ICommand _groupCommand;
        private ICommand _ungroupCommand;
        private ICommand _layerCommand;
        private ICommand _zoomInCommand;
        private ICommand _zoomOutCommand;
        private ICommand _zoomFitCommand;
        private ICommand _actualSizeCommand;
        private ICommand _removeTemplateCommand;
        private ICommand _removeLinkCommand;
        private ICommand _selectAllCommand;
        private ICommand _alignmentCommand;

        #endregion

        /// <summary>
        /// Raises Removed with this view model as sender and null event args; nothing happens
        /// without subscribers.
        /// </summary>
        internal void OntRemove()
        {
            if (Removed != null)
            {
                Removed(this, null);
            }
        }

        public event EventHandler Removed;

        #region invalidate - rebuild linkline event handle

        /// <summary>
        /// Static, so one list of handlers serves all screens: any instance calling
        /// OnInvalidateMeasure notifies every subscriber, with the raising view model as sender,
        /// and a handler stays referenced until it is removed.
        /// </summary>
        static event EventHandler _invalidateMeasure;
        public static event EventHandler InvalidateMeasure
        {
            add { _invalidateMeasure += value; }
            remove { _invalidateMeasure -= value; }
        }


        public void OnScreenLinkChanged()
        {
            if (_screenLinkChanged != null)
            {
                _screenLinkChanged.Invoke(this, null);
            }
        }

        public void OnInvalidateMeasure()
        {
            if (_invalidateMeasure != null)
            {
                _invalidateMeasure.Invoke(this, null);
            }
        }
        #endregion

        #region Presentation Helper Events

        /// <summary>
        /// Handlers receive the link ID passed to OnPresentationClick; without subscribers the
        /// click does nothing.
        /// </summary>
        ScreenChangedHandler _screenChangedHandler;

        public void OnPresentationClick(string linkID)
        {
            if (_screenChangedHandler != null)
            {
                _screenChangedHandler(linkID);
            }
        }

        public event ScreenChangedHandler ScreenChanged
        {
            add { _screenChangedHandler += value; }
            remove { _screenChangedHandler -= value; }
        }
        #endregion



        public void SendName(string newName)
        {
            // Sends the rename to collaborators without changing Name; the Name setter itself
            // sends nothing.
            CollaborationCommon.SendScreenCommand(ID, newName, Constants.CommandNames.ChangeScreenName, -1, "", "");
        }

        /// <summary>
        /// Clones the screen, replaces its controls with clones of each element in order, and wraps
        /// the result in a new view model, which builds new views and subscriptions. If Clone does
        /// not return a Screen the controls are not copied; exceptions are logged and give null.
        /// </summary>
        public ScreenViewModel CloneScreen()
        {
            try
            {
                var screen = _screenElement.Clone() as Screen;
                var clonedControls = new Collection<BaseElement>();

                if (screen != null)
                {
                    foreach (var control in _screenElement.Controls)
                    {
                        clonedControls.Add(control.Clone());
                    }

                    screen.Controls = clonedControls;
                }

                return new ScreenViewModel(screen);
            }
            catch (Exception ex)
            {
                Logger.Error("CloneScreen - Compute exception - type {0}, message {1}, stackTrace {2}", ex.GetType(), ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Grid lines start visible; the setter notifies bindings on each assignment.
        /// </summary>
        private bool _showGridLines = true;
        public bool ShowGridLines
        {
            get { return _showGridLines; }
            set
            {
                _showGridLines = value;
                OnPropertyChanged("ShowGridLines");
            }
        }
    }
}
