/*
 * Code-behind for one screen's editor surface: it turns mouse, keyboard, drag-and-drop and
 * context-menu input into calls on the bound ScreenViewModel, and keeps the selection frame
 * (Adorner), the rubber-band rectangle (Selector) and the scroll area in step with it. A left
 * press first goes through presentation handling, then double-click detection, then hit-testing
 * for the topmost editable control; a press on empty space starts a band selection, and the
 * release turns the band into a single selection or a group. A double click, F2 or Enter puts the
 * selected control into in-place text editing, tracked by _editableControl and _multiClick, and
 * Enter, Escape or a later press ends it. UpdateScrollPanelSize grows the Root panel to cover the
 * model's bounds and runs again after loads, moves and size changes. Static fields pace an
 * automatic walk across screens while ScreensClikerHelper reports that one is running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics;


using System.ComponentModel;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Common;
using TeldeRex.Common.IsolatedStorage;
using TeldeRex.Controls;
using TeldeRex.Extensions;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ValueEditors;
using static TeldeRex.ValueEditors.ChildWindowIconValueEditor;
using TeldeRex.View.Controls;
using TeldeRex.ViewModel.EditorViewModel;
using MenuItem = System.Windows.Controls.MenuItem;
using System.Windows.Threading;
using Common.Services;
using Common.IServices;
using Common.StaticInformation;

using FrameworkElement = System.Windows.FrameworkElement;

using TeldeRex.Helpers;

namespace TeldeRex.View.EditorView
{
    public partial class ScreenView
    {
        /// <summary>
        /// Extra pixels kept beyond the rightmost and lowest control edges when sizing Root; a
        /// bound right edge of 300 asks for a width of 305.
        /// </summary>
        private const int ScreenMargin = 5;
        /// <summary>
        /// Seconds the screen-clicker timer waits after a screen loads before it reports that
        /// screen finished.
        /// </summary>
        private const int ScreenClickerInterval = 3;
        /// <summary>
        /// Highest value the shared load counter may reach on a scrolling screen before the screen
        /// is reported finished; screens without scrolling use 0.
        /// </summary>
        private const int ScreenScrollSeason = 2;

        /// <summary>
        /// Raised at the start of every Rootloaded call, before any check on the project or the
        /// model.
        /// </summary>
        public event EventHandler RootLoaded;
        protected virtual void OnRootLoaded()
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null invocation.
            var RootLoaded = this.RootLoaded;
            if (RootLoaded != null)
            {
                RootLoaded(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// True while a rubber-band selection is in progress, that is, while Canvas holds the mouse
        /// capture taken in OnCanvasClickBehind.
        /// </summary>
        private bool _isMouseDown;
        /// <summary>
        /// Snapshot of the pressed control's model, taken at mouse down and passed with the changed
        /// control to UIControlChanged after a move or resize.
        /// </summary>
        private BaseElement _clone;
        private Point _startPosition;
        /// <summary>
        /// Anchor corner of the rubber band, from which CanvasMouseMove measures.
        /// </summary>
        private Point _mouseDown;
        /// <summary>
        /// Set once the band has been dragged; a band release after a drag removes the banded
        /// controls from ControlPosition.PuttedElements before grouping several of them.
        /// </summary>
        private bool _isDraged;
        /// <summary>
        /// A first press starts this 200 ms timer, and a second press while it still runs counts as
        /// a double click.
        /// </summary>
        private DispatcherTimer _doubleClickTimer;
        /// <summary>
        /// Control whose in-place editor is open; cleared when editing ends or another press
        /// arrives.
        /// </summary>
        private UIBaseView _editableControl;
        /// <summary>
        /// Set when a press ends text editing, so the matching release replays the press and
        /// restores control sizes through EndEditing.
        /// </summary>
        private bool _dblClicked;
        /// <summary>
        /// True while a control is in in-place text editing; arrow keys are then not turned into
        /// shortcuts, and the next canvas press ends editing.
        /// </summary>
        private bool _multiClick;
        /// <summary>
        /// Editor text captured when editing begins and put back on Escape.
        /// </summary>
        private string _text;
        /// <summary>
        /// Last pointer position relative to this view, used as the target for shortcuts and for
        /// Paste in Place.
        /// </summary>
        private Point _mousePosition;
        /// <summary>
        /// Starts as true so that the first mouse move after construction sizes the scroll panel
        /// once.
        /// </summary>
        private bool _isLoaded;
        /// <summary>
        /// Static, so the load counter, its limit and the timer below are shared by every
        /// ScreenView instance during a screen-clicker run.
        /// </summary>
        private static int _screenUpdateRoll;
        private static int _maxRoll;
        private static readonly DispatcherTimer _timerScreenClicker = new DispatcherTimer();
        /// <summary>
        /// The view model is read from DataContext on each access, so it is null until a context is
        /// set; most handlers check for that first.
        /// </summary>
        private ScreenViewModel ScreenModel { get { return DataContext as ScreenViewModel; } }
        private bool IsEditMode { get { return ScreenModel != null && ScreenModel.IsInEditMode; } }

        public ScreenView()
        {
            _isLoaded = true;
            InitializeComponent();
            Adorner.ObjectChanged += Adorner_ObjectChanged;
            Adorner.ObjectChanging += Adorner_ObjectChanging;
            KeyDown += OnPreviewKeyDown;
            KeyUp += OnPreviewKeyUp;
            InitializeTimer();
            Scroll.Clip = null;
            InitializeMenu();
            InitializeTextMenu();
            // These view-model events are static, so the subscription ties this view to the type.
            // Loaded removes each handler before adding it, so a view loaded more than once still
            // holds one subscription. Unloaded drops both handlers, so an unloaded view stops
            // reacting.
            ScreenViewModel.InvalidateMeasure += ScreenModelInvalidateMeasure;
            ScreenViewModel.AdornerChanged += ScreenViewModel_AdornerChanged;
            Loaded += (s, a) =>
                {
                    ScreenViewModel.InvalidateMeasure -= ScreenModelInvalidateMeasure;
                    ScreenViewModel.InvalidateMeasure += ScreenModelInvalidateMeasure;
                    ScreenViewModel.AdornerChanged -= ScreenViewModel_AdornerChanged;
                    ScreenViewModel.AdornerChanged += ScreenViewModel_AdornerChanged;
                };
            Unloaded += (s, a) =>
                {
                    ScreenViewModel.InvalidateMeasure -= ScreenModelInvalidateMeasure;
                    ScreenViewModel.AdornerChanged -= ScreenViewModel_AdornerChanged;
                };
            Adorner.DeleteControl += Adorner_DeleteControl;
            GridView.KeyDown += GridView_KeyDown;


        }

        /// <summary>
        /// Arrow keys pressed inside GridView go to ShortCutManager and are marked handled so the
        /// event goes no further. Other keys, having no selection, or active text editing leave the
        /// event untouched.
        /// </summary>
        private void GridView_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {

            if (ScreenModel.SelectedItem == null)
            {
                return;
            }
            if (!(e.Key == Key.Up
                 || e.Key == Key.Down
                 || e.Key == Key.Left
                 || e.Key == Key.Right) || _multiClick)
            {
                return;
            }

            e.Handled = true;
            ShortCutManager.Process(e, ScreenModel, _mousePosition);


        }

        private void ScreenModelInvalidateMeasure(object sender, EventArgs e)
        {
            UpdateScrollPanelSize();
        }

        /// <summary>
        /// Runs only in edit mode. During text editing, Enter or Escape ends editing of the first
        /// selected, unlocked control. Outside editing, F2 or Enter opens the editor, and every
        /// other key goes to ShortCutManager.
        /// </summary>
        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (!IsEditMode)
            {
                return;
            }
            // Finish text editing with Enter, Ctrl+Enter or Escape
            if ((e.Key == Key.Enter || e.Key == Key.Escape))
            {
                if (_multiClick)
                {

                    // The edited control is found again as the first unlocked, selected control
                    // rather than through _editableControl.
                    UIBaseView text = ScreenModel.Controls.FirstOrDefault(ui => !ui.UIControl.IsLocked && ui.UIControl.IsSelected);
                    if (text == null)
                    {
                        return;
                    }

                    // A multi-line control keeps a plain Enter for itself; only Ctrl+Enter or
                    // Escape closes its editor.
                    if (text.UIControl.MultiLine
                        && Keyboard.Modifiers != ModifierKeys.Control
                        && e.Key != Key.Escape)
                    {
                        return;
                    }

                    // Escape discards the typed text by putting back the value saved in
                    // BeginEditControl.
                    if (e.Key == Key.Escape
                        && text.TextBoxEditor != null)
                    {
                        text.TextBoxEditor.Text = _text;
                    }




                    // The frame is shown again and the editor hidden, then sizes are restored, the
                    // edit state is cleared and the property panel is refreshed for the edited
                    // control.
                    Adorner.Visibility = Visibility.Visible;
                    text.UIControl.IsEditing = Visibility.Collapsed;
                    EndEditing();
                    _editableControl = null;
                    _multiClick = false;
                    ScreenModel.ShowProperty(text.UIControl);
                    return;


                }
            }

            // Begin editing with F2 or Enter
            if (e.Key == Key.F2 || e.Key == Key.Enter)
            {
                // Enter only reaches this point when no text editing is active, because every path
                // through the block above returns.
                BeginEditControl();
                e.Handled = true;
            }
            else
            {
                ShortCutManager.Process(e, ScreenModel, _mousePosition);
            }

        }

        /// <summary>
        /// Arrow key releases reach ShortCutManager only outside text editing, so releases made
        /// while typing are not turned into shortcuts.
        /// </summary>
        private void OnPreviewKeyUp(object sender, KeyEventArgs e)
        {

            if (!IsEditMode)
            {
                return;
            }
            // KeyUp of Arrow key 
            if ((e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Left || e.Key == Key.Right))
            {
                if (!_multiClick)
                {
                    ShortCutManager.Process(e, ScreenModel, _mousePosition);
                }
            }
        }

        /// <summary>
        /// The event is static and can come from any screen. The adorner type is applied whatever
        /// the sender, but only the screen that raised it attaches the frame to its own selection.
        /// </summary>
        private void ScreenViewModel_AdornerChanged(object sender, AdornerTypeChangeEventArgs e)
        {


            Adorner.AdornerType = e.AdornerType;
            // The screen that selected (all its controls) shows the frame on its selection.
            if (sender == ScreenModel)
            {
                Adorner.AdornedElement = ScreenModel.SelectedItem;
                Adorner.Visibility = Visibility.Visible;
            }
        }

        private void Adorner_DeleteControl(object sender, EventArgs e)
        {
            if (ScreenModel == null)
            {
                return;
            }

            ScreenModel.Delete();
        }

        /// <summary>
        /// Runs when either menu opens. Only items whose names start with "PasteMenu" (PasteMenu
        /// and PasteMenuInPlace in the Adorner menu) follow whether the model holds a copy buffer;
        /// the Root menu's PasteContextMenu items are left as they are.
        /// </summary>
        private void OnLoadingContextMenu(object sender, RoutedEventArgs e)
        {
            var _contextMenu = sender as ContextMenu;
            if (_contextMenu == null)
            {
                return;
            }

            var tr = ((ScreenViewModel)DataContext).Buffer != null;

            foreach (MenuItem mi in _contextMenu.Items)
            {
                if (mi.Name.StartsWith("PasteMenu"))
                {
                    if (tr)
                    {
                        mi.IsEnabled = true;
                        VisualStateManager.GoToState(mi, "EnableItem", true);
                    }
                    else
                    {
                        mi.IsEnabled = false;
                        VisualStateManager.GoToState(mi, "DisableItem", true);
                    }
                }
            }


            //Disable ContextMenu items when collaboration started
            if (CollaborationCommon.CollaborationStarted)
            {
                ((MenuItem)_contextMenu.Items[9]).IsEnabled = false;
                // Given the item order in InitializeMenu and InitializeTextMenu, index 9 is Group
                // and index 10 is UnGroup in both menus; the visual state is set alongside
                // IsEnabled so the item's look matches.
                VisualStateManager.GoToState((MenuItem)_contextMenu.Items[9], "DisableItem", true);

                ((MenuItem)_contextMenu.Items[10]).IsEnabled = false;
                VisualStateManager.GoToState((MenuItem)_contextMenu.Items[10], "DisableItem", true);
            }

            _contextMenu.UpdateLayout();
        }

        /// <summary>
        /// The item's name selects the action. The Adorner menu's "...Menu" names and the Root
        /// menu's "...ContextMenu" names map to the same model calls, and unnamed items match no
        /// case and do nothing. Paste in Place passes _mousePosition, the pointer position from the
        /// last mouse move.
        /// </summary>
        private void OnContextMenuClick(object sender, RoutedEventArgs e)
        {
            if (ScreenModel == null)
            {
                return;
            }

            var vm = ScreenModel;

            switch (((MenuItem)sender).Name)
            {
                case "CopyMenu":
                    vm.Copy();
                    break;
                case "DeleteMenu":
                    vm.Delete();
                    break;
                case "PasteContextMenu":
                    vm.Paste();
                    break;
                case "PasteMenu":
                    vm.Paste();
                    break;
                case "PasteContextMenuInPlace":
                    vm.Paste(_mousePosition, true);
                    break;
                case "PasteMenuInPlace":
                    vm.Paste(_mousePosition, true);
                    break;
                case "UndoMenu":
                    vm.Undo();
                    break;
                case "UndoContextMenu":
                    vm.Undo();
                    break;
                case "RedoMenu":
                    vm.Redo();
                    break;
                case "RedoContextMenu":
                    vm.Redo();
                    break;
                case "CutMenu":
                    vm.Cut();
                    break;
                case "LockMenu":
                    vm.Lock();
                    break;
                case "UnLockMenu":
                    vm.UnLock();
                    break;
                case "UnLockAllMenu":
                    vm.UnLockAll();
                    break;
                case "UnLockAllContextMenu":
                    vm.UnLockAll();
                    break;
                case "CloneMenu":
                    vm.Clone();
                    break;
                case "GroupMenu":
                    vm.Group();
                    break;
                case "UnGroupMenu":
                    vm.Ungroup();
                    break;
                case "SelectAllContextMenu":
                    vm.SelectAll();
                    break;
                case "SelectAllMenu":
                    vm.SelectAll();
                    break;
                case "LayerUpMenu":
                    vm.Layer("Front");
                    break;
                case "LayerDownMenu":
                    vm.Layer("Back");
                    break;


            }
        }

        /// <summary>
        /// While the adorner moves or resizes a control, the alignment guides are checked against
        /// the control's model position and its rendered size.
        /// </summary>
        private void Adorner_ObjectChanging(object sender, EventArgs e)
        {

            var control = sender as UIBaseView;
            if (control == null)
            {
                return;
            }

            AlignmentViewer.Check(
                new Rect(
                    control.UIControl.Position.X,
                    control.UIControl.Position.Y,
                    control.ActualWidth,
                    control.ActualHeight));
        }

        /// <summary>
        /// The scroll viewer's new size becomes the model's root size, and the panel is then
        /// resized to match.
        /// </summary>
        private void ScrollSizeChanged(object sender, SizeChangedEventArgs e)
        {

            if (ScreenModel == null)
            {
                return;
            }

            ScreenModel.RootWidth = e.NewSize.Width;
            ScreenModel.RootHeight = e.NewSize.Height;
            UpdateScrollPanelSize();
        }

        /// <summary>
        /// When a move or resize ends in edit mode, the change is handed to the model together with
        /// the snapshot taken at mouse down. The panel is then resized to cover the new bounds, and
        /// an empty rectangle clears the alignment guides.
        /// </summary>
        private void Adorner_ObjectChanged(object sender, EventArgs e)
        {
            if (!IsEditMode)
            {
                return;
            }

            if (ScreenModel.Controls.Count == 0)
            {
                return;
            }

            var control = sender as UIBaseView;
            if (control != null)
            {
                ScreenModel.UIControlChanged(control.UIControl, _clone);
            }

            UpdateScrollPanelSize();
            AlignmentViewer.Check(new Rect());
        }

        /// <summary>
        /// Starts a rubber-band selection: every control is deselected, the frame is hidden, and
        /// Canvas captures the mouse so moves and the release still reach it when the pointer
        /// leaves. _isMouseDown holds whether the capture succeeded, so a failed capture means no
        /// band.
        /// </summary>
        private void OnCanvasClickBehind(object sender, MouseButtonEventArgs e)
        {
            if (ScreenModel == null)
            {
                return;
            }

            Selector.Width = 0;
            Selector.Height = 0;
            ScreenModel.SelectedItem = null;
            Adorner.AdornedElement = null;
            Adorner.Visibility = Visibility.Collapsed;
            foreach (var uiBaseView in ScreenModel.Controls)
            {
                uiBaseView.UIControl.IsSelected = false;
            }

            _isMouseDown = Canvas.CaptureMouse();
            _startPosition = e.GetPosition(sender as UIElement);
            _mouseDown = _startPosition;
            Canvas.SetLeft(Selector, _startPosition.X);
            Canvas.SetTop(Selector, _startPosition.Y);
            ScreenModel.ShowProperty(null);
        }

        /// <summary>
        /// Presses on the background only matter outside edit mode, where they go to presentation
        /// handling.
        /// </summary>
        private void CanvasBackMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ProcessViewMode(e);
        }

        /// <summary>
        /// The order matters. Presentation mode returns first, then a quick second press may open
        /// an editor and return, and only after that is the clicked control selected.
        /// Editor.EditorElement is cleared on every edit-mode press that gets past presentation
        /// handling.
        /// </summary>
        private void CanvasMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ScreenModel == null)
            {
                return;
            }
            _isDraged = false;
            if (ProcessViewMode(e))
            {
                return;
            }
            Editor.EditorElement = null;
            if (CheckDoubleClick(e))
            {
                return;
            }
            // Any open in-place editor is hidden here; sizes are restored by EndEditing on the
            // release, when _dblClicked is set further down.
            if (_editableControl != null)
            {
                _editableControl.UIControl.IsEditing = Visibility.Collapsed;
                _editableControl = null;
            }
            // The hit control is the one with the highest ZIndex under the pointer that is neither
            // locked nor a template.
            var controls =
                GetControls(e)
                    .OrderByDescending(ui => ui.UIControl.ZIndex)
                    .FirstOrDefault(ui => !ui.UIControl.IsLocked && ui.IsTemplate != Visibility.Visible);
            bool getControl = controls != null;
            // While text editing was active, the press only ends editing and does not select a new
            // control.
            if (!_multiClick)
            {
                if (getControl)
                {
                    controls.UIControl.IsSelected = true;
                    ScreenModel.SelectedItem = controls;
                    // The snapshot keeps the state from before any drag, for UIControlChanged when
                    // the adorner reports the change.
                    _clone = controls.UIControl.Clone();
                    // Auto (NaN) sizes are replaced with the rendered sizes, so the control has
                    // fixed numbers before the adorner acts on it.
                    if (double.IsNaN(controls.Width))
                    {
                        controls.Width = controls.ActualWidth;
                    }
                    if (double.IsNaN(controls.Height))
                    {
                        controls.Height = controls.ActualHeight;
                    }


                    // In a collaboration session the control is locked for the current user,
                    // unless IsLockedByCollaboration reports it already taken. In that case it is
                    // still selected, but the adorner will not drag it.
                    if (CollaborationCommon.CollaborationStarted)
                    {
                        Adorner.AllowDrag = true;
                        if (!ScreenModel.IsLockedByCollaboration(controls))
                        {
                            LockControl(controls);
                        }
                        else
                        {
                            Adorner.AllowDrag = false;
                        }
                    }


                    Adorner.Visibility = Visibility.Visible;
                    Adorner.AdornedMouseLeftButtonDown(controls, e);
                    Adorner.AdornerType = controls.GetAdornerType();
                    // Groups show no properties, so null is passed for them.
                    ScreenModel.ShowProperty(controls.UIControl is Group ? null : controls.UIControl);
                }
            }
            if (!getControl)
            {
                // Clicking empty space dissolves the temporary multi-selection groups (a pasted one
                // has no frame) before clearing the selection.
                foreach (var g in ScreenModel.Controls.OfType<GroupView>().ToList())
                {
                    ScreenModel.DetachGroup(g, true);
                }
                OnCanvasClickBehind(sender, e);
            }
            // The press that ended editing sets _dblClicked; CanvasMouseLeftButtonUp then runs
            // this method again and calls EndEditing.
            if (_multiClick)
            {
                _multiClick = false;
                _dblClicked = true;
            }
            // Every control except the selection is collected as an alignment target at the
            // current zoom.
            AlignmentViewer.Collect(ScreenModel.Controls.Where(ui => ui != ScreenModel.SelectedItem), this, ScreenModel.Zoom);
        }

        /// <summary>
        /// Draws the band from the anchor to the pointer and flips its corner for leftward or
        /// upward drags. From (100,100) to (60,130) the width is -40, so Left becomes 60 and Width
        /// 40, while Top stays 100 and Height is 30.
        /// </summary>
        private void CanvasMouseMove(object sender, MouseEventArgs e)
        {
            if (_isLoaded)
            {
                UpdateScrollPanelSize();
                _isLoaded = false;
            }

            // Stored on every move, even without a band, for shortcuts and Paste in Place.
            _mousePosition = e.GetPosition(this);
            if (_isMouseDown)
            {
                Point lButtonUp = e.GetPosition(sender as UIElement);
                double width = lButtonUp.X - _mouseDown.X;
                double height = lButtonUp.Y - _mouseDown.Y;
                if (height >= 0)
                {
                    Selector.SetValue(Canvas.TopProperty, _mouseDown.Y);
                }
                else
                {
                    Selector.SetValue(Canvas.TopProperty, _mouseDown.Y + height);
                }
                if (width >= 0)
                {
                    Selector.SetValue(Canvas.LeftProperty, _mouseDown.X);
                }
                else
                {
                    Selector.SetValue(Canvas.LeftProperty, _mouseDown.X + width);
                }
                Selector.Width = Math.Abs(width);
                Selector.Height = Math.Abs(height);
                _isDraged = true;
            }
        }

        /// <summary>
        /// Outside edit mode a release only drops a pending band. In edit mode a band release
        /// selects what the band covers: two or more controls become a group that is selected, one
        /// unlocked control is selected directly, and none leaves nothing selected. A release
        /// without a band instead calls RemoveContained with the selected controls.
        /// </summary>
        private void CanvasMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!IsEditMode)
            {
                if (_isMouseDown)
                {
                    CancelSelection();
                }
                return;
            }
            if (_isMouseDown)
            {
                var listUIControls = ScreenModel.GetControlsInBounds(Selector).ToList();


                // In a collaboration session, controls locked by others are dropped from the band,
                // and the first remaining control is locked for the current user.
                if (CollaborationCommon.CollaborationStarted)
                {
                    listUIControls = listUIControls.Where(ui => !ScreenModel.IsLockedByCollaboration(ui)).ToList();

                    UIBaseView current = listUIControls.FirstOrDefault();
                    if (current != null)
                    {
                        LockControl(current);
                    }
                }
                if (listUIControls.Count > 1)
                {
                    if (_isDraged)
                    {
                        foreach (var uiBaseView in listUIControls)
                        {
                            if (ScreenModel.ControlPosition.PuttedElements.Contains(uiBaseView.UIControl))
                            {
                                ScreenModel.ControlPosition.PuttedElements.Remove(uiBaseView.UIControl);
                            }
                        }
                    }

                    UIBaseView group;

                    // With collaboration, each member is locked for the current user and then the
                    // new group is locked too.
                    if (CollaborationCommon.CollaborationStarted)
                    {
                        foreach (var uiBaseView in listUIControls)
                        {
                            LockControl(uiBaseView);
                        }

                        group = ScreenModel.AttachGroup(listUIControls);

                        LockControl(group);
                    }
                    else
                    {
                        group = ScreenModel.AttachGroup(listUIControls);
                    }

                    ScreenModel.SelectedItem = group;
                    Adorner.AdornedElement = group;
                    Adorner.Visibility = Visibility.Visible;
                    Adorner.AdornerType = group.GetAdornerType();
                }
                else if (listUIControls.Count == 1)
                {
                    var controls = listUIControls[0];
                    if (controls != null)
                    {
                        if (ScreenModel.ControlPosition.PuttedElements.Contains(controls.UIControl))
                        {
                            ScreenModel.ControlPosition.PuttedElements.Remove(controls.UIControl);
                        }

                        // A locked control inside the band is not selected.
                        if (!controls.UIControl.IsLocked)
                        {

                            if (controls.UIControl != null)
                            {
                                controls.UIControl.IsSelected = true;
                            }

                            ScreenModel.SelectedItem = controls;
                            ScreenModel.ShowProperty(controls.UIControl);
                            Adorner.AdornedElement = controls;
                            Adorner.Visibility = Visibility.Visible;
                            Adorner.AdornerType = controls.GetAdornerType();
                        }
                    }
                }

                // Band size, mouse capture and _isMouseDown are reset after every band release.
                CancelSelection();
            }
            else
            {
                ScreenModel.ControlPosition.RemoveContained(ScreenModel.Controls.Where(uiBase => uiBase.UIControl.IsSelected));

            }
            // Replays the press that ended text editing, so the control under the pointer is
            // selected, and then restores control sizes.
            if (_dblClicked)
            {
                _dblClicked = false;
                CanvasMouseLeftButtonDown(sender, e);

                EndEditing();
            }
            _isDraged = false;
        }

        private void RootDrop(object sender, DragEventArgs e)
        {
            // Only file drops are handled, and none on a read-only project (AllowDrop). Project files
            // are loaded as projects, and every other file is tried as an image upload.
            if (!ProjectViewModel.Instance.AllowDrop || !e.Data.GetFormats().Contains("FileName"))
            {
                return;
            }
            var fileInfos = e.Data.GetData("FileName") as FileInfo[];
            if (fileInfos == null)
            {
                return;
            }

            foreach (var fileInfo in fileInfos)
            {
                var typeExtention = Path.GetExtension(fileInfo.Name);
                // The extension check ignores case. A matched file skips the image path; the loader
                // reads and disposes its stream after the close-project question.
                if (string.Equals(typeExtention, global::Common.Assets.Resources.UserFilePathsResources.TeldeRexExtension, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(typeExtention, global::Common.Assets.Resources.UserFilePathsResources.TeldeRexZipExtension, StringComparison.OrdinalIgnoreCase))
                {
                    ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadProjectFromStream(fileInfo.Name, fileInfo.OpenRead());
                    continue;
                }
                using (FileStream fileStream = fileInfo.OpenRead())
                {
                    if (Storage.UploadImage(fileStream, fileInfo.Name))
                    {
                        // A successful upload places a new Image element at the drop point on
                        // Canvas, referring to the file's name, and selects it.
                        var baseElement = BaseElementExtensions.CreateUIControl("Image");
                        Point location = e.GetPosition(Canvas);
                        baseElement.Position = new Position { X = location.X, Y = location.Y };
                        ((TeldeRex.ObjectModel.Image)baseElement).Images = fileInfo.Name;
                        ScreenModel.SelectedItem = ScreenModel.Add(new[] { baseElement }).FirstOrDefault();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the frame whenever the model's selection becomes null.
        /// </summary>
        private void ScreenModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedItem" && ScreenModel.SelectedItem == null)
            {
                Adorner.AdornedElement = null;
                Adorner.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Runs when Root loads. It raises RootLoaded, hooks the model's PropertyChanged once by
        /// removing the handler before adding it, and registers this view on the model only when
        /// the model has none yet. Presentation mode stops before any sizing.
        /// </summary>
        private void Rootloaded(object sender, EventArgs e)
        {

            OnRootLoaded();

            if (ProjectViewModel.Instance == null || ScreenModel == null)
            {
                return;
            }

            // The frame goes whenever the screen's selection is cleared (undo, redo, delete, lock, zoom).
            ScreenModel.PropertyChanged -= ScreenModelPropertyChanged;
            ScreenModel.PropertyChanged += ScreenModelPropertyChanged;

            if (ScreenModel.ScreenView == null)
            {
                ScreenModel.ScreenView = this;
            }

            if (ProjectViewModel.Instance.ViewMode.ModeType == ModeType.Presentation)
            {
                return;
            }

            UpdateScrollPanelSize();

            // Screen-clicker step: each load restarts a 3-second timer and raises the shared
            // counter, and the screen is reported finished once the counter passes _maxRoll.
            // Without scrolling _maxRoll is 0, so the first load (counter 1) finishes at once;
            // with scrolling it is 2, so the third load finishes it. Otherwise the timer tick
            // reports the finish.
            if (ScreensClikerHelper.ClickAllScreenStarted)
            {
                _timerScreenClicker.Stop();
                _timerScreenClicker.Interval = TimeSpan.FromSeconds(ScreenClickerInterval);
                _timerScreenClicker.Tick -= _timerScreenClick_Tick;
                _timerScreenClicker.Tick += _timerScreenClick_Tick;
                _timerScreenClicker.Start();

                _maxRoll = ProjectViewModel.Instance.ScreenWithScroll ? ScreenScrollSeason : 0;
                _screenUpdateRoll++;

                if (_screenUpdateRoll > _maxRoll)
                {
                    _screenUpdateRoll = 0;

                    ScreensClikerHelper.ClickCurrentScreenFinish();
                }
                
            }
        }

        /// <summary>
        /// Fires once per start: it unhooks itself, stops the timer, resets the shared counter and
        /// reports the current screen finished.
        /// </summary>
        private static void _timerScreenClick_Tick(object sender, EventArgs e)
        {
            _timerScreenClicker.Tick -= _timerScreenClick_Tick;
            _timerScreenClicker.Stop();
            _screenUpdateRoll = 0;
            ScreensClikerHelper.ClickCurrentScreenFinish(); 
        }

        /// <summary>
        /// Returns true only when the second press of a double click opened an editor. With the
        /// timer idle, the press starts it and returns false. Within 200 ms a second press stops it
        /// and, if no edit is active, selects and edits the topmost unlocked, non-template,
        /// non-group control; otherwise EndEditing runs. The selection becomes null when no control
        /// is hit.
        /// </summary>
        private bool CheckDoubleClick(MouseButtonEventArgs e)
        {
            if (ScreenModel == null)
            {
                return false;
            }

            if (_doubleClickTimer.IsEnabled)
            {
                _doubleClickTimer.Stop();
                if (ScreenModel.EditFinished)
                {
                    UIBaseView selectedControl =
                        GetControls(e)
                            .OrderByDescending(ui => ui.UIControl.ZIndex)
                            .FirstOrDefault(
                                ui =>
                                !ui.UIControl.IsLocked && ui.IsTemplate != Visibility.Visible
                                && !(ui.UIControl is Group));
                    ScreenModel.SelectedItem = selectedControl;

                    if (selectedControl != null)
                    {
                        ScreenModel.EditFinished = false;
                        BeginEditControl();
                        e.Handled = true;
                        return true;
                    }
                }
                else
                {
                    EndEditing();
                }
            }
            else
            {
                _doubleClickTimer.Start();
            }

            return false;
        }

        /// <summary>
        /// Returns true when the press was handled as a presentation click, so that edit handling
        /// is skipped.
        /// </summary>
        private bool ProcessViewMode(MouseButtonEventArgs e)
        {
            if (!IsEditMode)
            {
                OnPresentationMode(e);
                return true;
            }
            return false;
        }

        private void OnPresentationMode(MouseButtonEventArgs e)
        {
            if (ScreenModel == null)
            {
                return;
            }

            UIBaseView controlToMove = GetControls(e, true).FirstOrDefault();
            if (controlToMove == null)
            {
                return;
            }

            if (controlToMove is LinkLabelView)
            {
                string linkLabel = ((LinkLabel)(controlToMove as LinkLabelView).UIControl).Link;
                if (linkLabel.StartsWith("http://") || linkLabel.StartsWith("https://"))
                {
                    new OOBHyperlinkButton(linkLabel).ClickMe();
                }
            }
            else if (!string.IsNullOrEmpty(controlToMove.UIControl.LinkID))
            {
                ScreenModel.OnPresentationClick(controlToMove.UIControl.LinkID);
            }



        }

        /// <summary>
        /// Stamps the control with the current user's color, nickname and id, and selects it.
        /// </summary>
        private void LockControl(UIBaseView controlToLock)
        {

            controlToLock.UIControl.LockerColor = UserInformation.CurrentUserModel.Color;
            controlToLock.UIControl.LockerName = UserInformation.CurrentUserModel.NickName;
            controlToLock.UIControl.IsSelected = true;
            controlToLock.UIControl.CollabLockedBy = UserInformation.CurrentUserModel.UserId;

        }

        private void InitializeTimer()
        {
            // 200 ms between presses is the double-click window; OnClickTimerTick stops the timer
            // when the window expires.
            _doubleClickTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 0, 0, 200) };
            _doubleClickTimer.Tick += OnClickTimerTick;
        }

        /// <summary>
        /// Image, cover-flow and icon controls open their selector window instead of text editing,
        /// and IPhoneView and BlackBerryView are skipped; each of these marks the edit finished at
        /// once. Any other control gets the in-place editor, with the frame hidden and its current
        /// text saved for Escape.
        /// </summary>
        private void BeginEditControl()
        {
            if (ScreenModel == null)
            {
                return;
            }

            var controlToEdit = GetSelectedControl();

            if (controlToEdit == null)
            {
                return;
            }

            if (controlToEdit is ImageView)
            {
                new SelectorChildWindow(((ImageView)controlToEdit).DataContext as ObjectModel.Image).Show();
                ScreenModel.EditFinished = true;
                return;
            }
            else if (controlToEdit is CoverFlowView)
            {
                new SelectorChildWindowImageCollection(((CoverFlowView)controlToEdit).DataContext as CoverFlow).Show();
                ScreenModel.EditFinished = true;
                return;
            }
            else if (controlToEdit is IconView)
            {
                new IconSelectorChildWindow(((IconView)controlToEdit).DataContext as Icon).Show();
                ScreenModel.EditFinished = true;
                return;
            }
            else if (controlToEdit is IPhoneView || controlToEdit is BlackBerryView)
            {
                ScreenModel.EditFinished = true;
                return;
            }

            if (controlToEdit.TextBoxEditor != null)
            {
                _text = controlToEdit.TextBoxEditor.Text;
            }

            Adorner.Visibility = Visibility.Collapsed;
            controlToEdit.UIControl.IsEditing = Visibility.Visible;
            _editableControl = controlToEdit;
            _multiClick = true;
            controlToEdit.FocusEditor();
            // The editor sizes freely while editing: the fixed size moves into MinWidth and
            // MinHeight, and Width and Height become auto. A control 100 pixels wide can then grow
            // with its text but not shrink below 100.
            if (!double.IsNaN(controlToEdit.Width))
            {
                controlToEdit.MinWidth = controlToEdit.Width;

            }
            controlToEdit.Width = double.NaN;
            if (!double.IsNaN(controlToEdit.Height))
            {
                controlToEdit.MinHeight = controlToEdit.Height;
            }
            controlToEdit.Height = double.NaN;

        }

        /// <summary>
        /// Undoes the sizing from BeginEditControl on each control whose minimum is above 1. A
        /// control that grew past its minimum stays auto-sized; otherwise the minimum becomes its
        /// fixed size again. The minimum is then reset to 0. With MinWidth 100, an actual width of
        /// 140 leaves Width auto, while 100 sets Width to 100.
        /// </summary>
        private void EndEditing()
        {
            if (ScreenModel == null)
            {
                return;
            }

            foreach (var textView in ScreenModel.Controls)
            {
                if (textView.MinWidth > 1)
                {
                    textView.Width = textView.ActualWidth > textView.MinWidth ? double.NaN : textView.MinWidth;
                    textView.MinWidth = 0;
                }
                if (textView.MinHeight > 1)
                {
                    textView.Height = textView.ActualHeight > textView.MinHeight ? double.NaN : textView.MinHeight;
                    textView.MinHeight = 0;
                }
            }

            ScreenModel.EditFinished = true;
        }

        /// <summary>
        /// Hit-tests at the pointer position relative to the host and keeps only non-template
        /// UIBaseView elements; presentation lookups also exclude FeedBackView. The query is lazy,
        /// so it runs again each time it is enumerated.
        /// </summary>
        private IEnumerable<UIBaseView> GetControls(MouseEventArgs e, bool forPresentationOnly = false)
        {
            IEnumerable<UIBaseView> baseViews =
                VisualTreeHelper.FindElementsInHostCoordinates(e.GetPosition(null), this)
                    .OfType<UIBaseView>()
                    .Where(ui => ui.IsTemplate != Visibility.Visible);

            if (forPresentationOnly)
            {
                baseViews = baseViews.Where(ui => !(ui is FeedBackView) );
            }

            return baseViews;
        }

        /// <summary>
        /// Ends a band selection by zeroing its size, clearing the flag and releasing the capture
        /// taken in OnCanvasClickBehind.
        /// </summary>
        private void CancelSelection()
        {
            Selector.Height = 0;
            Selector.Width = 0;
            _isMouseDown = false;
            Canvas.ReleaseMouseCapture();


        }

        private void OnClickTimerTick(object sender, EventArgs e)
        {
            _doubleClickTimer.Stop();
        }

        /// <summary>
        /// Sizes Root to the model's bounds plus ScreenMargin, or to fill the scroll viewer when
        /// the bounds fit, and shows each scroll bar only when it is needed. A bound right edge of
        /// 300 in a 280-wide viewer makes Root 305 wide with a horizontal bar. ScreenWithScroll is
        /// reset first and set true if either axis overflows; the screen-clicker reads it.
        /// </summary>
        private void UpdateScrollPanelSize()
        {

            if (ScreenModel == null)
            {
                return;
            }



            Rect rect = ScreenModel.GetBound();

            //Panel width
            ProjectViewModel.Instance.ScreenWithScroll = false;

            if (rect.Right + ScreenMargin > Scroll.ActualWidth)
            {
                Root.Width = rect.Right + ScreenMargin;

                Scroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;

                ProjectViewModel.Instance.ScreenWithScroll = true;

            }
            else
            {
                Root.Width = Scroll.ActualWidth;

                Scroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;

            }



            //Panel height
            if (rect.Bottom + ScreenMargin > Scroll.ActualHeight)
            {
                Root.Height = rect.Bottom + ScreenMargin;

                Scroll.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
                ProjectViewModel.Instance.ScreenWithScroll = true;
            }
            else
            {
                Root.Height = Scroll.ActualHeight;

                Scroll.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
            }

            // The feedback layer is sized in unzoomed units: at zoom 2, a Root that is 305 wide
            // gives it a width of 152.5.
            var feedback = ScreenModel.FeedBackInstance;
            feedback.Width = Root.Width / ScreenModel.Zoom;
            feedback.Height = Root.Height / ScreenModel.Zoom;


        }

        private UIBaseView GetSelectedControl()
        {
            if (ScreenModel == null)
            {
                return null;
            }

            return ScreenModel.SelectedItem;
        }

        /// <summary>
        /// Builds the menu shown on the selection frame. Every item is named so OnContextMenuClick
        /// can dispatch it, and its paste items are toggled each time it opens.
        /// </summary>
        private void InitializeMenu()
        {
            ContextMenu nonTextMenu = new ContextMenu();

            var listItems = new List<MenuItem>
                {
                    new MenuItem { Name = "CopyMenu", Header = "Copy" },
                    new MenuItem { Name = "CutMenu", Header = "Cut" },
                    new MenuItem { Name = "PasteMenu", Header = "Paste" },
                    new MenuItem { Name = "PasteMenuInPlace", Header = "Paste in Place" },

                    new MenuItem { Name = "CloneMenu", Header = "Clone" },
                    new MenuItem { Name = "DeleteMenu", Header = "Delete" },
                    new MenuItem { Name = "LockMenu", Header = "Lock" },
                    new MenuItem { Name = "UnLockMenu", Header = "UnLock" },
                    new MenuItem { Name = "UnLockAllMenu", Header = "UnLock All" },

                    new MenuItem { Name = "GroupMenu", Header = "Group" },
                    new MenuItem { Name = "UnGroupMenu", Header = "UnGroup" },

                    new MenuItem { Name = "LayerUpMenu", Header = "Bring to Most Front" },
                    new MenuItem { Name = "LayerDownMenu", Header = "Send to Most Back" },

                    new MenuItem { Name = "UndoMenu", Header = "Undo" },
                    new MenuItem { Name = "RedoMenu", Header = "Redo" },
                    new MenuItem { Name = "SelectAllMenu", Header = "Select All" }
                };

            foreach (MenuItem item in listItems)
            {
                item.Click += OnContextMenuClick;
                nonTextMenu.Items.Add(item);
            }


            nonTextMenu.Opened += OnLoadingContextMenu;
            Adorner.SetValue(ContextMenuService.ContextMenuProperty, nonTextMenu);
        }

        /// <summary>
        /// Builds the menu for the Root panel. Actions that need a selection are disabled and
        /// unnamed, which leaves paste, Unlock All, undo, redo and select all working. Its item
        /// order matches InitializeMenu, which the index-based disabling in OnLoadingContextMenu
        /// relies on.
        /// </summary>
        private void InitializeTextMenu()
        {
            ContextMenu textMenu = new ContextMenu();

            var listItems = new List<MenuItem>
                {
                    new MenuItem { Header = "Copy", IsEnabled = false },
                    new MenuItem
                        {
                            Header =
                                "Cut",
                            IsEnabled = false
                        },

                    new MenuItem { Name = "PasteContextMenu", Header = "Paste" },
                    new MenuItem { Name = "PasteContextMenuInPlace", Header = "Paste in Place" },

                    new MenuItem { Header = "Clone", IsEnabled = false },
                    new MenuItem { Header = "Delete", IsEnabled = false },
                    new MenuItem { Header = "Lock", IsEnabled = false },
                    new MenuItem { Header = "UnLock", IsEnabled = false },
                    new MenuItem { Name = "UnLockAllContextMenu", Header = "UnLock All" },

                    new MenuItem { Header = "Group", IsEnabled = false },

                    new MenuItem { Header = "Ungroup", IsEnabled = false },

                    new MenuItem { Header = "Bring to Most Front", IsEnabled = false },
                    new MenuItem { Header = "Send to Most Back", IsEnabled = false },

                    new MenuItem { Name = "UndoContextMenu", Header = "Undo" },
                    new MenuItem { Name = "RedoContextMenu", Header = "Redo" },
                    new MenuItem { Name = "SelectAllContextMenu", Header = "Select All" }
                };

            foreach (MenuItem item in listItems)
            {
                item.Click += OnContextMenuClick;
                textMenu.Items.Add(item);
            }

            textMenu.Opened += OnLoadingContextMenu;
            Root.SetValue(ContextMenuService.ContextMenuProperty, textMenu);
        }
    }
}
