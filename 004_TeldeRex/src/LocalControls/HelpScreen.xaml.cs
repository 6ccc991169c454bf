/*
 * Shows a help overlay of tooltips over the editor, built from the current view mode, toolbar
 * visibility and screen layout. Show calls SetPosition, which rebuilds ToolTips and fills
 * MainCanvas with them. It then reruns the size handler with null arguments so relative tooltips
 * get the stored parent size, makes the control visible and starts the showing animation. A left
 * click on the layout root calls Hide, which runs the hiding animation and collapses the control
 * when it completes. SetPosition writes inPresentationMode before CalculateValidPlace reads it, so
 * that check depends on being called from within SetPosition.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using TeldeRex.Controls;
using TeldeRex.View.Controls;
using TeldeRex.ObjectModel;
using TeldeRex.View.EditorView;
using TeldeRex.ViewModel.EditorViewModel;
using ScreenView = TeldeRex.View.EditorView.ScreenView;
namespace TeldeRex.LocalControls
{
    public partial class HelpScreen
    {
        /// <summary>
        /// Starts fully transparent and collapsed so nothing covers the editor until Show runs.
        /// </summary>
        public HelpScreen()
        {// Required to initialize variables
            InitializeComponent();
            LayoutRoot.Opacity = 0;
            Visibility = Visibility.Collapsed;
        }

        #region Data

        /// <summary>
        /// Last size seen by LayoutRootSizeChanged, reused when that handler is called with null
        /// arguments from Show.
        /// </summary>
        private Size parentSize;

        /// <summary>
        /// Written at the start of every SetPosition and read by CalculateValidPlace during the
        /// grid search that follows.
        /// </summary>
        private bool inPresentationMode;

        #endregion

        #region UI Event Handlers

        private void LayoutRootSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A null e (as passed by Show) falls back to the stored size. parentSize is assigned
            // only inside the loop, so it keeps its old value when every tooltip is absolute.
            var size = e == null ? parentSize : e.NewSize;

            // Only tooltips not marked IsPositionAbsolute receive the parent size; absolute ones
            // keep the fixed points given in SetPosition.
            foreach (var toolTip in ToolTips.Where(u => !u.IsPositionAbsolute))
            {
                toolTip.ParentSize = parentSize = size;
            }
        }

        /// <summary>
        /// Any left click on the overlay's root dismisses it.
        /// </summary>
        private void LayoutRootMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Hide();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Replaced with a new collection on every SetPosition, and only SetPosition assigns it.
        /// </summary>
        public Collection<HelpToolTip> ToolTips { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Tests whether candidate point p inside screen holder sv can hold the tip. In
        /// presentation mode the point is moved up 110 and accepted only when exactly one
        /// UIBaseView lies under it. Otherwise it is accepted only when no UIBaseView lies under
        /// it. In both cases it must also be strictly inside sv's actual width and height. For
        /// example, p = (60, 500) in presentation mode is tested at (60, 390).
        /// </summary>
        private bool CalculateValidPlace(Point p, ScreenView sv)
        {
            if (this.inPresentationMode)
            {
                // Point is a value type, so this shift changes only the local copy and the
                // caller's bestPlace is not moved.
                p.Y -= 110;
                var elements = VisualTreeHelper.FindElementsInHostCoordinates(p, sv).OfType<UIBaseView>();

                // Count() < 2 together with Any() means exactly one hit; the query is enumerated
                // once for each call.
                if (elements.Count() < 2 && elements.Any())
                {
                    // The bounds check uses the shifted Y, so in presentation mode the point may
                    // lie up to 110 below the holder's bottom edge.
                    return (sv.ActualHeight > p.Y && sv.ActualWidth > p.X);
                }
            }
            else
            {
                // In edit mode the point is used as given, without the shift.
                var elements = VisualTreeHelper.FindElementsInHostCoordinates(p, sv).OfType<UIBaseView>();
                if (!elements.Any())
                {
                    return (sv.ActualHeight > p.Y && sv.ActualWidth > p.X);
                }
            }
            // Every case that neither branch accepted is rejected.
            return false;
        }

        /// <summary>
        ///     It sets up the fition of the HelpScreen!
        /// </summary>
        private void SetPosition()
        {
            // 0 in edit mode and -100 in presentation mode. It selects the tooltip sets below and,
            // scaled by 1.1 to -110, shifts Y values.
            int modeOffset = 0;

            // Requires the overlay to sit in a Grid whose parent is an EditorMainPageView; any
            // other parent makes the cast throw.
            var edView = (EditorMainPageView)((Grid)this.Parent).Parent;

            // Reset on each call so a switch back from presentation mode is picked up.
            this.inPresentationMode = false;
            if (ProjectViewModel.Instance.ViewMode.ModeType == ModeType.Presentation)
            {
                this.inPresentationMode = true;
                // 90 height + 10 margin
                modeOffset = -100;
            }

            // initializing points, if these constans will be passed, the SetPos won't move the HelpScreen
            var editorPos = new Point(double.MaxValue, double.MaxValue);
            // double.MaxValue is the sentinel for "no place found" for both points, checked again
            // before each tooltip is added.
            var bestPlace = new Point(double.MaxValue, double.MaxValue);

            // getting viewbox scale
            var viewBoxScale = ((Slider)((Canvas)((Border)edView.ZoomPopup.Child).Child).Children[1]).Value;

            // calculating to editor!
            var spriteCollection = ProjectViewModel.Instance.Model.SelectedItem.Controls;

            // With no controls on the selected screen there is nothing to point at, so editorPos
            // stays at the sentinel.
            if (spriteCollection.Count > 0)
            {
                var itemCount = spriteCollection.Count;
                // Reads the mode through DataContext, which therefore has to be a
                // ProjectViewModel, or the cast throws.
                if (((ProjectViewModel)this.DataContext).ViewMode.ModeType == ModeType.Presentation)
                {
                    // In presentation mode the last control in the collection is never considered.
                    itemCount--;
                }

                // Takes the first control whose position clears both thresholds. Every control
                // checked after a miss resets the sentinel, so it survives only if none qualifies.
                for (var i = 0; i < itemCount; i++) // we find the first item that isn't overlaps with helpscreen
                {
                    // Position is in sprite coordinates and is converted below using the zoom
                    // slider value.
                    var position = ProjectViewModel.Instance.Model.SelectedItem.Controls[i].UIControl.Position;

                    // transforming sprite coordinate to screen coordinate
                    if (position.X > 173 && (((position.Y + 1.1 * modeOffset) > 80)))
                    {
                        // Example in edit mode: position (300, 200) at scale 1 passes 300 > 173
                        // and 200 > 80 and gives (127, 280). In presentation mode the check is 200
                        // - 110 = 90 > 80, and Y becomes 200 + 80 - 110 = 170.
                        editorPos.X = (position.X * viewBoxScale) - 173;
                        editorPos.Y = (position.Y * viewBoxScale) + 80 + (1.1 * modeOffset);
                        break;
                    }
                    // A control that fails the check leaves the sentinel in place so a rejected
                    // control is never used.
                    editorPos.X = double.MaxValue;
                    editorPos.Y = double.MaxValue;
                }
            }
            else
            {
                editorPos.X = double.MaxValue;
                editorPos.Y = double.MaxValue;
            }

            // The selected screen's holder bounds the grid search and is the hit-test root for
            // CalculateValidPlace.
            var sv = edView.SelectedScreen.ScreenHolder;

            // the best place is standing close to the bottom left
            bestPlace.X = 20;
            // The search starts 100 above the bottom edge and 20 from the left, then moves right
            // and upward.
            bestPlace.Y = sv.ActualHeight - 100;

            // The holder is split into 20 columns and 10 rows, with steps truncated to whole
            // units. For example, 800 x 600 gives stepW 40 and stepH 60. A zero-size holder gives
            // zero steps, so the width check fails and no place is found.
            var stepW = (int)(sv.ActualWidth / 20);

            var stepH = (int)(sv.ActualHeight / 10);

            var foundBestPlace = false;

            // Empties the previous collection before a new one replaces it below.
            if (ToolTips != null)
            {
                ToolTips.Clear();
            }

            // Four fixed tooltip sets are chosen by mode (edit or presentation) and toolbar
            // visibility.
            if (modeOffset == 0)
            {
                // Edit mode with the toolbar shown uses the full set, including trash, item list,
                // upload and refresh tips.
                if (ProjectViewModel.Instance.ViewMode.ToolBarVisibility == Visibility.Visible)
                {
                    ToolTips = new Collection<HelpToolTip>
                                   {
                                       new HelpToolTip
                                           {
                                               // Tips with IsPositionAbsolute use Position as is.
                                               // Those using FloatPosition and Anchor flags are the
                                               // ones that get ParentSize from the size handler.
                                               Name = "TrashButtonTooltip",
                                               Position = new Point(40, 40),
                                               Message = ApplicationUIText.HelpTrash,
                                               IsPositionAbsolute = true,
                                               AnchorPoint = new Point(0.1, -0.5)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "PresentationButtonTooltip",
                                               Position = new Point(400, 125),
                                               Message = ApplicationUIText.HelpPresentation,
                                               IsPositionAbsolute = true,
                                               AnchorPoint = new Point(0.15, -0.75)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "ItemListButtonTooltip",
                                               FloatPosition = new Point(300, 120),
                                               Message = ApplicationUIText.HelpItemList,
                                               Anchor = Anchors.North | Anchors.West,
                                               AnchorPoint = new Point(0.45, -0.5),
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "UploadImageButtonTooltip",
                                               FloatPosition = new Point(320, 180),
                                               Message = ApplicationUIText.HelpUpload,
                                               Anchor = Anchors.North | Anchors.West,
                                               AnchorPoint = new Point(0.5, 1.2),
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "RefreshButtonTooltip",
                                               FloatPosition = new Point(300, 25),
                                               Message = ApplicationUIText.HelpRefresh,
                                               Anchor = Anchors.North | Anchors.West,
                                               AnchorPoint = new Point(0.6, -0.2)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "ScreenListTooltip",
                                               FloatPosition = new Point(300, 375),
                                               Message = ApplicationUIText.HelpScreenList,
                                               Anchor = Anchors.North | Anchors.West,
                                               AnchorPoint = new Point(0.1, -0.5)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "OtherControlToolTip",
                                               FloatPosition = new Point(530, 130),
                                               Message = ApplicationUIText.HelpOtherControl,
                                               Anchor = Anchors.North | Anchors.East,
                                               AnchorPoint = new Point(0.5, 1.2),
                                           }
                                   };
                    // The state list tip appears only when the selected item itself has a
                    // selection. Its Y is pushed down by the ScreenManager's current height.
                    if (ProjectViewModel.Instance.Model.SelectedItem.SelectedItem != null)
                    {
                        ToolTips.Add(new HelpToolTip
                                         {
                                             Name = "StateListToolTip",
                                             FloatPosition = new Point(320, 250 + edView.ScreenManager.ActualHeight),
                                             Message = ApplicationUIText.HelpStates,
                                             Anchor = Anchors.North | Anchors.West,
                                             AnchorPoint = new Point(0.6, -0.2),
                                         });
                    }
                }
                else
                {
                    // Edit mode without the toolbar swaps the trash tip for the package tip and
                    // drops the toolbar-button tips.
                    ToolTips = new Collection<HelpToolTip>
                                   {
                                       new HelpToolTip
                                           {
                                               Name = "PackageTooltip",
                                               Position = new Point(40, 40),
                                               Message = ApplicationUIText.HelpPackage,
                                               IsPositionAbsolute = true,
                                               AnchorPoint = new Point(0.1, -0.5)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "PresentationButtonTooltip",
                                               Position = new Point(400, 125),                                               
                                               Message = ApplicationUIText.HelpPresentation,
                                               IsPositionAbsolute = true,
                                               AnchorPoint = new Point(0.15, -0.75)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "ScreenListTooltip",
                                               FloatPosition = new Point(300, 375),
                                               Message = ApplicationUIText.HelpScreenList,
                                               Anchor = Anchors.North | Anchors.West,
                                               AnchorPoint = new Point(1, -0.4)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "OtherControlToolTip",
                                               FloatPosition = new Point(230, 130),
                                               Message = ApplicationUIText.HelpOtherControl,
                                               Anchor = Anchors.North | Anchors.East,
                                               AnchorPoint = new Point(0.5, 1.2),
                                           }
                                   };
                }
            }
            else
            {
                // Presentation mode with the toolbar adds item list, refresh and exit tips plus
                // the check box tip, with no trash or package tip.
                if (ProjectViewModel.Instance.ViewMode.ToolBarVisibility == Visibility.Visible)
                {
                    ToolTips = new Collection<HelpToolTip>
                                   {
                                       new HelpToolTip
                                           {
                                               // The same name as in edit mode, but with a
                                               // different float position and anchor point.
                                               Name = "ItemListButtonTooltip",
                                               FloatPosition = new Point(320, 130),
                                               Message = ApplicationUIText.HelpItemList,
                                               Anchor = Anchors.North | Anchors.West,
                                               AnchorPoint = new Point(0.6, -0.4),
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "RefreshButtonTooltip",
                                               FloatPosition = new Point(280, 25),
                                               Message = ApplicationUIText.HelpRefresh,
                                               Anchor = Anchors.North | Anchors.West,
                                               AnchorPoint = new Point(0.6, -0.2)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "ExitPresentationButtonTooltip",
                                               Position = new Point(edView.ActualWidth / 2 + edView.Presentation.ActualWidth * 0.18, 75),
                                               Message = ApplicationUIText.HelpExitPresentation,
                                               IsPositionAbsolute = true,
                                               AnchorPoint = new Point(0.1, -0.5)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "ScreenListTooltip",
                                               FloatPosition = new Point(300, 375),
                                               Message = ApplicationUIText.HelpScreenList,
                                               Anchor = Anchors.North | Anchors.West,
                                               AnchorPoint = new Point(0.1, -0.5)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "CheckBoxTooltip",
                                               FloatPosition = new Point(150, 80),
                                               Message = ApplicationUIText.HelpCheckBox,
                                               Anchor = Anchors.South | Anchors.West,
                                               AnchorPoint = new Point(0.9, -0.2)
                                           }
                                   };
                }
                else
                {
                    // Presentation mode without the toolbar is the same set minus the item list
                    // tip.
                    ToolTips = new Collection<HelpToolTip>
                                   {
                                       new HelpToolTip
                                           {
                                               Name = "RefreshButtonTooltip",
                                               FloatPosition = new Point(280, 25),
                                               Message = ApplicationUIText.HelpRefresh,
                                               Anchor = Anchors.North | Anchors.West,
                                               AnchorPoint = new Point(0.6, -0.2)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "ExitPresentationButtonTooltip",
                                               Position = new Point(edView.ActualWidth / 2 + edView.Presentation.ActualWidth * 0.18, 75),
                                               Message = ApplicationUIText.HelpExitPresentation,
                                               IsPositionAbsolute = true,
                                               AnchorPoint = new Point(0.1, -0.5)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "ScreenListTooltip",
                                               FloatPosition = new Point(300, 375),
                                               Message = ApplicationUIText.HelpScreenList,
                                               Anchor = Anchors.North | Anchors.West,
                                               AnchorPoint = new Point(1, -0.4)
                                           },
                                       new HelpToolTip
                                           {
                                               Name = "CheckBoxTooltip",
                                               FloatPosition = new Point(150, 80),
                                               Message = ApplicationUIText.HelpCheckBox,
                                               Anchor = Anchors.South | Anchors.West,
                                               AnchorPoint = new Point(0.9, -0.2)
                                           }
                                   };
                }
            }

            // if editorPos has been initialized try to show it
            if (editorPos.X != double.MaxValue && editorPos.Y != double.MaxValue)
            {
                // Points at the first qualifying control found above, using its converted screen
                // coordinate.
                var toolTip = new HelpToolTip
                {
                    Name = "ItemOverlay",
                    Position = editorPos,
                    Message = ApplicationUIText.HelpItemOverlay,
                    IsPositionAbsolute = true,
                    AnchorPoint = new Point(0.9, 1.2)
                };
                // Added after the fixed set so it sits above it on the canvas.
                ToolTips.Add(toolTip);
            }

            // check scorners
            for (var y = 0; y < 10; y++)
            {
                // Rows are scanned from the bottom up and columns from left to right. X is stepped
                // before the first test, so the first candidate is (20 + stepW, height - 100),
                // e.g. (60, 500) for an 800 x 600 holder. The last column lands past the right
                // edge and always fails.
                for (var x = 0; x < 20; x++)
                {
                    bestPlace.X += stepW;
                    if (CalculateValidPlace(bestPlace, sv))
                    {
                        // Stops at the first accepted cell, keeping the lowest and then leftmost
                        // valid spot.
                        foundBestPlace = true;
                        break;
                    }
                }
                if (foundBestPlace)
                {
                    break;
                }
                // Back to the left edge and one row up before the next row is scanned.
                bestPlace.X = 20;
                bestPlace.Y -= stepH;
            }

            // Ten rows without a hit mark the tip as unplaceable.
            if (!foundBestPlace)
            {
                bestPlace.X = double.MaxValue;
                bestPlace.Y = double.MaxValue;
            }

            // This offset also runs on the sentinel, but subtracting 23 or adding 25 - 110 is far
            // below double precision at MaxValue, so the sentinel survives the check below. A
            // found point (60, 500) becomes (37, 525) in edit mode and (37, 415) in presentation
            // mode.
            bestPlace.X -= 23;
            bestPlace.Y += 25 + (1.1 * modeOffset);

            if (bestPlace.X != double.MaxValue && bestPlace.Y != double.MaxValue)
            {
                // The tip is added only when a grid cell passed CalculateValidPlace.
                HelpToolTip toolTip = new HelpToolTip
                                          {
                                              Name = "Tipp",
                                              Position = bestPlace,
                                              Message = ApplicationUIText.HelpTip,
                                              IsPositionAbsolute = true,
                                              AnchorPoint = new Point(0.1, -0.5)
                                          };
                ToolTips.Add(toolTip);
            }

            // Clearing first removes the tooltips of the previous Show, so repeated calls do not
            // stack them.
            MainCanvas.Children.Clear();
            foreach (var item in ToolTips)
            {
                MainCanvas.Children.Add(item);
            }
        }

        /// <summary>
        /// The order matters: SetPosition must build ToolTips before the size handler iterates
        /// them, and both run before the overlay becomes visible.
        /// </summary>
        public void Show()
        {
            this.SetPosition();
            // Null arguments make the handler push the stored parentSize to the new relative
            // tooltips.
            this.LayoutRootSizeChanged(null, null);
            this.Visibility = Visibility.Visible;
            // Visibility is set before the animation begins so the animation plays on a visible
            // element.
            ShovingAnimation.Begin();
        }

        public void Hide()
        {
            // Collapsing is deferred to the Completed handler so the hiding animation can play
            // while the overlay is still visible.
            this.HidingAnimation.Completed += HidingAnimationCompleted;
            this.HidingAnimation.Begin();
        }

        /// <summary>
        /// Collapsing at the end of the animation removes the overlay from layout so it no longer
        /// takes clicks.
        /// </summary>
        private void HidingAnimationCompleted(object sender, EventArgs e)
        {
            this.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
}
