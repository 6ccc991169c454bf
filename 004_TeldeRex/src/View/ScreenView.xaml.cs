/*
 * Implements the editing surface for one screen: it turns mouse, keyboard, context-menu and
 * drag-and-drop input into calls on the ScreenViewModel held in DataContext, and in view mode it
 * follows hyperlinks and presentation links instead. A left click hit-tests the canvas, selects
 * the topmost unlocked control and hands it to the adorner for dragging; a click on empty space
 * starts a rubber-band selector that is resolved on button up. Two clicks within the 200 ms timer
 * window open an image, cover-flow or icon picker, or put a text control into in-place editing,
 * which Enter or Escape ends. Selecting several controls wraps them in a new Group through
 * AttachGroup, and DetachGroup undoes that. The canvas size is recomputed from the content bounds
 * so scroll bars appear only when content overflows the viewport.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ICSharpCode.SharpZipLib.Zip;
using TeldeRex.Common;
using TeldeRex.Extensions;
using TeldeRex.Helpers;
using TeldeRex.ObjectModel;
using TeldeRex.ValueEditors;
using TeldeRex.ValueEditors.ChildWindowIconValueEditor;
using TeldeRex.View.Controls;
using TeldeRex.ViewModel;

namespace TeldeRex.View
{
	public partial class ScreenView : UserControl
	{
		/// <summary>
		/// True while a rubber-band selection holds mouse capture on the canvas; CanvasMouseMove
		/// resizes the selector only while this is set.
		/// </summary>
		private bool mouseCaptured;
		/// <summary>
		/// Clone of the adorned control taken on mouse down; adorner_ObjectChanged passes it to the
		/// model together with the changed control.
		/// </summary>
		private BaseElement element;
		private Point clickedPoint;
		/// <summary>
		/// Canvas-relative anchor of the rubber band; the selector rectangle always spans from this
		/// point to the current mouse position.
		/// </summary>
		private Point selectClickedPoint;
		/// <summary>
		/// Double-click window: the first click starts it, a second click within 200 ms finds it
		/// still enabled and is treated as a double click.
		/// </summary>
		private DispatcherTimer rubberXenTimer;
		private UIBaseView editedElement;
		/// <summary>
		/// True while a text control is in in-place editing; KeyDown then reads Enter and Escape as
		/// commands that end the edit.
		/// </summary>
		private bool isEditing;
		/// <summary>
		/// The Delete key only deletes while this is true; it is cleared when a double click starts
		/// editing and set again by ResetWidthAndHeight or after a picker window opens.
		/// </summary>
		private bool skipFirstClickAfterContextMenu;
		/// <summary>
		/// Set when a mouse down ends in-place editing, so the following mouse up replays the mouse
		/// down and that click still selects.
		/// </summary>
		private bool repeatClickAfterEditing;
		/// <summary>
		/// Tells mouse up whether the rubber band was actually dragged rather than just clicked.
		/// </summary>
		private bool selectorMoved;
		/// <summary>
		/// Text of the edited control before editing began; Escape writes it back.
		/// </summary>
		private string selectedItemText;
		/// <summary>
		/// Last mouse position relative to this view; "Paste here" divides it by the zoom to get
		/// the paste point.
		/// </summary>
		private Point mousePosition;

		/// <summary>
		/// Makes the first mouse move after construction recompute the canvas size once.
		/// </summary>
		private bool newObjectLoaded;

		/// <summary>
		/// A missing DataContext counts as edit mode, so handlers that check this do not return
		/// early before a model is assigned.
		/// </summary>
		private bool IsEditMode
		{
			get
			{
				if (this.DataContext == null)
					return true;
				return ((ScreenViewModel)this.DataContext).CurrentMode == ModeType.Editor;
			}
		}


		/// <summary>
		/// Wires adorner, keyboard and model events and builds both context menus;
		/// InitializeComponent must run first because the adorner, scroll and root elements come
		/// from it.
		/// </summary>
		public ScreenView()
		{
			this.newObjectLoaded = true;
			this.skipFirstClickAfterContextMenu = true;
			this.InitializeComponent();
			this.adorner.ObjectChanged += new EventHandler(adorner_ObjectChanged);
			this.adorner.ObjectChanging += new EventHandler(adorner_ObjectChanging);
			this.KeyDown += new KeyEventHandler(ScreenView_KeyDown);
			this.KeyUp += new KeyEventHandler(ScreenView_KeyUp);
			InitRubberTimer();
			scroll.Clip = null;

			this.InitMenus();
			this.InitMenusMini();

			// Subscribes to a static event on ScreenViewModel, so a model can ask for a canvas
			// resize without a reference to this view.
			TeldeRex.ViewModel.ScreenViewModel.InvalidateMeasure += new EventHandler(this.UpdateCanvasSize);
			this.adorner.DeleteControl += new EventHandler(adorner_DeleteControl);
		}

		/// <summary>
		/// Raised by the adorner's own delete action; the model deletes the current selection.
		/// </summary>
		void adorner_DeleteControl(object sender, EventArgs e)
		{
            ScreenViewModel model = this.DataContext as ScreenViewModel;
            model.Delete();
		}

		/// <summary>
		/// Builds the full context menu and attaches it to the adorner; MenuItemClick dispatches on
		/// each item's Name, so a new item needs a matching case there.
		/// </summary>
		private void InitMenus()
		{
			System.Windows.Controls.ContextMenu menu = new System.Windows.Controls.ContextMenu();
			List<System.Windows.Controls.MenuItem> items = new List<System.Windows.Controls.MenuItem>
			{
				new System.Windows.Controls.MenuItem { Name = "copyMenuItem", Header = "Copy" },
				new System.Windows.Controls.MenuItem { Name = "cutMenuItem", Header = "Cut" },
				new System.Windows.Controls.MenuItem { Name = "pasteMenuItem", Header = "Paste" },
				new System.Windows.Controls.MenuItem { Name = "pasteHereMenuItem", Header = "Paste here" },
				new System.Windows.Controls.MenuItem { Name = "deleteMenuItem", Header = "Delete" },
				new System.Windows.Controls.MenuItem { Name = "cloneMenuItem", Header = "Clone" },
				new System.Windows.Controls.MenuItem { Name = "lockMenuItem", Header = "Lock" },
				new System.Windows.Controls.MenuItem { Name = "unlockMenuItem", Header = "Unlock" },
				new System.Windows.Controls.MenuItem { Name = "unlockAllMenuItem", Header = "Unlock all" },
				new System.Windows.Controls.MenuItem { Name = "groupMenuItem", Header = "Group" },
				new System.Windows.Controls.MenuItem { Name = "ungroupMenuItem", Header = "Ungroup" },
				new System.Windows.Controls.MenuItem { Name = "bringToFrontMenuItem", Header = "Bring to front" },
				new System.Windows.Controls.MenuItem { Name = "sendToBackMenuItem", Header = "Send to back" },
				new System.Windows.Controls.MenuItem { Name = "undoMenuItem", Header = "Undo" },
				new System.Windows.Controls.MenuItem { Name = "redoMenuItem", Header = "Redo" }
			};
			foreach (System.Windows.Controls.MenuItem item in items)
			{
				item.Click += new RoutedEventHandler(MenuItemClick);
				menu.Items.Add(item);
			}
			menu.Opened += new RoutedEventHandler(ContextMenuOpened);
			this.adorner.SetValue(ContextMenuService.ContextMenuProperty, menu);
		}

		/// <summary>
		/// Builds the reduced menu attached to the root surface, where nothing is selected to act
		/// on.
		/// </summary>
		private void InitMenusMini()
		{
			System.Windows.Controls.ContextMenu menu = new System.Windows.Controls.ContextMenu();
			// Unnamed items are disabled placeholders that keep the same order as the full menu,
			// so Group and Ungroup sit at positions 9 and 10 in both menus.
			List<System.Windows.Controls.MenuItem> items = new List<System.Windows.Controls.MenuItem>
			{
				new System.Windows.Controls.MenuItem { Header = "Copy", IsEnabled = false },
				new System.Windows.Controls.MenuItem { Header = "Cut", IsEnabled = false },
				new System.Windows.Controls.MenuItem { Name = "pasteMiniMenuItem", Header = "Paste" },
				new System.Windows.Controls.MenuItem { Name = "pasteHereMiniMenuItem", Header = "Paste here" },
				new System.Windows.Controls.MenuItem { Header = "Delete", IsEnabled = false },
				new System.Windows.Controls.MenuItem { Header = "Clone", IsEnabled = false },
				new System.Windows.Controls.MenuItem { Header = "Lock", IsEnabled = false },
				new System.Windows.Controls.MenuItem { Header = "Unlock", IsEnabled = false },
				new System.Windows.Controls.MenuItem { Name = "unlockAllMiniMenuItem", Header = "Unlock all" },
				new System.Windows.Controls.MenuItem { Header = "Group", IsEnabled = false },
				new System.Windows.Controls.MenuItem { Header = "Ungroup", IsEnabled = false },
				new System.Windows.Controls.MenuItem { Header = "Bring to front", IsEnabled = false },
				new System.Windows.Controls.MenuItem { Header = "Send to back", IsEnabled = false },
				new System.Windows.Controls.MenuItem { Name = "undoMiniMenuItem", Header = "Undo" },
				new System.Windows.Controls.MenuItem { Name = "redoMiniMenuItem", Header = "Redo" },
				new System.Windows.Controls.MenuItem { Name = "selectAllMiniMenuItem", Header = "Select all" }
			};
			foreach (System.Windows.Controls.MenuItem item in items)
			{
				item.Click += new RoutedEventHandler(MenuItemClick);
				menu.Items.Add(item);
			}
			menu.Opened += new RoutedEventHandler(ContextMenuOpened);
			this.root.SetValue(ContextMenuService.ContextMenuProperty, menu);
		}

		/// <summary>
		/// Refreshes item states each time either menu opens, because the clipboard buffer and
		/// collaboration state can change between openings.
		/// </summary>
		private void ContextMenuOpened(object sender, RoutedEventArgs e)
		{
			System.Windows.Controls.ContextMenu menu = sender as System.Windows.Controls.ContextMenu;
			bool hasBuffer = ((ScreenViewModel)this.DataContext).Buffer != null;
			foreach (System.Windows.Controls.MenuItem item in menu.Items)
			{
				// Matching the "paste" name prefix covers Paste and Paste here in both menus; the
				// explicit visual-state change keeps the drawn look in step with IsEnabled.
				if (item.Name.StartsWith("paste"))
				{
					if (hasBuffer)
					{
						item.IsEnabled = true;
						VisualStateManager.GoToState(item, "Normal", true);
					}
					else
					{
						item.IsEnabled = false;
						VisualStateManager.GoToState(item, "Disabled", true);
					}
				}
			}
			// Positions 9 and 10 are Group and Ungroup in both menus, so during collaboration
			// those two are always disabled here.
			if (global::Common.CollaborationCommon.CollaborationStarted)
			{
				System.Windows.Controls.MenuItem groupItem = (System.Windows.Controls.MenuItem)menu.Items[9];
				groupItem.IsEnabled = false;
				VisualStateManager.GoToState(groupItem, "Disabled", true);
				System.Windows.Controls.MenuItem ungroupItem = (System.Windows.Controls.MenuItem)menu.Items[10];
				ungroupItem.IsEnabled = false;
				VisualStateManager.GoToState(ungroupItem, "Disabled", true);
			}
			menu.UpdateLayout();
		}

		/// <summary>
		/// Items without a Name match no case, so clicking a placeholder does nothing.
		/// </summary>
		private void MenuItemClick(object sender, RoutedEventArgs e)
		{
			ScreenViewModel avm = (ScreenViewModel)this.DataContext;
			switch (((System.Windows.Controls.MenuItem)sender).Name)
			{
				case "copyMenuItem":
					avm.Copy();
					break;
				case "deleteMenuItem":
					avm.Delete();
					break;
				case "pasteMenuItem":
				case "pasteMiniMenuItem":
					avm.Paste();
					break;
				case "pasteHereMenuItem":
				case "pasteHereMiniMenuItem":
					// Converts the view-space mouse point to model coordinates, e.g. mouse at
					// (300, 150) with Zoom 1.5 pastes at (200, 100).
					avm.Paste(new Point(this.mousePosition.X / avm.Zoom, this.mousePosition.Y / avm.Zoom), true);
					break;
				case "undoMenuItem":
				case "undoMiniMenuItem":
					avm.Undo();
					break;
				case "redoMenuItem":
				case "redoMiniMenuItem":
					avm.Redo();
					break;
				case "cutMenuItem":
					avm.Cut();
					break;
				case "lockMenuItem":
					avm.Lock();
					break;
				case "unlockMenuItem":
					avm.UnLock();
					break;
				case "unlockAllMenuItem":
				case "unlockAllMiniMenuItem":
					avm.UnLockAll();
					break;
				case "cloneMenuItem":
					avm.Clone();
					break;
				case "groupMenuItem":
					avm.Group();
					break;
				case "ungroupMenuItem":
					avm.Ungroup();
					break;
				case "selectAllMenuItem":
				case "selectAllMiniMenuItem":
					SelectAll();
					break;
				case "bringToFrontMenuItem":
					avm.Layer("Top");
					break;
				case "sendToBackMenuItem":
					avm.Layer("Bottom");
					break;
			}
		}

		/// <summary>
		/// Runs once the adorner finishes a move or resize; it is ignored outside edit mode and on
		/// an empty screen.
		/// </summary>
		void adorner_ObjectChanged(object sender, EventArgs e)
		{
            if (!IsEditMode)
                return;

			if (((ScreenViewModel)this.DataContext).Controls.Count == 0)
				return;
			UIBaseView view = sender as UIBaseView;

			// The model receives the changed control together with the clone taken on mouse down,
			// which holds its earlier state.
			if (view != null)
			{
				((ScreenViewModel)this.DataContext).UIControlChanged(view.UIControl, element);
			}

			UpdateCanvasSize();

            // Called with an empty rectangle once the change has ended, unlike the live rectangles
            // passed while the object is changing.
            alignmentViewer.Check(new Rect(0, 0, 0, 0));
		}


		/// <summary>
		/// Feeds the alignment viewer the moving control's rectangle on each change, built from the
		/// model position and the rendered size.
		/// </summary>
		void adorner_ObjectChanging(object sender, EventArgs e)
		{
			UIBaseView view = sender as UIBaseView;
            alignmentViewer.Check(new Rect(view.UIControl.Position.X, view.UIControl.Position.Y, view.ActualWidth, view.ActualHeight));
		}

		/// <summary>
		/// Stores the new viewport size in the model and then recomputes the canvas so it fills the
		/// viewport at least.
		/// </summary>
		void ScrollSizeChanged(object sender, SizeChangedEventArgs e)
		{
			if (this.DataContext != null && this.DataContext != null)
			{
				ScreenViewModel screenViewModel = (ScreenViewModel)this.DataContext;
				screenViewModel.RootWidth = e.NewSize.Width;
				screenViewModel.RootHeight = e.NewSize.Height;
			}
			this.UpdateCanvasSize();
		}

		void UpdateCanvasSize(object sender, EventArgs eventArgs)
		{
			this.UpdateCanvasSize();
		}

		/// <summary>
		/// The tick only stops the timer; its being enabled or not is all that
		/// CanvasMouseLeftButtonDown reads.
		/// </summary>
		void InitRubberTimer()
		{
			this.rubberXenTimer = new DispatcherTimer();
			this.rubberXenTimer.Interval = new TimeSpan(0, 0, 0, 0, 200);
			this.rubberXenTimer.Tick += new EventHandler(rubberXenTimer_Tick);
		}

		/// <summary>
		/// Edit mode only: Enter or Escape ends in-place editing, F2 or Enter starts it on the
		/// single selected control, and other keys go to CheckKeys.
		/// </summary>
		private void ScreenView_KeyDown(object sender, KeyEventArgs e)
		{
			if (!IsEditMode)
				return;

			if (e.Key == Key.Enter || e.Key == Key.Escape)
			{
				// Ends editing on the first unlocked selected control; the method returns even
				// when no such control is found.
				if (isEditing)
				{
					foreach (UIBaseView item in ((ScreenViewModel)this.DataContext).Controls)
					{
						if (!item.UIControl.IsLocked && item.UIControl.IsSelected)
						{
							// In a multi-line control plain Enter leaves editing on, so only
							// Ctrl+Enter or Escape ends it.
							if (item.UIControl.MultiLine && Keyboard.Modifiers != ModifierKeys.Control && e.Key != Key.Escape)
								break;

							// Escape restores the text saved when editing began; Enter keeps what
							// was typed.
							if (e.Key == Key.Escape && item.TextBoxEditor != null)
								item.TextBoxEditor.Text = selectedItemText;
							adorner.Visibility = Visibility.Visible;
							item.UIControl.IsEditing = Visibility.Collapsed;

							// Width and height are restored before the edited view is cleared and
							// the property panel is shown again.
							ResetWidthAndHeight();
							this.editedElement = null;
							isEditing = false;
							ShowProperties(item);
							break;
						}
					}
					return;
				}
			}
			// Reached only when not editing, so Enter here starts editing or opens a picker.
			if (e.Key == Key.F2 || e.Key == Key.Enter)
			{
				PerformImageLink();
				e.Handled = true;
			}
			else
			{
				CheckKeys(e);
			}


		}

		/// <summary>
		/// Arrow keys also reach CheckKeys from KeyDown, so outside editing each press and release
		/// moves the selection twice, e.g. 2 px down and 2 px up for a plain arrow tap.
		/// </summary>
		private void ScreenView_KeyUp(object sender, KeyEventArgs e)
		{
            if (!IsEditMode)
                return;

            if (e.Key == Key.Down || e.Key == Key.Right || e.Key == Key.Up || e.Key == Key.Left)
            {
                if (!isEditing)
                    CheckKeys(e);
            }
		}

		/// <summary>
		/// Acts on the single unlocked selected control from GetSelectedUIControl: image,
		/// cover-flow and icon views get a picker window, and any other view enters in-place
		/// editing. Returns true only when editing starts.
		/// </summary>
		private bool PerformImageLink()
		{
			UIBaseView view = this.GetSelectedUIControl();
			if (view == null)
				return false;

			// The view is matched by its runtime type name, so a renamed view class would fall
			// through to text editing.
			if(view.GetType().Name.Equals("ImageView"))
			{
				new SelectorChildWindow(view.DataContext as TeldeRex.ObjectModel.Image).Show();
				skipFirstClickAfterContextMenu = true;
				return false;
			}
            else if (view.GetType().Name.Equals("CoverFlowView"))
            {
                new SelectorChildWindowImageCollection(view.DataContext as TeldeRex.ObjectModel.CoverFlow).Show();
                skipFirstClickAfterContextMenu = true;
                return false;
            }
			else if (view.GetType().Name.Equals("IconView"))
			{
				new IconSelectorChildWindow(view.DataContext as TeldeRex.ObjectModel.Icon).Show();
				skipFirstClickAfterContextMenu = true;
				return false;
			}
			else
			{
				// The text is saved so Escape can restore it, and the adorner is hidden so it does
				// not cover the editor.
				if (view.TextBoxEditor != null)
					selectedItemText = view.TextBoxEditor.Text;
				adorner.Visibility = Visibility.Collapsed;
				view.UIControl.IsEditing = Visibility.Visible;
				this.editedElement = view;
				isEditing = true;
				view.FocusEditor();
				// The fixed size becomes the minimum and the size is set to auto, so the control
				// grows with typed text but never shrinks below its size before editing, e.g.
				// width 100 becomes MinWidth 100 with Width NaN.
				if (!double.IsNaN(view.Width))
				{
					view.MinWidth = view.Width;
				}
				view.Width = double.NaN;

				if (!double.IsNaN(view.Height))
				{
					view.MinHeight = view.Height;
				}
				view.Height = double.NaN;
				return true;
			}
		}

		/// <summary>
		/// Undoes the sizing set up by PerformImageLink on every control: a control that grew past
		/// its minimum keeps auto size, otherwise it gets the minimum back as a fixed size, and the
		/// minimum is cleared.
		/// </summary>
		private void ResetWidthAndHeight()
		{
			ObservableCollection<UIBaseView> controls = ((ScreenViewModel)this.DataContext).Controls;
			foreach (UIBaseView child in controls)
			{
				// A minimum above 1 marks a control that went through editing; e.g. MinWidth 100
				// with ActualWidth 140 stays auto, and with ActualWidth 100 returns to Width 100.
				if (child.MinWidth > 1)
				{
					if (child.ActualWidth > child.MinWidth)
					{
						child.Width = double.NaN;
					}
					else
					{
						child.Width = child.MinWidth;
					}
					child.MinWidth = 0;
				}
				if (child.MinHeight > 1)
				{
					if (child.ActualHeight > child.MinHeight)
					{
						child.Height = double.NaN;
					}
					else
					{
						child.Height = child.MinHeight;
					}
					child.MinHeight = 0;
				}
			}
			// Re-enables the Delete key and the double-click-to-edit path.
			skipFirstClickAfterContextMenu = true;
		}

		void rubberXenTimer_Tick(object sender, EventArgs e)
		{
			rubberXenTimer.Stop();
		}

		/// <summary>
		/// Sizes the root to the content bounds plus a 5 px margin when they overflow the viewport,
		/// showing that scroll bar, or else to the viewport with the bar hidden. For example, Right
		/// 998 in a 1000 px viewport gives 1003 and a visible bar, while Right 995 gives 1000. The
		/// feedback layer is then sized to the root divided by Zoom.
		/// </summary>
		void UpdateCanvasSize()
		{
			Rect bound = ((ScreenViewModel)this.DataContext).GetBound();

			// ScreenWithScrool is true afterwards if either axis overflowed; Rootloaded reads it.
			ProjectViewModel.Instance.ScreenWithScrool = false; // сброс индикатора для скролла

			if (bound.Right + 5 > scroll.ActualWidth)
			{
				this.root.Width = bound.Right + 5;
				scroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
				ProjectViewModel.Instance.ScreenWithScrool = true; // флаг есть скролл
			}
			else
			{
				this.root.Width = scroll.ActualWidth;
				scroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
			}

			if (bound.Bottom + 5 > scroll.ActualHeight)
			{
				this.root.Height = bound.Bottom + 5;
				scroll.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
				ProjectViewModel.Instance.ScreenWithScrool = true; // флаг есть скролл
			}
			else
			{
				this.root.Height = scroll.ActualHeight;
				scroll.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
			}

			((ScreenViewModel)this.DataContext).FeedBackInstance.Width = root.Width / ((ScreenViewModel)this.DataContext).Zoom;
			((ScreenViewModel)this.DataContext).FeedBackInstance.Height = root.Height / ((ScreenViewModel)this.DataContext).Zoom;
		}

		/// <summary>
		/// Modifiers are compared for equality, so a key only acts under its exact combination;
		/// e.g. Ctrl+Alt+Shift matches no branch.
		/// </summary>
		void CheckKeys(KeyEventArgs e)
		{
			ScreenViewModel avm = this.DataContext as ScreenViewModel;
			if (avm != null)
			{
				if (Keyboard.Modifiers == ModifierKeys.None)
				{
					if (e.Key == Key.Delete)
					{
						// Delete only acts while skipFirstClickAfterContextMenu is set, and then
						// clears the property panel.
						if (skipFirstClickAfterContextMenu)
						{
							avm.Delete();
							((ScreenViewModel)this.DataContext).ShowProperty(null);
						}
					}
					switch (e.Key)
					{
						case Key.Down:
							// Plain arrows move the selection 2 units and Shift+arrows move it 20.
							avm.MoveControl(0, 2);
							break;
						case Key.Up:
							avm.MoveControl(0, -2);
							break;
						case Key.Left:
							avm.MoveControl(-2, 0);
							break;
						case Key.Right:
							avm.MoveControl(2, 0);
							break;
					}
				}
				else if (Keyboard.Modifiers == (ModifierKeys.Control | ModifierKeys.Shift))
				{
					// Ctrl+Shift maps G to ungroup, Up or 2 to front, Down or 1 to back, and V to
					// paste at the mouse position.
					if (e.Key == Key.G)
					{
						avm.Ungroup();
					}

					if (e.Key == Key.Up || e.Key == Key.D2)
					{
						avm.Layer("Top");
					}
					if (e.Key == Key.Down || e.Key == Key.D1)
					{
						avm.Layer("Bottom");
					}
					if (e.Key == Key.V)
					{
						avm.Paste(new Point(this.mousePosition.X / avm.Zoom, this.mousePosition.Y / avm.Zoom), true);
					}
				}
				else if (Keyboard.Modifiers == (ModifierKeys.Alt | ModifierKeys.Control))
				{
					// Ctrl+Alt with digits 1 to 7 picks an alignment; other keys do nothing.
					switch (e.Key)
					{
						case Key.D1:
							avm.Alignment(Alignment.Left);
							break;

						case Key.D2:
							avm.Alignment(Alignment.Right);
							break;

						case Key.D3:
							avm.Alignment(Alignment.Top);
							break;

						case Key.D4:
							avm.Alignment(Alignment.Bottom);
							break;

						case Key.D5:
							avm.Alignment(Alignment.Center);
							break;

						case Key.D6:
							avm.Alignment(Alignment.CenterHorizontal);
							break;

						case Key.D7:
							avm.Alignment(Alignment.CenterVertical);
							break;
					}
				}
				else if (Keyboard.Modifiers == ModifierKeys.Control)
				{
					if (e.Key == Key.Z)
					{
						avm.Undo();
					}

					if (e.Key == Key.Y)
					{
						avm.Redo();
					}
					
					if (e.Key == Key.C)
					{
						avm.Copy();
					}

					if (e.Key == Key.D)
					{
						avm.Clone();
					}

					if (e.Key == Key.V)
					{
						avm.Paste();
					}

					if (e.Key == Key.X)
					{
						avm.Cut();
					}

					if (e.Key == Key.G)
					{
						avm.Group();
					}

					if (e.Key == Key.D2)
					{
						avm.Lock();
					}

					if (e.Key == Key.D4)
					{
						avm.UnLockAll();
					}

					if (e.Key == Key.Up)
					{
						avm.Layer("Top");
					}
					if (e.Key == Key.Down)
					{
						avm.Layer("Bottom");
					}
					if (e.Key == Key.A)
					{
						SelectAll();
					}
					if (e.Key == Key.Subtract)
					{						
						avm.ZoomOutCommand.Execute(null);
					}
					if (e.Key == Key.Add)
					{
						avm.ZoomInCommand.Execute(null);
					}
				}
				else if (Keyboard.Modifiers == ModifierKeys.Shift)
				{
					switch (e.Key)
					{
						case Key.Down:
							avm.MoveControl(0, 20);
							break;
						case Key.Up:
							avm.MoveControl(0, -20);
							break;
						case Key.Left:
							avm.MoveControl(-20, 0);
							break;
						case Key.Right:
							avm.MoveControl(20, 0);
							break;
					}
				}
			}
		}


		/// <summary>
		/// Returns the one selected control, or null when none is selected, when more than one is,
		/// or when the only one is locked. The loop stops as soon as a second selected control is
		/// seen.
		/// </summary>
		UIBaseView GetSelectedUIControl()
		{
			ObservableCollection<UIBaseView> controls = ((ScreenViewModel)this.DataContext).Controls;
			int selectedItemCount = 0;
			int selectedIndex = -1;
			for (int i = 0; i < controls.Count; i++)
			{
				if (controls[i].UIControl.IsSelected)
				{
					selectedItemCount++;
					selectedIndex = i;
				}
				if (selectedItemCount > 1)
					return null;
			}
			if (selectedIndex == -1)
				return null;
			if (controls[selectedIndex].UIControl.IsLocked)
				return null;
			return controls[selectedIndex];
		}

		/// <summary>
		/// Removes one-time groups from both the list and the model and lowers their members'
		/// nesting level without deselecting them.
		/// </summary>
		private void RemoveOnetimeGroups(IList<UIBaseView> list)
		{
			ScreenViewModel model = this.DataContext as ScreenViewModel;
			for (int i = 0; i < list.Count; i++)
			{
				Group group = list[i].UIControl as Group;
				if (group != null && group.IsOnetime)
				{
					list.RemoveAt(i);
					// Steps back after RemoveAt so the element that moved into slot i is not
					// skipped.
					i--;
					DetachGroup(group, false);
					model.Remove(new BaseElement[] { group });
				}
			}
		}

		/// <summary>
		/// Selects every unlocked control: several are wrapped in a fresh group that becomes the
		/// selection, a single one is selected directly, and none leaves only the property panel
		/// cleared.
		/// </summary>
		private void SelectAll()
		{
			ScreenViewModel model = this.DataContext as ScreenViewModel;
			List<UIBaseView> unlocked = model.Controls.Where(view => !view.UIControl.IsLocked).ToList();
			// Existing one-time groups are dissolved first so they are not nested inside the new
			// group.
			RemoveOnetimeGroups(unlocked);
			if (unlocked.Count > 1)
			{
				UIBaseView groupView = BaseElementExtensions.CreateView(AttachGroup(unlocked));
				((ScreenViewModel)this.DataContext).SelectedItem = groupView;
				adorner.AdornerType = BaseElementExtensions.GetAdornerType(groupView);
			}
			else if (unlocked.Count == 1)
			{
				((ScreenViewModel)this.DataContext).SelectedItem = unlocked[0];
				adorner.AdornerType = BaseElementExtensions.GetAdornerType(unlocked[0]);
			}
			((ScreenViewModel)this.DataContext).ShowProperty(null);
		}

		private void ShowProperties(UIBaseView view)
		{
			((ScreenViewModel)this.DataContext).ShowProperty(view.UIControl);
		}

		/// <summary>
		/// View mode only: every hyperlink button under the click is opened, then the first hit
		/// view that is a LinkLabel with an http or https link is opened, or the first with a
		/// LinkID is passed to OnPresentationClick.
		/// </summary>
		private void ParseHyperlink(MouseButtonEventArgs e)
		{
			foreach (System.Windows.Controls.HyperlinkButton button in VisualTreeHelper.FindElementsInHostCoordinates(e.GetPosition(null), this).OfType<System.Windows.Controls.HyperlinkButton>())
			{
				if (button != null)
				{
					new MainPage.OOBHyperlinkButton(button.NavigateUri.ToString()).ClickMe();
				}
			}
			foreach (UIBaseView view in VisualTreeHelper.FindElementsInHostCoordinates(e.GetPosition(null), this).OfType<UIBaseView>())
			{
				if (view is LinkLabelView)
				{
					string link = ((LinkLabel)(view as LinkLabelView).UIControl).Link;
					if (link.StartsWith("http://") || link.StartsWith("https://"))
					{
						new MainPage.OOBHyperlinkButton(link).ClickMe();
						break;
					}
				}
				// A LinkLabel whose link is not http or https falls through to this LinkID check.
				if (!string.IsNullOrEmpty(view.UIControl.LinkID))
				{
					((ScreenViewModel)this.DataContext).OnPresentationClick(view.UIControl.LinkID);
					break;
				}
			}
		}

		private void CanvasBackMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (this.DataContext == null)
				return;

			if (!IsEditMode)
			{
				ParseHyperlink(e);
			}
		}

		/// <summary>
		/// Clears the selection and property panel, captures the mouse and anchors a zero-size
		/// selector at the click point on the sender.
		/// </summary>
		private void StartSelection(object sender, MouseButtonEventArgs e)
		{
			selector.Width = 0;
			selector.Height = 0;
			ScreenViewModel model = this.DataContext as ScreenViewModel;
			model.SelectedItem = null;
			mouseCaptured = canvas.CaptureMouse();
			clickedPoint = e.GetPosition(sender as UIElement);
			selectClickedPoint = clickedPoint;
			Canvas.SetLeft(selector, clickedPoint.X);
			Canvas.SetTop(selector, clickedPoint.Y);
			model.ShowProperty(null);
		}

		/// <summary>
		/// Collapses the selector and releases capture, ending the rubber band.
		/// </summary>
		private void StopSelection()
		{
			selector.Height = 0;
			selector.Width = 0;
			mouseCaptured = false;
			canvas.ReleaseMouseCapture();
		}

		/// <summary>
		/// Ctrl or Shift click: dissolves the adorned group while keeping its members selected,
		/// flips the selection of the first view hit, then regroups what remains selected.
		/// </summary>
		private void ToggleSelection(MouseButtonEventArgs e, BaseElement adornedElement)
		{
			DetachGroup(adornedElement as Group, false);
			foreach (UIBaseView view in VisualTreeHelper.FindElementsInHostCoordinates(e.GetPosition(null), this).OfType<UIBaseView>())
			{
				view.UIControl.IsSelected = !view.UIControl.IsSelected;
				break;
			}
			GroupSelected();
		}

		/// <summary>
		/// Same grouping rule as SelectAll, applied to the currently selected unlocked controls.
		/// </summary>
		private void GroupSelected()
		{
			ObservableCollection<UIBaseView> controls = ((ScreenViewModel)this.DataContext).Controls;
			UIBaseView[] selected = controls.Where(view => view.UIControl.IsSelected && !view.UIControl.IsLocked).ToArray();
			if (selected.Length > 1)
			{
				UIBaseView groupView = BaseElementExtensions.CreateView(AttachGroup(selected.ToList()));
				((ScreenViewModel)this.DataContext).SelectedItem = groupView;
				adorner.AdornerType = BaseElementExtensions.GetAdornerType(groupView);
			}
			else if (selected.Length == 1)
			{
				(this.DataContext as ScreenViewModel).SelectedItem = selected[0];
				adorner.AdornerType = BaseElementExtensions.GetAdornerType(selected[0]);
			}
			(this.DataContext as ScreenViewModel).ShowProperty(null);
		}

		/// <summary>
		/// Main edit-mode click handler. The order of steps matters: modifier clicks toggle
		/// selection, a second click within the timer window may start editing, and otherwise the
		/// topmost hit control is selected and handed to the adorner, or a rubber band starts when
		/// nothing was hit.
		/// </summary>
		private void CanvasMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			selectorMoved = false;
			if (this.DataContext == null)
				return;

			if (!IsEditMode)
			{
				ParseHyperlink(e);
				return;
			}

			editor.EditorElement = null;
			// Modifier clicks toggle selection only and skip the double-click timer and drag
			// handling.
			if (Keyboard.Modifiers == ModifierKeys.Control || Keyboard.Modifiers == ModifierKeys.Shift)
			{
				GroupView adornedGroup = adorner.AdornedElement as GroupView;
				UIBaseView adornedView = adorner.AdornedElement as UIBaseView;
				if (adornedGroup != null)
				{
					ToggleSelection(e, adornedGroup.UIControl);
					return;
				}
				if (adornedView != null)
				{
					ToggleSelection(e, adornedView.UIControl);
				}
				return;
			}

			// A running timer means this is the second click of a double click.
			if (rubberXenTimer.IsEnabled)
			{
				rubberXenTimer.Stop();
				// With the flag set, a double click over a control starts editing or opens a
				// picker and clears the flag; with it clear, the double click only restores sizes.
				if (skipFirstClickAfterContextMenu)
				{
					if (VisualTreeHelper.FindElementsInHostCoordinates(e.GetPosition(null), this).OfType<UIBaseView>().Count() > 0)
					{
						skipFirstClickAfterContextMenu = false;
						PerformImageLink();
						return;
					}
				}
				else
				{
					ResetWidthAndHeight();
				}
			}
			else
			{
				rubberXenTimer.Start();
			}

			// Hides the editor of a control left in editing by a previous click.
			if (editedElement != null)
			{
				editedElement.UIControl.IsEditing = Visibility.Collapsed;
				editedElement = null;
			}

			UIBaseView current = adorner.AdornedElement as UIBaseView;
			if (current != null && current.UIControl != null)
			{
				current.UIControl.IsSelected = false;
			}

			bool found = false;
			// Hit testing runs only when no in-place edit is active; a click that ends editing is
			// replayed from mouse up instead.
			if (!found && !isEditing)
			{
				IEnumerable<UIBaseView> hits = VisualTreeHelper.FindElementsInHostCoordinates(e.GetPosition(null), this).OfType<UIBaseView>();
				// Hits are ordered by descending ZIndex so the topmost unlocked, non-template
				// control wins.
				foreach (UIBaseView view in hits.OrderByDescending(view => view.UIControl.ZIndex))
				{
					if (view.UIControl != null && !view.UIControl.IsLocked && view.IsTemplate != Visibility.Visible)
					{
						GroupView adornedGroup = adorner.AdornedElement as GroupView;
						// Clicking a different control dissolves a one-time group that is
						// currently adorned.
						if (adornedGroup != null && ((Group)adornedGroup.UIControl).IsOnetime && adornedGroup.UIControl.ID != view.UIControl.ID)
						{
							DetachGroup(adornedGroup.UIControl as Group, true);
						}
						view.UIControl.IsSelected = true;
						((ScreenViewModel)this.DataContext).SelectedItem = view;
						// Auto sizes are fixed to the rendered size so the adorner works with
						// explicit width and height.
						if (double.IsNaN(view.Width))
						{
							view.Width = view.ActualWidth;
						}
						if (double.IsNaN(view.Height))
						{
							view.Height = view.ActualHeight;
						}
						adorner.Visibility = Visibility.Visible;
						// Passes the click to the adorner, which takes over dragging of the chosen
						// view.
						adorner.AdornedMouseLeftButtonDown(view, e);
						adorner.AdornerType = BaseElementExtensions.GetAdornerType(view);
						if (view.UIControl is Group)
						{
							(this.DataContext as ScreenViewModel).ShowProperty(null);
						}
						else
						{
							(this.DataContext as ScreenViewModel).ShowProperty(view.UIControl);
						}
						found = true;
						break;
					}
				}
			}

			// Clicking empty space dissolves an adorned one-time group and begins a rubber-band
			// selection.
			if (!found)
			{
				GroupView adornedGroup = adorner.AdornedElement as GroupView;
				current = adornedGroup;
				if (adornedGroup != null && ((Group)current.UIControl).IsOnetime)
				{
					DetachGroup(current.UIControl as Group, true);
				}
				StartSelection(sender, e);
			}

			// Snapshot of the adorned control before any drag; adorner_ObjectChanged passes it to
			// the model as the earlier state.
			current = adorner.AdornedElement as UIBaseView;
			if (current != null)
			{
				element = current.UIControl.Clone();
			}

			// This click ended editing, so mouse up replays it to perform the selection.
			if (isEditing)
			{
				isEditing = false;
				repeatClickAfterEditing = true;
			}

			// Collects every control except the selected one, at the current zoom, as alignment
			// targets for the coming drag.
			alignmentViewer.Collect(((ScreenViewModel)this.DataContext).Controls.Where(view => view != ((ScreenViewModel)this.DataContext).SelectedItem).Cast<FrameworkElement>(), this, (this.DataContext as ScreenViewModel).Zoom);
		}

		/// <summary>
		/// Tracks the mouse for "Paste here" and, while capture is held, stretches the selector
		/// from its anchor.
		/// </summary>
		private void CanvasMouseMove(object sender, MouseEventArgs e)
		{
			// The first move after construction triggers one canvas resize.
			if (newObjectLoaded)
			{
				UpdateCanvasSize();
				newObjectLoaded = false;
			}
			mousePosition = e.GetPosition(this);
			if (mouseCaptured)
			{
				Point position = e.GetPosition(sender as UIElement);
				double deltaX = position.X - selectClickedPoint.X;
				double deltaY = position.Y - selectClickedPoint.Y;
				// A negative delta moves the selector's corner to the mouse, e.g. anchor (100,
				// 100) and mouse (60, 130) give left 60, top 100, width 40, height 30.
				if (deltaY >= 0)
				{
					Canvas.SetTop(selector, selectClickedPoint.Y);
				}
				else
				{
					Canvas.SetTop(selector, selectClickedPoint.Y + deltaY);
				}
				if (deltaX >= 0)
				{
					Canvas.SetLeft(selector, selectClickedPoint.X);
				}
				else
				{
					Canvas.SetLeft(selector, selectClickedPoint.X + deltaX);
				}
				selector.Width = Math.Abs(deltaX);
				selector.Height = Math.Abs(deltaY);
				selectorMoved = true;
			}
		}

		/// <summary>
		/// Resolves a rubber band into a selection, or for a plain click updates the model's
		/// position tracking; it then replays a click that ended editing.
		/// </summary>
		private void CanvasMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Outside edit mode only a pending rubber band is dropped.
			if (!IsEditMode)
			{
				if (mouseCaptured)
				{
					StopSelection();
				}
				return;
			}

			if (mouseCaptured)
			{
				ScreenViewModel model = this.DataContext as ScreenViewModel;
				// The selector is in zoomed canvas space, so dividing by Zoom gives model
				// coordinates for the containment test.
				double left = Canvas.GetLeft(selector) / model.Zoom;
				double top = Canvas.GetTop(selector) / model.Zoom;
				double right = left + selector.Width / model.Zoom;
				double bottom = top + selector.Height / model.Zoom;

				// Only unlocked controls that lie fully inside the rectangle are picked.
				List<UIBaseView> selected = ((ScreenViewModel)this.DataContext).Controls.Where(view =>
					view != null
					&& left <= Canvas.GetLeft(view)
					&& top <= Canvas.GetTop(view)
					&& right >= Canvas.GetLeft(view) + view.DesiredSize.Width
					&& bottom >= Canvas.GetTop(view) + view.DesiredSize.Height
					&& !view.UIControl.IsLocked).ToList();
				List<UIBaseView> selectedGroups = selected.Where(view => view.UIControl is Group).ToList();
				List<UIBaseView> selectedElements = selected.Where(view => !(view.UIControl is Group)).ToList();
				List<UIBaseView> otherGroups = (this.DataContext as ScreenViewModel).Controls.Where(view => view is GroupView && !selectedGroups.Contains(view)).ToList();

				// An element that belongs to a group not itself inside the rectangle is dropped,
				// so a group is never partly selected.
				foreach (UIBaseView selectedElement in selectedElements)
				{
					foreach (UIBaseView otherGroup in otherGroups)
					{
						if (((Group)otherGroup.UIControl).Items.Contains(selectedElement.UIControl))
						{
							selected.Remove(selectedElement);
						}
					}
				}

				if (selected.Count > 1)
				{
					ScreenViewModel screenModel = this.DataContext as ScreenViewModel;
					// PuttedElements entries are removed only when the band was dragged here,
					// while the single-element branch removes them always.
					if (selectorMoved)
					{
						foreach (UIBaseView view in selected)
						{
							if (screenModel.ControlPosition.PuttedElements.Contains(view.UIControl))
							{
								screenModel.ControlPosition.PuttedElements.Remove(view.UIControl);
							}
						}
					}
					UIBaseView groupView = BaseElementExtensions.CreateView(AttachGroup(selected));
					screenModel.SelectedItem = groupView;
					adorner.AdornerType = BaseElementExtensions.GetAdornerType(groupView);
				}
				else if (selected.Count == 1)
				{
					UIBaseView view = selected[0];
					if (view != null)
					{
						if ((this.DataContext as ScreenViewModel).ControlPosition.PuttedElements.Contains(view.UIControl))
						{
							(this.DataContext as ScreenViewModel).ControlPosition.PuttedElements.Remove(view.UIControl);
						}
						if (!view.UIControl.IsLocked)
						{
							if (view.UIControl != null)
							{
								view.UIControl.IsSelected = true;
							}
							(this.DataContext as ScreenViewModel).SelectedItem = view;
							(this.DataContext as ScreenViewModel).ShowProperty(view.UIControl);
							adorner.AdornerType = BaseElementExtensions.GetAdornerType(view);
						}
					}
				}
				StopSelection();
			}
			else if (this.DataContext != null)
			{
				// With no rubber band, the selected views are passed to
				// ControlPosition.RemoveContained.
				IEnumerable<UIBaseView> selectedViews = ((ScreenViewModel)this.DataContext).Controls.Where(view => view.UIControl.IsSelected);
				((ScreenViewModel)this.DataContext).ControlPosition.RemoveContained(selectedViews);
			}

			// Replays the click that ended editing so it also selects, then restores the edited
			// control's size.
			if (repeatClickAfterEditing)
			{
				repeatClickAfterEditing = false;
				CanvasMouseLeftButtonDown(sender, e);
				ResetWidthAndHeight();
			}
			selectorMoved = false;
		}

		/// <summary>
		/// Handles dropped files one by one: .xml loads a project, .zip unpacks a project and its
		/// images into isolated storage, and any other file is uploaded and, when the upload
		/// succeeds, placed as an Image control at the drop point.
		/// </summary>
		private void RootDrop(object sender, DragEventArgs e)
		{
			string[] formats = e.Data.GetFormats();
			if (formats.Contains(DataFormats.FileDrop))
			{
				object data = e.Data.GetData(DataFormats.FileDrop);
				FileInfo[] files = data as FileInfo[];
				foreach (FileInfo file in files)
				{
					FileStream stream = file.OpenRead();
					if (file.Name.ToLower().EndsWith(".xml"))
					{
						ProjectViewModel.Instance.Load(stream);
					}
					else if (file.Name.ToLower().EndsWith(".zip"))
					{
						ZipInputStream zipStream = new ZipInputStream(stream);
						IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication();
						ZipEntry entry;
						// Each entry is read fully into a byte array in 4096-byte chunks before
						// its name decides where it goes.
						do
						{
							entry = zipStream.GetNextEntry();
							if (entry != null)
							{
								byte[] buffer;
								using (MemoryStream entryData = new MemoryStream())
								{
									byte[] chunk = new byte[4096];
									int read;
									while ((read = zipStream.Read(chunk, 0, chunk.Length)) > 0)
									{
										entryData.Write(chunk, 0, read);
									}
									buffer = entryData.ToArray();
								}
								// The entry extension check is case-sensitive, unlike the
								// lowercased check on the dropped file name.
								if (entry.Name.EndsWith(".xml"))
								{
									// The project entry is written to Temp/project.xml, replacing
									// any earlier copy, and loaded from that file; a second .xml
									// entry replaces and reloads it.
									string projectPath = "Temp";
									if (!storage.DirectoryExists(projectPath))
									{
										storage.CreateDirectory(projectPath);
									}
									projectPath = System.IO.Path.Combine(projectPath, "project.xml");
									if (storage.FileExists(projectPath))
									{
										storage.DeleteFile(System.IO.Path.Combine("Temp", "project.xml"));
									}
									IsolatedStorageFileStream projectStream = storage.CreateFile(System.IO.Path.Combine("Temp", "project.xml"));
									projectStream.Write(buffer, 0, buffer.Length);
									// Rewinds the freshly written stream so Load reads from the
									// start.
									projectStream.Seek(0, SeekOrigin.Begin);
									ProjectViewModel.Instance.Load(projectStream);
								}
								else if (IsRelativeEntryName(entry.Name))
								{
									// Only names accepted by IsRelativeEntryName are written under
									// Images; the rest are skipped.
									string imagePath = "Images";
									if (!storage.DirectoryExists(imagePath))
									{
										storage.CreateDirectory(imagePath);
									}
									imagePath = System.IO.Path.Combine(imagePath, entry.Name);
									using (IsolatedStorageFileStream imageStream = storage.CreateFile(imagePath))
									{
										imageStream.Write(buffer, 0, buffer.Length);
									}
								}
							}
						}
						while (entry != null);
					}
					else if (Storage.UploadImage(stream, file.Name))
					{
						// Runs only when Storage.UploadImage returned true; the new Image refers
						// to the file by name and becomes the selection.
						BaseElement image = BaseElementExtensions.CreateUIControl("Image");
						Point dropPoint = e.GetPosition(canvas);
						image.Position = new Position()
						{
							X = dropPoint.X,
							Y = dropPoint.Y,
						};
						((TeldeRex.ObjectModel.Image)image).Images = file.Name;
						ScreenViewModel model = this.DataContext as ScreenViewModel;
						model.SelectedItem = model.Add(new BaseElement[] { image }).FirstOrDefault();
					}
				}
			}
		}


		/// <summary>
		/// Accepts only non-empty relative names with no colon and no ".." segment, split on both
		/// slash kinds; e.g. "img/a.png" passes while "../a.png" and "C:a.png" fail.
		/// </summary>
		private static bool IsRelativeEntryName(string name)
		{
			if (string.IsNullOrEmpty(name) || System.IO.Path.IsPathRooted(name) || name.Contains(":"))
				return false;
			foreach (string part in name.Split('/', '\\'))
			{
				if (part == "..")
					return false;
			}
			return true;
		}

		/// <summary>
		/// Counts loads of screens during the click-through run; shared by all instances because it
		/// is static.
		/// </summary>
		private static int currentXap = 0;
		/// <summary>
		/// Number of loads allowed before the current screen is reported finished.
		/// </summary>
		private static int currentMaxValue = 0;
		private static readonly DispatcherTimer timer = new DispatcherTimer();
		private static EventHandler timerHandler;

		/// <summary>
		/// Registers this view with its model on first load, and during a click-through run
		/// restarts the shared 3-second timer and counts loads.
		/// </summary>
		private void Rootloaded(object sender, EventArgs eventArgs)
		{
			if (ProjectViewModel.Instance != null)
			{
				if (((ScreenViewModel)this.DataContext).ScreenView == null)
				{
					((ScreenViewModel)this.DataContext).ScreenView = this;
				}

				if (TeldeRex.Helpers.ScreensClikerHelper.ClickAllScreenStarted)
				{
					// The timer is static and shared by all instances; the last attached handler,
					// from whichever instance, is removed before a new one is added so that only one is attached.
					timer.Stop();
					timer.Interval = TimeSpan.FromSeconds(3);
					timer.Tick -= timerHandler;
					timerHandler = Timer_Tick;
					timer.Tick += timerHandler;
					timer.Start();

					// ScreenWithScrool holds the result of the latest UpdateCanvasSize call.
					currentMaxValue = ProjectViewModel.Instance.ScreenWithScrool ? 2 : 0;

					currentXap++;
					// With no scroll the limit is 0 and the first load finishes the screen; with
					// scroll the limit is 2 and the third load does.
					if (currentXap > currentMaxValue)
					{
						currentXap = 0;
						TeldeRex.Helpers.ScreensClikerHelper.ClickCurrentScreenFinish();
					}
				}
			}
		}

		/// <summary>
		/// If no further load arrives within 3 seconds, the run treats the current screen as
		/// finished and resets the counter.
		/// </summary>
		private void Timer_Tick(object sender, EventArgs e)
		{
			timer.Tick -= Timer_Tick;
			timer.Stop();
			currentXap = 0;
			TeldeRex.Helpers.ScreensClikerHelper.ClickCurrentScreenFinish();
		}



		#region для группового перемещения

		/// <summary>
		/// Marks each item selected, fixes its size to the rendered size, and collects it into a
		/// new Group placed over the combined bounds. The group is added to the model and returned
		/// for the caller to wrap in a view.
		/// </summary>
		public Group AttachGroup(IEnumerable<UIBaseView> list)
		{
			Rect bound = ((ScreenViewModel)this.DataContext).GetGroupBound(list);

			// формируем группу
			Group group = new Group();
			foreach (var item in list)
			{
				item.UIControl.IsSelected = true;
				item.Width = item.ActualWidth;
				item.Height = item.ActualHeight;
				// уровень выделяемой группы нужно увеличить на 1
				if (item.UIControl is Group)
					(item.UIControl as Group).LevelIndex++;

				group.Items.Add(item.UIControl);
			}

			// перемещаем группу на свои координаты и заносим в список контролов
			ScreenViewModel avm = this.DataContext as ScreenViewModel;
			// Bounds are divided by Zoom and rounded to model units, e.g. left 150.6 at Zoom 2
			// gives X 75.
			group.Position = new Position()
			{
				X = Math.Round(bound.Left / avm.Zoom),
				Y = Math.Round(bound.Top / avm.Zoom),
			};
			group.Width = Math.Round(bound.Width / avm.Zoom);
			group.Height = Math.Round(bound.Height / avm.Zoom);
			(this.DataContext as ScreenViewModel).Add(new BaseElement[] { group });
			return group;
		}

		// осталение группы - последующая обработка - для дизассоциации выделенной группы
		private void DetachGroup(Group group, bool isRecover = true)
		{
			// A null group is ignored; nested groups drop one level in both branches, and only
			// with isRecover are members deselected.
			if (group != null)
			{
				//сколько вложенных групп - столько и раз уменьшаем уровень иерархии связи
                if (isRecover)
                {
                    foreach (BaseElement item in group.Items)
                    {
                        Group itemAsGroup = item as Group;
                        if (itemAsGroup != null)
                            itemAsGroup.LevelIndex--;
                        item.IsSelected = false;
                    }
                }
                else
                {
                    foreach (BaseElement item in group.Items)
                    {
                        Group itemAsGroup = item as Group;
                        if (itemAsGroup != null)
                            itemAsGroup.LevelIndex--;
                    }
                }


				// Only one-time groups are removed from the model; other groups stay in it.
				if (group.IsOnetime)
				{
					//выброс разрушенных групп
					(this.DataContext as ScreenViewModel).Remove(new BaseElement[] { group });
				}
			}
		}

		#endregion
	}
}
