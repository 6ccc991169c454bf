using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Common;
using Common.IServices;
using Common.Services;
using Common.StaticInformation;
using TeldeRex.Command;
using TeldeRex.Common;
using TeldeRex.Controls;
using TeldeRex.Extensions;
using TeldeRex.Misc;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.ProjectEnums;
using TeldeRex.View.Controls;
using TeldeRex.View.EditorView;

namespace TeldeRex.ViewModel.EditorViewModel
{
    public class ScreenViewModel : Model
    {
        /// <summary>
        /// Step for ZoomIn and ZoomOut. The Zoom setter clamps the sum, so with the default MaxZoom
        /// of 2.0 a zoom of 1.95 plus 0.1 ends at 2.0, not 2.05.
        /// </summary>
        private const double KeyboardChange = .1;

        #region Instance Fields

        private ScreenView _ScreenView;

        /// <summary>
        /// Setting the view raises a change notice only for AlignmentsVisiblity, so bindings
        /// re-read the alignment bar once a view is attached. No notice is raised for ScreenView
        /// itself.
        /// </summary>
        public ScreenView ScreenView
        {
            get { return this._ScreenView; }
            set
            {
                this._ScreenView = value;
                this.OnPropertyChanged("AlignmentsVisiblity");
            }
        }
        /// <summary>
        /// Created once with moveX 150 and moveY 90 and exposed read-only. Delete takes every model
        /// it deletes out of this object's PuttedElements list.
        /// </summary>
        private readonly DefaultControlPosition _ControlPosition = new DefaultControlPosition { moveX = 150, moveY = 90 };
        public DefaultControlPosition ControlPosition
        {
            get { return this._ControlPosition; }
        }
        private bool _IsSelected;
        public bool IsSelected
        {
            get { return this._IsSelected; }
            set
            {
                this._IsSelected = value;
                this.OnPropertyChanged("IsSelected");
            }
        }
        private bool _IsActive;
        public bool IsActive
        {
            get { return this._IsActive; }
            set
            {
                this._IsActive = value;
                this.OnPropertyChanged("IsActive");
            }
        }
        private bool _IsDraged;

        public bool IsDraged
        {
            get { return this._IsDraged; }
            set
            {
                this._IsDraged = value;
                this.OnPropertyChanged("IsDraged");
            }
        }

        private bool _ShowZoomPopup;
        public bool ShowZoomPopup
        {
            get { return this._ShowZoomPopup; }
            set
            {
                this._ShowZoomPopup = value;
                this.OnPropertyChanged("ShowZoomPopup");
            }
        }

        /// <summary>
        /// Width of the visible area; ZoomFit reads it together with RootHeight.
        /// </summary>
        private double _RootWidth;
        public double RootWidth
        {
            get { return this._RootWidth; }
            set
            {
                this._RootWidth = value;
                this.OnPropertyChanged("RootWidth");
            }
        }

        private double _RootHeight;
        public double RootHeight
        {
            get { return this._RootHeight; }
            set
            {
                this._RootHeight = value;
                this.OnPropertyChanged("RootHeight");
            }
        }
        /// <summary>
        /// Upper bound used by the Zoom setter. Changing MaxZoom or MinZoom does not re-clamp the
        /// zoom already stored on the screen.
        /// </summary>
        private double _MaxZoom = 2.0;
        public double MaxZoom
        {
            get { return this._MaxZoom; }
            set
            {
                this._MaxZoom = value;
                this.OnPropertyChanged("MaxZoom");
            }
        }
        private double _MinZoom = 0.2;
        public double MinZoom
        {
            get { return this._MinZoom; }
            set
            {
                this._MinZoom = value;
                this.OnPropertyChanged("MinZoom");
            }
        }

        /// <summary>
        /// Reads and writes Screen.ZoomValue, so the zoom is kept on the model and not in a field
        /// of this class.
        /// </summary>
        public double Zoom
        {
            get { return this.Screen.ZoomValue; }
            set
            {
                // Clamped to the range MinZoom to MaxZoom. With the defaults, 0.1 becomes 0.2 and
                // 3 becomes 2.
                this.Screen.ZoomValue = Math.Min(Math.Max(value, this._MinZoom), this._MaxZoom);

                // Clearing the selection deselects the previous item's model through the
                // SelectedItem setter. The static InvalidateMeasure event then asks listeners to
                // measure again at the new scale.
                this.SelectedItem = null;
                this.OnInvalidateMeasure();
                this.OnPropertyChanged("Zoom");
            }
        }

        /// <summary>
        /// One history per screen. Add, Remove, layering, alignment, MoveControl, UIControlChanged
        /// and the model PropertyChanged handler all write to it, and Undo and Redo replay it.
        /// </summary>
        private readonly UndoManager _UndoManager = new UndoManager();

        /// <summary>
        /// While true, Add and Remove(params) skip their own undo commands, and the model
        /// PropertyChanged handler records nothing. Undo, Redo, Cut and Delete set it around their
        /// work and set it back to false afterwards.
        /// </summary>
        private bool OverrideControlChanges;

        public UndoManager UndoManager
        {
            get { return this._UndoManager; }
        }

        private Screen _Screen;

        /// <summary>
        /// The setter raises no change notice. ID, Name, LinkID, IsEmpty and Zoom all forward to
        /// this model, so it must be set before any of them is read; the constructor sets it first.
        /// </summary>
        public Screen Screen
        {
            get { return this._Screen; }
            set { this._Screen = value; }
        }

        public string ID
        {
            get { return this.Screen.ID; }
            set { this.Screen.ID = value; }
        }

        public string Name
        {
            get { return this.Screen.Name; }
            set
            {
                this.Screen.Name = value;
                this.OnPropertyChanged("Name");
            }
        }

        private Visibility _EditNodeVisible = Visibility.Collapsed;

        public Visibility EditNodeVisible
        {
            get { return this._EditNodeVisible; }
            set
            {
                this._EditNodeVisible = value;
                this.OnPropertyChanged("EditNodeVisible");
            }
        }

        /// <summary>
        /// Visible when more than one model in Screen.Controls is selected, or when the selected
        /// item's runtime type name is exactly "GroupView", so a subclass with another type name
        /// does not count. Example: one selected control shown by a plain view gives Collapsed, two
        /// selected controls give Visible, and a null Controls list gives Collapsed.
        /// </summary>
        public Visibility AlignmentsVisiblity
        {
            get
            {
                if (this.Screen.Controls != null)
                {
                    if (this.Screen.Controls.Count(i => i.IsSelected) <= 1 &&
                        (this.SelectedItem == null ||
                        !this.SelectedItem.GetType().Name.Equals("GroupView")))
                    {
                        return Visibility.Collapsed;
                    }
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        public Visibility RemoveTemplateVisible
        {
            get
            {
                // The LinkID setter raises this property's notice, so clearing the screen link
                // through RemoveTemplate hides the button.
                return string.IsNullOrEmpty(this.LinkID) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        private ModeType _CurrentMode;

        public ModeType CurrentMode
        {
            get { return this._CurrentMode; }
            set
            {
                // Assigning the current mode again does nothing. Only a real change raises the
                // notice and runs UpdateView, which swaps the feedback view in or out and resets
                // cursors and template markers.
                if (this._CurrentMode != value)
                {
                    this._CurrentMode = value;
                    this.OnPropertyChanged("CurrentMode");
                    this.UpdateView();
                }
            }
        }

        private string _SystemFontFamily;

        public string SystemFontFamily
        {
            get { return this._SystemFontFamily; }
            // Setting the family also writes it into every model of the top-level Screen.Controls
            // list through UpdateScreenFontFamilies. HandleControlAdded gives each model added
            // later the same value.
            set
            {
                this._SystemFontFamily = value;
                this.OnPropertyChanged("SystemFontFamily");
                this.UpdateScreenFontFamilies();
            }
        }

        private Visibility _EditCapsVisible;

        public Visibility EditCapsVisible
        {
            get { return this._EditCapsVisible; }
            set
            {
                this._EditCapsVisible = value;
                this.OnPropertyChanged("EditCapsVisible");
            }
        }

        /// <summary>
        /// Visible whenever a selected item with a model exists, whether or not it has a link.
        /// ShowProperty raises this notice each time it shows properties.
        /// </summary>
        public Visibility RemoveLinkBlockVisible
        {
            get
            {
                if (this.SelectedItem == null ||
                    this.SelectedItem.UIControl == null)
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Visible only when the selected control carries a non-empty LinkID. ControlLinkID and
        /// ShowProperty raise this notice.
        /// </summary>
        public Visibility RemoveLinkVisible
        {
            get
            {
                if (this.SelectedItem == null ||
                    this.SelectedItem.UIControl == null)
                    return Visibility.Collapsed;

                if (!string.IsNullOrEmpty(this.SelectedItem.UIControl.LinkID))
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Top-level views in drawing order. UpdateGroupsZIndex sets every model's ZIndex to its
        /// view's index here, and ReplaceControl does the same for the view it moves. Group members
        /// sit in their GroupView's own Controls, not here. Assigning a new collection does not
        /// touch Screen.Controls.
        /// </summary>
        private ObservableCollection<UIBaseView> _Controls = new ObservableCollection<UIBaseView>();

        public ObservableCollection<UIBaseView> Controls
        {
            get { return this._Controls; }
            set
            {
                this._Controls = value;
                this.OnPropertyChanged("Controls");
            }
        }

        /// <summary>
        /// Views made by AddTemplate. They are kept apart from Controls and Screen.Controls and are
        /// not undoable, and CheckTemplateVisibility shows their marker only in editor mode.
        /// </summary>
        private ObservableCollection<UIBaseView> _TemplateControls = new ObservableCollection<UIBaseView>();

        public ObservableCollection<UIBaseView> TemplateControls
        {
            get { return this._TemplateControls; }
            set
            {
                this._TemplateControls = value;
                this.OnPropertyChanged("TemplateControls");
            }
        }

        /// <summary>
        /// Built anew on each read. It holds the views whose models are selected and not locked
        /// and, while collaboration runs, not held by another user as judged by
        /// IsLockedByCollaboration.
        /// </summary>
        public List<UIBaseView> SelectedControls
        {
            get
            {
                var selected = this.Controls.Where(i => (i.UIControl.IsSelected && !i.UIControl.IsLocked))
                    .ToList();
                if (CollaborationCommon.CollaborationStarted)
                    selected = selected.Where(i => !this.IsLockedByCollaboration(i)).ToList();
                return selected;
            }
        }

        /// <summary>
        /// Same filter as SelectedControls without the selection test. SelectAll reads it twice,
        /// before and after breaking up one-time groups.
        /// </summary>
        public List<UIBaseView> AvailableControls
        {
            get
            {
                var selected = this.Controls.Where(i => !i.UIControl.IsLocked).ToList();
                if (CollaborationCommon.CollaborationStarted)
                    selected = selected.Where(i => !this.IsLockedByCollaboration(i)).ToList();
                return selected;
            }
        }

        private UIBaseView _SelectedItem;

        public UIBaseView SelectedItem
        {
            get
            {
                return this._SelectedItem;
            }
            set
            {
                // Only a different view triggers the update. The old model's IsSelected is cleared
                // and the new one's is set, and the link ID is copied into ControlLinkID, which
                // writes the same value back and raises the ControlLinkID and RemoveLinkVisible
                // notices. Assigning null skips that copy, so no link notices are raised here.
                if (this._SelectedItem != value)
                {
                    if (this._SelectedItem != null)
                    {
                        this._SelectedItem.UIControl.IsSelected = false;

                    }
                    this._SelectedItem = value;
                    if (this._SelectedItem != null)
                    {
                        this._SelectedItem.UIControl.IsSelected = true;

                    }
                    if (this._SelectedItem != null
                        && this._SelectedItem.UIControl != null)
                    {
                        this.ControlLinkID = this._SelectedItem.UIControl.LinkID;
                    }
                    this.OnPropertyChanged("SelectedItem");
                    // A selection change can cross the one-control threshold of
                    // AlignmentsVisiblity, so its notice is raised on every change.
                    this.CheckAlignmentsVisibility();
                }
            }
        }

        /// <summary>
        /// Outside editor mode, undo and redo report unavailable even when history exists.
        /// </summary>
        public bool CanUndo
        {
            get { return this.CurrentMode == ModeType.Editor && this._UndoManager.CanUndo; }
        }

        public bool CanRedo
        {
            get { return this.CurrentMode == ModeType.Editor && this._UndoManager.CanRedo; }
        }

        private FeedBackView _FeedBackInstance;
        public FeedBackView FeedBackInstance
        {
            // Built on first read with a FeedBack model named "FeedBackView" when none is set.
            // LoadScreenControls assigns the view of a loaded FeedBack model here instead.
            get { return this._FeedBackInstance ?? (this._FeedBackInstance = new FeedBackView { UIControl = new FeedBack { Name = "FeedBackView" } }); }
            private set { this._FeedBackInstance = value; }
        }

        private bool _ShowGridLines = true;

        public bool ShowGridLines
        {
            get { return this._ShowGridLines; }
            set
            {
                this._ShowGridLines = value;
                this.OnPropertyChanged("ShowGridLines");
            }
        }

        private bool _CanOpen = false;

        public bool CanOpen
        {
            get { return this._CanOpen; }
            set
            {
                this._CanOpen = value;
                this.OnPropertyChanged("CanOpen");
            }
        }

        public bool EditFinished { get; set; } = true;

        public bool IsInEditMode
        {
            get { return this.CurrentMode == ModeType.Editor; }
        }

        public bool IsEmpty
        {
            get { return this.Screen.IsEmpty; }
        }

        /// <summary>
        /// Reads and writes the LinkID of the selected item's model. With no selected item or no
        /// model, the getter returns null and the setter does nothing and raises no notices.
        /// </summary>
        public string ControlLinkID
        {
            get
            {
                if (this.SelectedItem == null)
                    return null;
                if (this.SelectedItem.UIControl == null)
                    return null;

                return this.SelectedItem.UIControl.LinkID;
            }
            set
            {
                if (this.SelectedItem == null)
                    return;
                if (this.SelectedItem.UIControl == null)
                    return;
                this.SelectedItem.UIControl.LinkID = value;

                this.OnPropertyChanged("ControlLinkID");
                this.OnPropertyChanged("RemoveLinkVisible");
            }
        }

        /// <summary>
        /// Writing the screen link also sends a "LinkID" screen command through the collaboration
        /// channel, refreshes RemoveTemplateVisible and raises ScreenLinkChanged. RemoveTemplate
        /// clears it by assigning null.
        /// </summary>
        public string LinkID
        {
            get { return this.Screen.LinkID; }
            set
            {
                this.Screen.LinkID = value;
                CollaborationCommon.SendScreenCommand(this.ID, this.Name, "LinkID", -1, value, "");
                this.OnPropertyChanged("LinkID");
                this.OnPropertyChanged("RemoveTemplateVisible");
                this.OnScreenLinkChanged();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Per-instance events; ScreenChanged carries the link ID passed to OnPresentationClick.
        /// AdornerChanged and InvalidateMeasure below are static, so every subscriber hears them
        /// from every screen.
        /// </summary>
        public event EventHandler<ShowPropertyEventArgs> AddControl;
        public event EventHandler<ShowPropertyEventArgs> RemoveControl;
        public event EventHandler ScreenLinkChanged;
        public event EventHandler<ScreenChangeEventArgs> ScreenChanged;
        public event EventHandler<ShowPropertyEventArgs> ShowPropertyHandler;
        public event EventHandler Removed;
        public static event EventHandler<AdornerTypeChangeEventArgs> AdornerChanged;

        public static event EventHandler InvalidateMeasure;

        public virtual void OnRemoved()
        {
            var handler = this.Removed;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        /// <summary>
        /// The static event is raised with this screen as sender, so listeners can tell screens
        /// apart. Select calls it with the adorner type of the new selection.
        /// </summary>
        protected virtual void OnAdornerChanged(AdornerType type)
        {
            var handler = AdornerChanged;
            if (handler != null) handler(this, new AdornerTypeChangeEventArgs(type));
        }
        protected virtual void OnRemoveControl(ShowPropertyEventArgs e)
        {
            EventHandler<ShowPropertyEventArgs> handler = this.RemoveControl;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnAddControl(ShowPropertyEventArgs e)
        {
            EventHandler<ShowPropertyEventArgs> handler = this.AddControl;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnShowPropertyHandler(ShowPropertyEventArgs e)
        {
            EventHandler<ShowPropertyEventArgs> handler = this.ShowPropertyHandler;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnScreenChanged(ScreenChangeEventArgs e)
        {
            EventHandler<ScreenChangeEventArgs> handler = this.ScreenChanged;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnScreenLinkChanged()
        {
            EventHandler handler = this.ScreenLinkChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised with a null sender, so listeners measure again without knowing which screen
        /// asked. Zoom, Add and Remove(params) call it.
        /// </summary>
        public void OnInvalidateMeasure()
        {
            EventHandler handler = InvalidateMeasure;
            if (handler != null) handler(null, EventArgs.Empty);
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Loading runs inside the constructor, so the views exist as soon as the view model does.
        /// Screen is assigned first because the zoom check and LoadScreenControls read it.
        /// </summary>
        public ScreenViewModel(Screen screen)
        {
            Logger.Info("Screen created");
            this.Screen = screen;
            // A stored zoom of 0 counts as unset and becomes 1. This path skips the Zoom setter's
            // clamp, and GetControlsInBounds and Paste divide by Zoom.
            if (screen.ZoomValue == 0)
            {
                this.Screen.ZoomValue = 1;
            }
            this.LoadScreenControls();
        }

        /// <summary>
        /// Order matters. FillControls builds the views and skips FeedBack models. The first
        /// FeedBack model is then taken out of Screen.Controls and kept as FeedBackInstance. Only
        /// then are group members rewired to the top-level views. An exception is logged and leaves
        /// whatever views were built so far.
        /// </summary>
        private void LoadScreenControls()
        {
            try
            {
                Logger.Debug("Loading UIControl");
                this.FillControls(this.Screen.Controls, this.Controls);
                var feedback = this.Screen.Controls.FirstOrDefault(a => a is FeedBack);
                if (feedback != null)
                {
                    this.Screen.Controls.Remove(feedback);
                    this.FeedBackInstance = feedback.CreateView() as FeedBackView;
                }
                this.UpdateSubscriptions(this.Controls);


            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Works on any IList, so the same code fills the top-level Controls and a group's own
        /// Controls. Each model is subscribed to the recording PropertyChanged handler before its
        /// view is added, and FeedBack models are skipped at every nesting level.
        /// </summary>
        private void FillControls(IEnumerable<BaseElement> loadedControls, IList target)
        {

            foreach (var model in loadedControls.Where(a => !(a is FeedBack)))
            {
                var uiControl = model.CreateView();
                model.PropertyChanged += this.OnPropertyChanged;
                target.Add(uiControl);

                var control = uiControl as GroupView;
                if (control != null)
                {
                    // Groups are filled recursively into their own Controls, in place of the views
                    // the group made for them, so nested groups load fully.
                    control.Controls.Clear();
                    this.FillControls(control.Group.Items, control.Controls);
                }
            }
        }

        private void UpdateSubscriptions(IList<UIBaseView> controlsToUpdate)
        {
            try
            {
                // The pass runs over a snapshot of the group views, because matched member views
                // are removed from the list while it runs.
                var groupViews = controlsToUpdate.OfType<GroupView>().ToArray();
                foreach (var groupView in groupViews)
                {
                    var group = groupView.Group;
                    // A group view whose model is null or has no items is logged and skipped
                    // without Subscribe.
                    if (group == null || group.Items.Count <= 0)
                    {
                        Logger.Error("Group damaged");
                        continue;
                    }
                    groupView.Subscribe();
                    // The group's items are copied only at the first match. If nothing matches,
                    // this stays null and the group's Items collection is left untouched.
                    List<BaseElement> cache = null;
                    foreach (BaseElement currentItem in group.Items)
                    {
                        foreach (UIBaseView currentView in controlsToUpdate)
                        {
                            // Where an item ID matches a view in the list, the group item is
                            // swapped for that view's model at the same index, so the group and
                            // the view point to one instance; the view itself leaves the top
                            // level for the group's list, in place of the group's view of that
                            // model, as in a group made in the editor.
                            if (currentItem.ID.Equals(currentView.UIControl.ID))
                            {
                                cache = cache ?? group.Items.ToList();
                                if (cache.Count > 0)
                                {
                                    // Example: items [A, B] and a top-level view whose model B2
                                    // has B's ID give a cache of [A, B2], with B2 taking B's index
                                    // 1.
                                    int index = cache.IndexOf(currentItem);
                                    cache.Remove(currentItem);
                                    cache.Insert(index, currentView.UIControl);
                                    // The break that follows this removal also stops the inner
                                    // loop over controlsToUpdate, which would otherwise keep
                                    // enumerating a list it has just changed.
                                    controlsToUpdate.Remove(currentView);
                                    // First throws if the group's views hold none for this item.
                                    // The catch below then ends the pass for all remaining groups.
                                    var memberView = groupView.Controls.OfType<UIBaseView>().First(view => view.UIControl == currentItem);
                                    groupView.Controls[groupView.Controls.IndexOf(memberView)] = currentView;
                                }
                                else
                                {
                                    Logger.Error("group does not have items");
                                }
                                break;
                            }
                        }
                    }
                    if (cache != null)
                    {
                        // A new collection replaces Items instead of editing it in place, so code
                        // holding the old collection does not see the swapped members.
                        group.Items = new ObservableCollection<BaseElement>(cache);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }

        #endregion

        #region Undo/Redo

        /// <summary>
        /// Records one command carrying the element, a clone of it taken at call time as the new
        /// state, and the old state passed in.
        /// </summary>
        public void UIControlChanged(BaseElement instance, BaseElement old)
        {
            this._UndoManager.AddCommandToHistory(new UIControlChangedCommand(instance, instance.Clone(), old));
        }
        #endregion

        #region Controls

        /// <summary>
        /// A null control is ignored. Template views go only into TemplateControls: the model is
        /// not added to Screen.Controls, not subscribed and not recorded for undo. The marker stays
        /// visible until CheckTemplateVisibility runs.
        /// </summary>
        public void AddTemplate(BaseElement control)
        {
            try
            {
                if (control == null)
                {
                    return;
                }
                UIBaseView view = control.CreateView();
                view.IsTemplate = Visibility.Visible;
                this.TemplateControls.Add(view);

            }
            catch (Exception ex)
            {

                Logger.Error("{0}: {1} at {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing is given or when an exception is logged,
        /// so callers must check. The returned list holds a view for every added element, group
        /// members included, in the order they were built.
        /// </summary>
        public List<UIBaseView> Add(params BaseElement[] value)
        {
            try
            {
                var resultList = new List<UIBaseView>();
                if ((value == null) || !value.Any())
                {
                    Logger.Debug("nothing to add");
                    return null;
                }
                this.AddResursively(value, resultList, this.Controls);
                // A lone Group is neither recorded nor re-measured here; AttachGroup adds its new
                // group this way before moving views into it. Example: Add(group) writes no
                // history, while Add(group, control) records one AddUIControlCommand for both.
                if (value.Length != 1 || value[0].GetType() != typeof(Group))
                {
                    if (!this.OverrideControlChanges)
                    {
                        this._UndoManager.AddCommandToHistory(new AddUIControlCommand(this, value));
                    }
                    this.OnInvalidateMeasure();
                }


                return resultList;


            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Each model first goes through HandleControlAdded, which puts it into Screen.Controls,
        /// sets its font and subscribes it. A model whose CreateView returns null therefore still
        /// stays in Screen.Controls.
        /// </summary>
        private void AddResursively(IEnumerable<BaseElement> value, List<UIBaseView> list, IList target)
        {
            foreach (var control in value.Where(a => a != null))
            {
                this.HandleControlAdded(control);
                var uiControl = control.CreateView();
                if (uiControl == null)
                {
                    Logger.Debug("UIControl null");
                    continue;
                }
                list.Add(uiControl);
                // ZIndex -1, or a ZIndex past the end of the target list, means append;
                // otherwise the view goes in at its stored position.
                if (uiControl.UIControl.ZIndex == -1 || uiControl.UIControl.ZIndex > target.Count)
                {
                    target.Add(uiControl);
                }
                else
                {
                    // Example with three views in the target: ZIndex 1 inserts at index 1, and
                    // ZIndex 3 equals the count, so Insert puts it last, as ZIndex 5 or -1 would.
                    target.Insert(uiControl.UIControl.ZIndex, uiControl);
                }

                // Inserting the view at its current index keeps the Screen model list in the same
                // order as the view list and rewrites ZIndex to the real position; a group's
                // members stay in the group's own list.
                if (target == this.Controls)
                    this.ReplaceControl(uiControl, target.IndexOf(uiControl));

                var group = uiControl as GroupView;
                if (group != null)
                {
                    // Inner items are added into the group's own collection, in place of the
                    // views the group made for them, but HandleControlAdded also puts each one
                    // into Screen.Controls.
                    group.Controls.Clear();
                    this.AddResursively(group.Group.Items.ToArray(), list, group.Controls);
                }
                else
                {
                    // Only non-group controls are shown in the property panel, with one
                    // ShowPropertyHandler event each. A group only passes its members down.
                    this.ShowProperty(control);
                }
            }
        }

        /// <summary>
        /// Null or empty input only logs and returns. Each model leaves Screen.Controls and the
        /// recording handler first, and RemoveControl is raised even when no top-level view
        /// matched.
        /// </summary>
        public void Remove(params BaseElement[] value)
        {
            try
            {
                if ((value == null) || !value.Any())
                {
                    Logger.Debug("nothing to add");
                    return;
                }
                foreach (var control in value.Where(a => a != null))
                {
                    this.HandleControlRemoved(control);
                    var baseItem = this.Controls.FirstOrDefault(i => i.UIControl.Equals(control));
                    if (baseItem != null)
                    {
                        // Storing the view's index as ZIndex before removal lets re-adding it
                        // through Add put it back at the same place: a view removed from index 2
                        // is inserted at index 2.
                        baseItem.UIControl.ZIndex = this.Controls.IndexOf(baseItem);
                        this.Controls.Remove(baseItem);
                    }
                    this.OnRemoveControl(new ShowPropertyEventArgs(control));
                }
                // One command is recorded for the whole batch and not one per control.
                if (!this.OverrideControlChanges)
                {
                    this._UndoManager.AddCommandToHistory(new RemoveUIControlCommand(this, value));
                }
                this.OnInvalidateMeasure();
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Member views are appended at the end of Controls, so they land above the other controls
        /// whatever their former layer. The group model leaves Screen.Controls and is unsubscribed.
        /// Nothing is recorded for undo and no new measure is requested.
        /// </summary>
        public void Remove(GroupView groupView)
        {
            foreach (var groupedObject in groupView.RemoveControls())
            {
                this.Controls.Add(groupedObject);
                // A save rebuilds Screen.Controls from the top-level views, so a member may stand only in the group's model; it goes back once.
                if (!this.Screen.Controls.Contains(groupedObject.UIControl))
                    this.Screen.Controls.Add(groupedObject.UIControl);
            }
            this.HandleControlRemoved(groupView.Group);
            this.Controls.Remove(groupView);
        }

        /// <summary>
        /// The element may be null, as Select passes it. The link-button notices are raised before
        /// the handler event.
        /// </summary>
        public void ShowProperty(BaseElement contol)
        {
            this.OnPropertyChanged("RemoveLinkVisible");
            this.OnPropertyChanged("RemoveLinkBlockVisible");

            this.OnShowPropertyHandler(new ShowPropertyEventArgs(contol));

        }

        public void CheckAlignmentsVisibility()
        {
            this.OnPropertyChanged("AlignmentsVisiblity");
        }

        public void CheckTemplateVisibility()
        {
            foreach (var control in this.TemplateControls)
            {
                control.IsTemplate = this.CurrentMode == ModeType.Editor ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Returns the box around the views in zoomed units, because canvas positions and actual
        /// sizes are multiplied by Zoom. Example at zoom 2: a 20x20 view at (10,10) and a 10x10
        /// view at (50,30) span (20,20)-(60,60) and (100,60)-(120,80), giving Rect(20, 20, 100,
        /// 60). Null entries are skipped, and a null or empty list or an exception gives an empty
        /// Rect.
        /// </summary>
        public Rect GetGroupBound(IList<UIBaseView> list)
        {
            try
            {
                // Right and bottom start at 0 and not at the lowest double, so they never end
                // below 0.
                double left = double.MaxValue, top = double.MaxValue, right = 0, bottom = 0;
                if (list != null && !list.Any()) return new Rect();
                if (list == null) return new Rect();
                foreach (var control in list)
                {
                    var framework = control;
                    if (framework == null) continue;
                    var l = Canvas.GetLeft(control) * this.Zoom;
                    var t = Canvas.GetTop(control) * this.Zoom;
                    var r = l + framework.ActualWidth * this.Zoom;
                    var b = t + framework.ActualHeight * this.Zoom;
                    if (left >= l)
                    {
                        left = l;
                    }
                    if (top >= t)
                    {
                        top = t;
                    }
                    if (bottom <= b)
                    {
                        bottom = b;
                    }
                    if (right <= r)
                    {
                        right = r;
                    }
                }
                return new Rect(left, top, right - left, bottom - top);
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
                return new Rect();
            }

        }
        public Rect GetBound()
        {
            return this.GetGroupBound(this.Controls);
        }

        /// <summary>
        /// Only top-level views with a non-empty LinkID are updated; members inside groups are not
        /// reached.
        /// </summary>
        public void UpdateLinksVisibility(bool isVisible)
        {
            foreach (var control in this.Controls.Where(i => !string.IsNullOrEmpty(i.UIControl.LinkID)))
            {
                control.ApplyLinkView(isVisible);
            }
        }
        /// <summary>
        /// Only sends a rename command carrying the new name. Name itself is not changed here.
        /// </summary>
        public void SendName(string newName)
        {
            CollaborationCommon.SendScreenCommand(this.ID, newName, "renameScreen", -1, "", "");
        }
        /// <summary>
        /// Clones the screen, swaps in a fresh Controls collection of per-control clones, and
        /// builds a new view model on it, which loads its own views. IDs are kept as cloned,
        /// whereas paste renews them. If Clone does not yield a Screen, the constructor fails on
        /// null and the catch returns null.
        /// </summary>
        public ScreenViewModel CloneScreen()
        {
            try
            {
                var cloned = this.Screen.Clone() as Screen;
                if (cloned != null)
                {
                    cloned.Controls = new Collection<BaseElement>();
                    foreach (var control in this.Screen.Controls)
                    {

                        cloned.Controls.Add(control.Clone());
                    }
                }
                return new ScreenViewModel(cloned);
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
                return null;
            }

        }
        /// <summary>
        /// The rectangle is in zoomed units and is divided by Zoom to compare with the views'
        /// unzoomed canvas positions. Example at zoom 2: a 200x100 rectangle at (100,50) becomes
        /// (50,25)-(150,75), so a 40x20 view at (60,30), reaching (100,50), is inside. Only
        /// top-level, unlocked views lying wholly inside count, and collaboration locks are not
        /// checked.
        /// </summary>
        public IList<UIBaseView> GetControlsInBounds(Rectangle rectangle)
        {
            double left = Canvas.GetLeft(rectangle) / this.Zoom;
            double top = Canvas.GetTop(rectangle) / this.Zoom;
            double right = left + (rectangle.Width / this.Zoom);
            double bottom = top + (rectangle.Height / this.Zoom);
            var list = this.Controls.Where(c =>
                left <= Canvas.GetLeft(c) && top <= Canvas.GetTop(c)
                && right >= Canvas.GetLeft(c) + c.DesiredSize.Width
                && bottom >= Canvas.GetTop(c) + c.DesiredSize.Height && !c.UIControl.IsLocked
                ).ToList();
            return list;
        }
        private void UpdateScreenFontFamilies()
        {
            try
            {
                if (this.Screen != null && this.Screen.Controls != null)
                {
                    foreach (BaseElement control in this.Screen.Controls)
                    {
                        control.FontFamily = this._SystemFontFamily;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Leaving editor mode hides the edit caps, clears the selection, marks the feedback view
        /// shown, appends it to Controls as the topmost view and shows its properties. Entering
        /// editor mode reverses this. The feedback view is never put into Screen.Controls here.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                if (this._CurrentMode != ModeType.Editor)
                {
                    this.EditCapsVisible = Visibility.Collapsed;
                    this.SelectedItem = null;
                    this._FeedBackInstance.IsShown = true;
                    this.Controls.Add(this._FeedBackInstance);
                    this.ShowProperty(this._FeedBackInstance.UIControl);
                }
                else
                {
                    this.EditCapsVisible = Visibility.Visible;
                    this._FeedBackInstance.IsShown = false;
                    this.Controls.Remove(this._FeedBackInstance);
                }
                this.ChangeControlView(this._CurrentMode == ModeType.Editor);
                this.CheckTemplateVisibility();
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }


        }

        /// <summary>
        /// Read only by ChangeControlView. The setter raises no notice and does not reapply link
        /// views, so a change shows at the next mode change.
        /// </summary>
        private bool _IsLinksVisible = true;

        public bool IsLinksVisible
        {
            get { return this._IsLinksVisible; }
            set { this._IsLinksVisible = value; }
        }

        /// <summary>
        /// The flag is true for editor mode. Example: in presentation with links visible, a linked
        /// view gets a Hand cursor and ApplyLinkView(true). Back in editor it gets
        /// ApplyLinkView(false), and the Arrow set afterwards replaces the Hand. Outside editor,
        /// every top-level model's IsEditing becomes Collapsed.
        /// </summary>
        private void ChangeControlView(bool value)
        {
            try
            {
                foreach (var control in this.Controls)
                {
                    if (!string.IsNullOrEmpty(control.UIControl.LinkID))
                    {
                        control.Cursor = Cursors.Hand;
                        control.ApplyLinkView(!value && this._IsLinksVisible);
                    }
                    if (value)
                    {
                        control.Cursor = Cursors.Arrow;
                    }
                    if (!value)
                    {
                        control.UIControl.IsEditing = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }

        #endregion
        #region Update Data

        /// <summary>
        /// New models go to the end of Screen.Controls. For top-level views, AddResursively then
        /// moves the model to its view's index through ReplaceControl. Null is ignored.
        /// </summary>
        internal void HandleControlAdded(BaseElement control)
        {
            if (control == null)
                return;
            control.FontFamily = this.SystemFontFamily;
            this.Screen.Controls.Add(control);
            control.PropertyChanged += this.OnPropertyChanged;
        }
        /// <summary>
        /// Touches only Screen.Controls and the subscription; the caller removes the view.
        /// </summary>
        internal void HandleControlRemoved(BaseElement control)
        {
            if (control == null)
                return;
            this.Screen.Controls.Remove(control);
            control.PropertyChanged -= this.OnPropertyChanged;
        }

        /// <summary>
        /// Overloads the base notice method with an event-handler signature. Only
        /// ModelPropertyChangedEventArgs carry old and new values, so plain
        /// PropertyChangedEventArgs are ignored, and nothing is recorded while
        /// OverrideControlChanges is set.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.OverrideControlChanges)
                return;
            var args = e as ModelPropertyChangedEventArgs;
            if (args != null)
                this._UndoManager.AddCommandToHistory(new PropertyChangedCommand(sender, args.NewValue, args.OldValue, e.PropertyName));

        }
        #endregion

        /// <summary>
        /// The parameter text is "Front", "Back", "Forward" or "Backward". For a group, each member
        /// is layered on its own and taken in reverse for "Back", so repeated moves to index 0 keep
        /// the members' relative order. Member and group indices are then refreshed, and every
        /// top-level ZIndex is renumbered.
        /// </summary>
        private void OnLayer(object p)
        {
            var groupView = this.SelectedItem as GroupView;
            if (groupView != null)
            {
                foreach (var control in p.ToString() == "Back" ? groupView.Controls.Cast<UIBaseView>().Reverse() : groupView.Controls.Cast<UIBaseView>())
                {
                    this.LayerControl(control, p);
                }
                this.UpdateGroup(groupView);
            }
            else
            {
                this.LayerControl(this.SelectedItem, p);
            }
            this.UpdateGroupsZIndex();
        }

        /// <summary>
        /// Example with five views and the control at index 2: Front gives 4, Back gives 0, Forward
        /// gives 3 and Backward gives 1. At index 4, Forward stays 4; at index 1, Backward gives 0.
        /// Each call records its own LayeringCommand, so layering a group records one per member.
        /// </summary>
        private void LayerControl(UIBaseView control, object p)
        {
            if (control == null)
                return;
            int oldIndex = this.Controls.IndexOf(control);
            int newIndex = -1;
            switch (p.ToString())
            {
                case "Front":
                    newIndex = this.Controls.Count - 1;
                    break;
                case "Back":
                    newIndex = 0;
                    break;
                case "Forward":
                    newIndex = oldIndex + 1 <= this.Controls.Count - 1 ? oldIndex + 1 : this.Controls.Count - 1;
                    break;
                case "Backward":
                    newIndex = oldIndex - 1 > 0 ? oldIndex - 1 : 0;
                    break;
            }
            this.ReplaceControl(control, newIndex);
            this._UndoManager.AddCommandToHistory(new LayeringCommand(this, newIndex, oldIndex));
        }

        /// <summary>
        /// Moves the view and its model to the same index in Controls and Screen.Controls; an index
        /// at or past a list's end appends. Example: with four views, moving one to 10 removes it,
        /// appends it at 3 and sets its ZIndex to 3. The ZIndex is read back from Controls, so it
        /// shows where the view actually went.
        /// </summary>
        private void ReplaceControl(UIBaseView control, int zIndex)
        {
            try
            {
                this.Controls.Remove(control);
                if (zIndex >= this.Controls.Count)
                {
                    this.Controls.Add(control);
                }
                else
                {
                    this.Controls.Insert(zIndex, control);
                }
                this.Screen.Controls.Remove(control.UIControl);
                if (zIndex >= this.Screen.Controls.Count)
                {
                    this.Screen.Controls.Add(control.UIControl);
                }
                else
                {
                    this.Screen.Controls.Insert(zIndex, control.UIControl);
                }
                control.UIControl.ZIndex = this.Controls.IndexOf(control);

            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }

        }

        /// <summary>
        /// Each member's ZIndex becomes its index in the group's own Controls, looked up through
        /// the equal view in the top-level Controls. With no such view the lookup is null and the
        /// ZIndex becomes -1. A nested group is moved in the top-level lists to one past the
        /// highest member ZIndex of the outer group.
        /// </summary>
        private void UpdateGroup(GroupView groupView)
        {
            if (groupView == null)
            {
                return;
            }
            try
            {
                foreach (UIBaseView control in groupView.Controls)
                {
                    control.UIControl.ZIndex = groupView.Controls.IndexOf(this.Controls.FirstOrDefault(((UIBaseView i) => i.Equals(control))));

                    var innerGroup = control as GroupView;
                    if (innerGroup != null)
                    {
                        int zIndex = groupView.Group.Items.Max(a => a.ZIndex) + 1;
                        this.ReplaceControl(innerGroup, zIndex);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }

        }
        /// <summary>
        /// Rewrites every top-level model's ZIndex to its view's index, so after layering the
        /// stored order matches Controls.
        /// </summary>
        private void UpdateGroupsZIndex()
        {
            try
            {
                foreach (var control in this.Controls)
                {
                    int index = this.Controls.IndexOf(control);
                    control.UIControl.ZIndex = index;
                }
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }
        /// <summary>
        /// Each step goes through the clamping Zoom setter, which also clears the selection.
        /// </summary>
        private void ZoomIn(object a)
        {
            this.Zoom += ScreenViewModel.KeyboardChange;
        }
        private void ZoomOut(object a)
        {
            this.Zoom -= ScreenViewModel.KeyboardChange;
        }
        private void ZoomFit(object a)
        {
            // An empty screen gives a zero-size bound. With a nonzero root size both ratios are
            // then infinite, and the setter clamps the result to MaxZoom.
            var bound = GetBound();
            // Fit picks the smaller ratio so the whole bound fits on both axes. Example: a
            // 1000x500 root and a 500x500 bound give min(2, 1) = 1. GetBound is already multiplied
            // by the current zoom, so the ratio scales the current zoom.
            this.Zoom = this.Zoom * (Math.Min(this.RootWidth / bound.Width, this.RootHeight / bound.Height));
        }
        /// <summary>
        /// Finds the top-level view by model ID, throwing if none matches, and moves it with
        /// ReplaceControl to the index parsed from index2. No undo command is recorded.
        /// </summary>
        public void UpdateLayer(string controlId, string intex1, string index2)
        {
            UIBaseView view = this.Controls.First((UIBaseView ctr) => ctr.UIControl.ID == controlId);
            ReplaceControl(view, Convert.ToInt32(index2));
        }

        #region Context Menu

        public void OnClone(object p)
        {
            Clone();
        }

        /// <summary>
        /// The parameter text must be the integer value of an Alignment; int.Parse throws on any
        /// other text.
        /// </summary>
        public void OnAlignment(object p)
        {
            this.Alignment((Alignment)int.Parse(p.ToString()));
        }
        #endregion

        /// <summary>
        /// Resets the zoom to 1. That value lies inside the default zoom range, so the clamp leaves
        /// it unchanged.
        /// </summary>
        private void ActualSize(object a)
        {
            this.Zoom = 1;
        }

        #region Context Menus

        /// <summary>
        /// Goes through the LinkID setter, so the collaboration command is sent and
        /// RemoveTemplateVisible collapses.
        /// </summary>
        private void RemoveTemplate(object a)
        {
            this.LinkID = null;
        }

        /// <summary>
        /// Does nothing when no control with a model is selected, because the ControlLinkID setter
        /// returns early.
        /// </summary>
        private void RemoveLink(object a)
        {
            this.ControlLinkID = null;
        }

        #endregion

        /// <summary>
        /// Raises ScreenChanged with the clicked link ID.
        /// </summary>
        public void OnPresentationClick(string linkID)
        {
            this.OnScreenChanged(new ScreenChangeEventArgs(linkID));
        }

        #region Globals

        /// <summary>
        /// Stored statically on MainPage, so all screens share one buffer: a copy on one screen can
        /// be pasted on another.
        /// </summary>
        public string Buffer
        {
            get { return MainPage.Buffer; }
            set { MainPage.Buffer = value; }
        }
        #endregion

        /// <summary>
        /// A control counts as held only when another user locked it and its edit began less than
        /// 25 seconds ago. Example: locked by someone else 10 seconds ago gives true. Locked 30
        /// seconds ago, or exactly 25, gives false. Locked by the current user gives false.
        /// </summary>
        public bool IsLockedByCollaboration(UIBaseView view)
        {
            if (view.UIControl.CollabLockedBy == null)
                return false;
            if (view.UIControl.CollabLockedBy == UserInformation.CurrentUserModel.UserId)
                return false;
            if (view.UIControl.StartEdit <= DateTime.Now.AddSeconds(-25))
                return false;
            return true;
        }


        #region Commands Works

        /// <summary>
        /// The flag keeps property changes made while undoing from being recorded as new history.
        /// The selection is cleared afterwards.
        /// </summary>
        public void Undo()
        {
            try
            {
                this.OverrideControlChanges = true;
                this._UndoManager.Undo();
                this.OverrideControlChanges = false;
                this.SelectedItem = null;
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }

        public void Redo()
        {

            try
            {
                this.OverrideControlChanges = true;
                this._UndoManager.Redo();
                this.OverrideControlChanges = false;
                this.SelectedItem = null;

            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Takes a snapshot of the selected models, since each Remove changes Screen.Controls. It
        /// removes them one by one with recording off and copies them to the buffer. The final
        /// Remove, for the selected item's model, is the only recorded step; with no selected item
        /// the cut records nothing.
        /// </summary>
        public void Cut()
        {
            try
            {
                var groupControls = this.Screen.Controls.Where(a => a.IsSelected).ToArray();
                this.OverrideControlChanges = true;
                foreach (var groupControl in groupControls)
                {
                    this.Remove(groupControl);
                }
                this.OverrideControlChanges = false;
                this.CopyToBuffer(groupControls);
                if (this.SelectedItem == null)
                    return;
                if (this.SelectedItem.UIControl != null)
                {
                    this.Remove(this.SelectedItem.UIControl);
                }
                this.SelectedItem = null;

            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }
        /// <summary>
        /// Serializes the selected models of Screen.Controls into the shared buffer without
        /// changing the screen.
        /// </summary>
        public void Copy()
        {
            CopyToBuffer(this.Screen.Controls.Where(a => a.IsSelected).ToArray());
        }
        private void CopyToBuffer(IEnumerable<BaseElement> controlsToCopy)
        {
            // A selected group holds its selected members, which are copied with it and not once more.
            var copied = controlsToCopy.ToArray();
            // Example: a selection of [G, A, B], where group G holds A, gives a buffer of [G, B].
            this.Buffer = Serializer.ToString(copied.Where(a => !copied.OfType<Group>().Any(g => g.Items.Contains(a))).ToArray());
        }
        /// <summary>
        /// Renews the ID of a control and, recursively, of every item inside a group at any depth.
        /// A non-group iterates an empty collection.
        /// </summary>
        private static void RenewID(BaseElement control)
        {
            control.ID = Guid.NewGuid().ToString();
            foreach (var item in (control as Group)?.Items ?? new ObservableCollection<BaseElement>())
            {
                RenewID(item);
            }
        }
        /// <summary>
        /// Null or empty input is ignored. In absolute mode the pasted set is shifted so its
        /// top-left corner lands on the position; otherwise the position is added as an offset.
        /// Example: copies at (30,40) and (50,10) with position (100,100) become (100,130) and
        /// (120,100) when absolute, and (130,140) and (150,110) when not.
        /// </summary>
        private void UpdatePasteItems(IList<BaseElement> cloneOfControls, Point position, bool absolute)
        {
            if (cloneOfControls == null || cloneOfControls.Count <= 0)
            {
                return;
            }
            double minX = double.MaxValue; double minY = double.MaxValue;
            foreach (var control in cloneOfControls)
            {
                if ((control.Position.X) < minX)
                {
                    minX = (control.Position.X);
                }
                if (control.Position.Y < minY)
                {
                    minY = control.Position.Y;
                }
                // Every pasted copy, and each member of a pasted group, gets a new ID so it does
                // not clash with the control it was copied from.
                RenewID(control);

            }

            foreach (var control in cloneOfControls)
            {
                control.Position = new Position
                {
                    X = (absolute ? control.Position.X - minX : control.Position.X) + position.X,
                    Y = (absolute ? control.Position.Y - minY : control.Position.Y) + position.Y
                };
                // Pasted copies are marked selected, so a following Cut, Copy or Delete acts on
                // them.
                control.IsSelected = true;
            }
        }

        /// <summary>
        /// A zero offset in relative mode pastes the copies at the originals' coordinates.
        /// </summary>
        public void Paste()
        {
            Paste(new Point(0, 0), false);
        }

        /// <summary>
        /// The position arrives in zoomed units and is turned into model units. Example: (200,100)
        /// at zoom 2 becomes (100,50).
        /// </summary>
        public void Paste(Point position, bool absolute)
        {
            var point = new Point(position.X / this.Zoom, position.Y / this.Zoom);
            DeserializeParsteItems(point, absolute);
        }
        /// <summary>
        /// All current selections are cleared first, even when the buffer turns out empty, so
        /// afterwards only pasted copies are selected. The copies go through one Add call, which
        /// records one undo step unless the paste is a single group. UpdateSubscriptions then
        /// rewires pasted groups using the returned list, whose removals do not affect Controls.
        /// </summary>
        private void DeserializeParsteItems(Point position, bool absolute)
        {
            try
            {
                foreach (var control in this.Screen.Controls.Where(a => a.IsSelected))
                {
                    control.IsSelected = false;
                }
                if (string.IsNullOrEmpty(this.Buffer)) return;
                var cloneOfControls = Serializer.DeSerialize<IEnumerable<BaseElement>>(this.Buffer).ToArray();
                if (!cloneOfControls.Any()) return;
                this.UpdatePasteItems(cloneOfControls, position, absolute);
                var pasteResult = this.Add(cloneOfControls);
                // With several pasted copies, the first returned view becomes SelectedItem; with
                // one copy, SelectedItem is cleared.
                this.SelectedItem = cloneOfControls.Length > 1 ? pasteResult.FirstOrDefault() : null;
                this.UpdateSubscriptions(pasteResult);
            }
            catch (Exception e)
            {
                Logger.ErrorException("yapistirirken sorun oldu ", e);
            }
        }
        /// <summary>
        /// While collaboration runs, only selected models that no other user holds, or whose edit
        /// began more than 25 seconds ago, are deleted. Each one is deselected and taken out of
        /// PuttedElements before removal.
        /// </summary>
        public void Delete()
        {
            try
            {
                if (CollaborationCommon.CollaborationStarted)
                {
                    var groupControls = this.Screen.Controls.Where((a => a.IsSelected &&
                        (a.CollabLockedBy == null ||
                         a.CollabLockedBy == UserInformation.CurrentUserModel.UserId ||
                         a.StartEdit < DateTime.Now.AddSeconds(-25)))).ToArray();
                    foreach (var groupControl in groupControls)
                    {
                        groupControl.IsSelected = false;
                        this.ControlPosition.PuttedElements.Remove(groupControl);
                    }

                    // Only the selected item's removal below is recorded, so one Delete is one step.
                    this.OverrideControlChanges = groupControls.Contains(this.SelectedItem?.UIControl);
                    // When the selected item's model is not among these, the flag stays false and
                    // this batch is recorded as its own step.
                    if (groupControls.Any())
                        this.Remove(groupControls);
                    this.OverrideControlChanges = false;
                    // The selected item is removed only when its lock allows it, by the same
                    // 25-second rule.
                    if (this.SelectedItem != null && this.SelectedItem.UIControl != null)
                    {
                        if (this.SelectedItem.UIControl.CollabLockedBy == null ||
                            this.SelectedItem.UIControl.CollabLockedBy == UserInformation.CurrentUserModel.UserId ||
                            this.SelectedItem.UIControl.StartEdit < DateTime.Now.AddSeconds(-25))
                        {
                            this.Remove(this.SelectedItem.UIControl);
                            this.SelectedItem = null;
                        }
                    }
                }
                else
                {
                    // Without collaboration every selected model is removed; Remove with an empty
                    // array only logs and returns. The selected item's model is removed last and
                    // the selection is cleared.
                    var groupControls = this.Screen.Controls.Where((a => a.IsSelected)).ToArray();
                    foreach (var groupControl in groupControls)
                    {
                        groupControl.IsSelected = false;
                        this.ControlPosition.PuttedElements.Remove(groupControl);
                    }
                    this.OverrideControlChanges = groupControls.Contains(this.SelectedItem?.UIControl);
                    this.Remove(groupControls);
                    this.OverrideControlChanges = false;
                    if (this.SelectedItem == null) return;
                    if (this.SelectedItem.UIControl != null)
                    {
                        this.Remove(this.SelectedItem.UIControl);
                    }
                    this.SelectedItem = null;
                }
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }

        // A save rebuilds Screen.Controls from the top-level views, so a control may stand only in the live one-time group.
        private IEnumerable<BaseElement> ControlModels()
        {
            // Union yields each model once: the top-level models plus the members of one-time
            // groups. Members of permanent groups stay out.
            return this.Screen.Controls.Union(this.Screen.Controls.OfType<Group>().Where(g => g.IsOnetime).SelectMany(g => g.Items));
        }

        /// <summary>
        /// Locks the selected models and clears the selection. Locked controls then drop out of
        /// SelectedControls, AvailableControls and GetControlsInBounds.
        /// </summary>
        public void Lock()
        {
            try
            {
                var lockControls = this.ControlModels().Where(a => a.IsSelected).ToArray();
                foreach (var control in lockControls)
                {
                    control.IsLocked = true;
                }
                this.SelectedItem = null;
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }
        /// <summary>
        /// Unlocks only the selected models and leaves the selection in place.
        /// </summary>
        public void UnLock()
        {
            try
            {
                var toUnlock = this.ControlModels().Where(a => a.IsSelected).ToArray();
                foreach (var control in toUnlock)
                {
                    control.IsLocked = false;
                }
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }

        }
        /// <summary>
        /// Unlocks every model that ControlModels yields, selected or not.
        /// </summary>
        public void UnLockAll()
        {
            foreach (var control in this.ControlModels())
            {
                control.IsLocked = false;
            }
        }
        /// <summary>
        /// Overwrites the shared buffer with the selection, then pastes it 5 units right and 5 down
        /// in model units, bypassing Paste's division by Zoom.
        /// </summary>
        public void Clone()
        {
            this.Copy();
            this.DeserializeParsteItems(new Point(5, 5), false);
        }

        /// <summary>
        /// Deselects every top-level model and takes the last GroupView in Controls, or a new empty
        /// one if there is none. It then removes that view from the Controls of the project item
        /// whose ID matches this screen. With no such item, First throws and the error is logged.
        /// </summary>
        public void DetachAllGroups()
        {
            try
            {
                var groupView = new GroupView();
                foreach (var screenControl in this.Controls)
                {
                    screenControl.UIControl.IsSelected = false;
                    var view = screenControl as GroupView;
                    if (view != null) groupView = view;
                }
                ProjectViewModel.Instance.Model.Items.First(a => { return a.ID == this.Screen.ID; }).Controls.Remove(groupView);
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }
        /// <summary>
        /// Breaks up only one-time groups and leaves their members' selection unchanged.
        /// </summary>
        private void DetachOneTimeGroups(IEnumerable<UIBaseView> groupControls)
        {
            foreach (var groupView in groupControls.OfType<GroupView>().Where(g => g.Group.IsOnetime))
            {
                this.DetachGroup(groupView, false);
            }
        }
        /// <summary>
        /// With the flag true, the members' models are deselected first. Only one-time groups are
        /// broken up, through Remove(GroupView); a permanent group is left in place.
        /// </summary>
        public void DetachGroup(GroupView group, bool parameter = true)
        {
            if (group == null) return;
            foreach (var baseElement in group.Group.Items)
            {
                if (parameter)
                    baseElement.IsSelected = false;
            }
            if (@group.Group.IsOnetime)
            {
                this.Remove(group);
            }
        }
        /// <summary>
        /// Converts the zoomed bound back to rounded model units. Example at zoom 2:
        /// Rect(20,20,100,60) gives position (10,10) and size 50x30. The group is added alone, so
        /// Add records no history, and null is returned when its view is not a GroupView.
        /// </summary>
        public GroupView AttachGroup(IList<UIBaseView> list)
        {
            Rect rect = GetGroupBound(list);
            var group = new Group();

            if (!(this.Add(group).FirstOrDefault() is GroupView groupView)) return null;
            group.Position = new Position
            {
                X = Math.Round(rect.Left / this.Zoom),
                Y = Math.Round(rect.Top / this.Zoom)
            };
            group.Width = Math.Round(rect.Width / this.Zoom);
            group.Height = Math.Round(rect.Height / this.Zoom);

            // Each view's size is fixed to its actual size before it moves from the top level into
            // the group view.
            foreach (UIBaseView control in list)
            {
                control.UIControl.IsSelected = true;
                control.Width = (control.ActualWidth);
                control.Height = (control.ActualHeight);
                this.Controls.Remove(control);
                groupView.AddControl(control);
            }
            if (groupView.Group.Items.Any())
            {
                // Example: members at ZIndex 2 and 5 give the group ZIndex 6.
                groupView.Group.ZIndex = groupView.Group.Items.Max(a => a.ZIndex) + 1;
            }
            // While collaborating, members held by another user are skipped, and the rest stay
            // selected and take the current user's color. The group is then locked by the current
            // user.
            if (CollaborationCommon.CollaborationStarted)
            {
                foreach (var control in list)
                {
                    if (control.UIControl.CollabLockedBy != null &&
                        (control.UIControl.CollabLockedBy != UserInformation.CurrentUserModel.UserId &&
                         control.UIControl.StartEdit != DateTime.Now.AddSeconds(-25)))
                        continue;
                    control.UIControl.IsSelected = true;
                    control.Width = (control.ActualWidth);
                    control.Height = (control.ActualHeight);
                    control.UIControl.LockerColor = UserInformation.CurrentUserModel.Color;
                }
                group.CollabLockedBy = UserInformation.CurrentUserModel.UserId;
                group.LockerName = UserInformation.CurrentUserModel.NickName;
                group.LockerColor = UserInformation.CurrentUserModel.Color;
            }
            return groupView;
        }
        /// <summary>
        /// Makes the selected one-time group permanent, so DetachGroup and SelectAll no longer
        /// break it up and ControlModels stops listing its members.
        /// </summary>
        public void Group()
        {
            if (!(this.SelectedItem is GroupView groupView)) return;
            groupView.Group.IsOnetime = false;
        }

        /// <summary>
        /// One-time groups among the available views are broken up first so their members return to
        /// the top level. AvailableControls is then read again so they are included.
        /// </summary>
        public void SelectAll()
        {
            this.DetachOneTimeGroups(this.AvailableControls);
            var selected = this.AvailableControls.ToList();
            this.Select(selected);
        }
        /// <summary>
        /// More than one view is wrapped in a new group, which becomes the selection; one view is
        /// selected directly; an empty list leaves the selection as it was. The adorner type of the
        /// resulting selection is then announced, and the property panel is shown with no element.
        /// </summary>
        public void Select(IList<UIBaseView> selected)
        {
            if (selected.Count > 1)
            {
                GroupView view = this.AttachGroup(selected);
                this.SelectedItem = view;
            }
            else if (selected.Count == 1)
            {
                this.SelectedItem = (selected[0]);
            }
            this.OnAdornerChanged(this.SelectedItem.GetAdornerType());
            this.ShowProperty(null);
        }

        /// <summary>
        /// Unlike DetachGroup, this breaks up any group, permanent or one-time, after clearing its
        /// background.
        /// </summary>
        public void Ungroup()
        {
            if (!(this.SelectedItem is GroupView groupView)) return;
            groupView.Background = new SolidColorBrush(Colors.Transparent);
            this.Remove(groupView);
            this.SelectedItem = null;
        }

        /// <summary>
        /// String form of the layer command, forwarded to OnLayer.
        /// </summary>
        public void Layer(string p)
        {
            this.OnLayer(p);
        }
        /// <summary>
        /// Needs a one-time group in Screen.Controls and returns without it. The targets are the
        /// selected models from ControlModels, excluding one-time groups.
        /// </summary>
        public void Alignment(Alignment p)
        {
            try
            {

                var cloneControls = this.ControlModels().Where(i => i.IsSelected && !((i is Group && (i as Group).IsOnetime))).ToList();
                var group = this.Screen.Controls.FirstOrDefault(i => i is Group && (i as Group).IsOnetime) as Group;
                if (group == null) return;
                // Permanent groups among the targets move as a block. Their CanChageInnerItems is
                // set true during the move, and the entry matching each of their members is
                // dropped from the targets, so members are not aligned on their own.
                var groupedControls = cloneControls.Where(i => i is Group && !((i as Group).IsOnetime)).ToList();
                try
                {
                    foreach (Group currentGroup in groupedControls)
                    {
                        currentGroup.CanChageInnerItems = true;
                        foreach (BaseElement current in currentGroup.Items)
                        {
                            for (int i = 0; i < cloneControls.Count; i++)
                            {
                                if (!(cloneControls[i] is Group) && !(cloneControls[i].ID != current.ID))
                                {
                                    cloneControls.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
                }
                var polyPropertyHolders = new List<PolyPropertyHolder>();
                try
                {
                    // The extremes are taken once, before any control moves.
                    double minX = cloneControls.Min(a => a.Position.X), maxX = cloneControls.Max(a => a.Position.X + a.Width);
                    // Example: controls at X 10 with width 20 and at X 40 with width 30 give minX
                    // 10 and maxX 70. Left puts both at 10. Right puts the first at 50 and leaves
                    // the second. Horizantal puts them at 30 and 25.
                    double minY = cloneControls.Min(a => a.Position.Y), maxY = cloneControls.Max(a => a.Position.Y + a.Height);
                    foreach (var holderUiControl in cloneControls.ToArray())
                    {
                        // Each target gets a holder that records its old and new Position, so the
                        // whole alignment goes to history as one PolyPropertyChangedCommand.
                        var holder = new PolyPropertyHolder(holderUiControl);
                        holder.AddPropertyName("Position");
                        holder.AddOldValue(holderUiControl.Position);
                        switch (p)
                        {
                            case ObjectModel.ProjectEnums.Alignment.Left:
                                double min = minX;
                                holderUiControl.Position = new Position
                                {
                                    X = min,
                                    Y = holderUiControl.Position.Y
                                };
                                break;
                            case ObjectModel.ProjectEnums.Alignment.Right:
                                double max = maxX;
                                double end = holderUiControl.Position.X + holderUiControl.Width;

                                if (end != max)
                                {
                                    holderUiControl.Position = new Position
                                    {
                                        X = (max - holderUiControl.Width),
                                        Y = holderUiControl.Position.Y
                                    };
                                };
                                break;
                            case ObjectModel.ProjectEnums.Alignment.Top:
                                min = minY;
                                holderUiControl.Position = new Position
                                {
                                    X = holderUiControl.Position.X,
                                    Y = min
                                };
                                break;
                            case ObjectModel.ProjectEnums.Alignment.Bottom:
                                max = maxY;
                                end = holderUiControl.Position.Y + holderUiControl.Height;

                                if (end != max)
                                {
                                    holderUiControl.Position = new Position
                                    {
                                        X = holderUiControl.Position.X,
                                        Y = max - holderUiControl.Height
                                    };
                                };
                                break;
                            // Center aligns on both axes at once, putting each control's midpoint
                            // on the midpoint of the shared box.
                            case ObjectModel.ProjectEnums.Alignment.Center:
                                max = maxY;
                                min = minY;
                                double max2 = maxX;
                                double min2 = minX;

                                holderUiControl.Position = new Position
                                {
                                    X = min2 + ((max2 - min2) / 2) - (holderUiControl.Width / 2),
                                    Y = min + ((max - min) / 2) - (holderUiControl.Height / 2)
                                };
                                break;
                            case ObjectModel.ProjectEnums.Alignment.Horizantal:
                                max = maxX;
                                min = minX;
                                holderUiControl.Position = new Position
                                {
                                    X = min + ((max - min) / 2) - (holderUiControl.Width / 2),
                                    Y = holderUiControl.Position.Y
                                };
                                break;
                            case ObjectModel.ProjectEnums.Alignment.Vertical:
                                max = maxY;
                                min = minY;

                                holderUiControl.Position = new Position
                                {
                                    X = holderUiControl.Position.X,
                                    Y = min + ((max - min) / 2) - (holderUiControl.Height / 2)
                                };
                                break;
                        }
                        holder.AddNewValue(holderUiControl.Position);
                        polyPropertyHolders.Add(holder);
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
                }

                #region group resize

                try
                {
                    // Permanent groups are set back to false before the one-time group is resized.
                    foreach (Group g in groupedControls)
                    {
                        g.CanChageInnerItems = false;
                    }
                    if (cloneControls.Count > 0)
                    {
                        group.CanChageInnerItems = false;
                        // Example: if the smallest aligned coordinates are X 10 and Y 5, the group
                        // moves by (10,5) and each control moves back by (-10,-5). Width and
                        // height become the span of the controls.
                        double min = cloneControls.Min(x => x.Position.X);
                        double min2 = cloneControls.Min(y => y.Position.Y);
                        double max = cloneControls.Max(bar => bar.Position.X + bar.Width);
                        double max2 = cloneControls.Max(bar => bar.Position.Y + bar.Height);

                        // The controls are placed relative to the group (GroupView.AddControl), so
                        // the group moves by their smallest coordinates and they move back by as much.
                        foreach (var holder in polyPropertyHolders)
                        {
                            var control = (BaseElement)holder.Instance;
                            control.Position = new Position { X = control.Position.X - min, Y = control.Position.Y - min2 };
                            // The stored new value is replaced with the shifted position, so undo
                            // and redo replay the position the control actually ends at.
                            holder.NewValues[0] = control.Position;
                        }
                        var groupHolder = new PolyPropertyHolder(group);
                        polyPropertyHolders.Add(groupHolder);
                        // Undo and redo give the group its size locked too, so its members keep theirs.
                        groupHolder.AddPropertyName("CanChageInnerItems");
                        groupHolder.AddOldValue(false);
                        groupHolder.AddNewValue(false);
                        groupHolder.AddPropertyName("Position");
                        groupHolder.AddOldValue(group.Position);
                        group.Position = new Position { X = group.Position.X + min, Y = group.Position.Y + min2 };
                        groupHolder.AddNewValue(group.Position);

                        groupHolder.AddPropertyName("Width");
                        groupHolder.AddOldValue(group.Width);
                        group.Width = max - min;
                        groupHolder.AddNewValue(group.Width);

                        groupHolder.AddPropertyName("Height");
                        groupHolder.AddOldValue(group.Height);
                        group.Height = max2 - min2;
                        groupHolder.AddNewValue(group.Height);
                        group.CanChageInnerItems = true;
                        groupHolder.AddPropertyName("CanChageInnerItems");
                        groupHolder.AddOldValue(true);
                        groupHolder.AddNewValue(true);
                    }
                    // One command covers the alignment moves and the group resize together.
                    this._UndoManager.AddCommandToHistory(new PolyPropertyChangedCommand(polyPropertyHolders));
                }
                catch (Exception e)
                {
                    Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
                }
                #endregion
            }

            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Moves the selected item's model by x and y in model units and records the move as one
        /// undo step. Example: a model at (10,10) moved by (-1,0) ends at (9,10).
        /// </summary>
        public void MoveControl(double x, double y)
        {
            try
            {
                if (this.SelectedItem == null)
                    return;
                BaseElement uiControl = this.SelectedItem.UIControl;
                var holderList = new List<PolyPropertyHolder>();
                if (uiControl != null)
                {
                    var holder = new PolyPropertyHolder(uiControl);
                    holder.AddPropertyName("Position");
                    holder.AddOldValue(uiControl.Position);
                    uiControl.Position = new Position
                    {
                        X = uiControl.Position.X + x,
                        Y = uiControl.Position.Y + y
                    };
                    holder.AddNewValue(uiControl.Position);
                    holderList.Add(holder);
                }
                this._UndoManager.AddCommandToHistory(new PolyPropertyChangedCommand(holderList));
            }
            catch (Exception e)
            {
                Logger.Error("{0}: {1} at {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }

        #endregion
        #region Commands

        /// <summary>
        /// Backing fields for the commands below, which are built lazily.
        /// </summary>
        private ICommand _UndoCommand;
        private ICommand _RedoCommand;
        private ICommand _CutCommand;
        private ICommand _CloneCommad;
        private ICommand _CopyCommand;
        private ICommand _PasteCommand;
        private ICommand _DeleteCommand;
        private ICommand _LockCommand;
        private ICommand _UnLockCommand;
        private ICommand _UnLockAllCommand;
        private ICommand _GroupCommand;
        private ICommand _UngroupCommand;
        private ICommand _LayerCommand;
        private ICommand _ZoomInCommand;
        private ICommand _ZoomOutCommand;
        private ICommand _ZoomFitCommand;
        private ICommand _ActualSizeCommand;
        private ICommand _RemoveTemplateCommand;
        private ICommand _RemoveLinkCommand;
        private ICommand _AlignmentCommand;

        /// <summary>
        /// Adapters that match the object parameter RelayCommand passes; the parameter is ignored.
        /// </summary>
        private void OnUndo(object p)
        {
            Undo();
        }

        private void OnRedo(object p)
        {
            Redo();
        }

        private void OnCut(object p)
        {
            Cut();
        }

        private void OnCopy(object p)
        {
            Copy();
        }

        private void OnPaste(object p)
        {
            Paste();
        }

        private void OnDelete(object p)
        {
            Delete();
        }

        private void OnLock(object p)
        {
            Lock();
        }

        private void OnUnLock(object p)
        {
            UnLock();
        }

        private void OnUnLockAll(object p)
        {
            UnLockAll();
        }

        private void OnGroup(object p)
        {
            Group();
        }

        private void OnUngroup(object p)
        {
            Ungroup();
        }

        /// <summary>
        /// Built on first read and cached, so every binding gets the same instance. No can-execute
        /// delegate is passed here.
        /// </summary>
        public ICommand UndoCommand
        {
            get { return this._UndoCommand ?? (this._UndoCommand = new RelayCommand<object>(this.OnUndo)); }
        }


        public ICommand RedoCommand
        {
            get { return this._RedoCommand ?? (this._RedoCommand = new RelayCommand<object>(this.OnRedo)); }
        }

        public ICommand CutCommand
        {
            get { return this._CutCommand ?? (this._CutCommand = new RelayCommand<object>(this.OnCut)); }
        }

        public ICommand CloneCommand
        {
            get { return this._CloneCommad ?? (this._CloneCommad = new RelayCommand<object>(this.OnClone)); }
        }

        public ICommand CopyCommand
        {
            get { return this._CopyCommand ?? (this._CopyCommand = new RelayCommand<object>(this.OnCopy)); }
        }

        public ICommand PasteCommand
        {
            get { return this._PasteCommand ?? (this._PasteCommand = new RelayCommand<object>(this.OnPaste)); }
        }

        public ICommand DeleteCommand
        {
            get { return this._DeleteCommand ?? (this._DeleteCommand = new RelayCommand<object>(this.OnDelete)); }
        }

        public ICommand LockCommand
        {
            get { return this._LockCommand ?? (this._LockCommand = new RelayCommand<object>(this.OnLock)); }
        }

        public ICommand UnLockCommand
        {
            get { return this._UnLockCommand ?? (this._UnLockCommand = new RelayCommand<object>(this.OnUnLock)); }
        }

        public ICommand UnlockAllCommand
        {
            get { return this._UnLockAllCommand ?? (this._UnLockAllCommand = new RelayCommand<object>(this.OnUnLockAll)); }
        }

        public ICommand GroupCommand
        {
            get { return this._GroupCommand ?? (this._GroupCommand = new RelayCommand<object>(this.OnGroup)); }
        }
        public ICommand UngroupCommand
        {
            get { return this._UngroupCommand ?? (this._UngroupCommand = new RelayCommand<object>(this.OnUngroup)); }
        }
        /// <summary>
        /// The parameter is forwarded as text to OnLayer, which expects "Front", "Back", "Forward"
        /// or "Backward".
        /// </summary>
        public ICommand LayerCommand
        {
            get { return this._LayerCommand ?? (this._LayerCommand = new RelayCommand<object>(this.OnLayer)); }
        }

        /// <summary>
        /// Each zoom command ignores its parameter and steps by KeyboardChange through the clamping
        /// setter.
        /// </summary>
        public ICommand ZoomInCommand
        {
            get { return this._ZoomInCommand ?? (this._ZoomInCommand = new RelayCommand<object>(this.ZoomIn)); }
        }

        public ICommand ZoomOutCommand
        {
            get { return this._ZoomOutCommand ?? (this._ZoomOutCommand = new RelayCommand<object>(this.ZoomOut)); }
        }

        public ICommand ZoomFitCommand
        {
            get { return this._ZoomFitCommand ?? (this._ZoomFitCommand = new RelayCommand<object>(this.ZoomFit)); }
        }

        public ICommand ActualSizeCommand
        {
            get { return this._ActualSizeCommand ?? (this._ActualSizeCommand = new RelayCommand<object>(this.ActualSize)); }
        }

        public ICommand RemoveTemplateCommand
        {
            get { return this._RemoveTemplateCommand ?? (this._RemoveTemplateCommand = new RelayCommand<object>(this.RemoveTemplate)); }
        }

        public ICommand RemoveLinkCommand
        {
            get { return this._RemoveLinkCommand ?? (this._RemoveLinkCommand = new RelayCommand<object>(this.RemoveLink)); }
        }

        /// <summary>
        /// Routes through OnAlignment, so the parameter must be the integer value of an Alignment.
        /// </summary>
        public ICommand AlignmentCommand
        {
            get { return this._AlignmentCommand ?? (this._AlignmentCommand = new RelayCommand<object>(this.OnAlignment)); }
        }
        #endregion
    }
}
