/*
 * Code-behind for the editor's list of screens. It handles selecting, renaming, drag marking and
 * hover highlighting of items, scrolls to the bottom after a screen is added, and shares the
 * selected screen as a template. The mouse handlers share three fields. A press records the item
 * Grid. A move over that same Grid while the button is down marks a drag. A release selects the
 * screen unless a drag happened, then clears every flag. Sharing goes from the gallery button
 * through access checks to the export window, whose Completed event runs AddNewTemplateAsync; that
 * method serializes the screen, renders a preview with CreateImage and uploads both.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;
using Common;
using Common.Assets.Resources;
using Common.IServices;
using Common.StaticInformation;
using Common.Enums;
using TeldeRex.LocalControls;
using TeldeRex.Dialogs;
using TeldeRex.RIA.Services.Web;
using TeldeRex.ViewModel.EditorViewModel;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using TeldeRex.Encoder;
using System.Windows.Media.Imaging;


namespace TeldeRex.View.EditorView
{
    public partial class ScreenListView : UserControl
    {
        #region Members

        /// <summary>
        /// capture turns true when a press on an item is followed by a move over the same item. It
        /// is exposed as IsDraged and stops the release from selecting. isMouseDown lasts from
        /// press to release.
        /// </summary>
        private bool capture, isMouseDown;

        /// <summary>
        /// Holds the item Grid that got the last left press. A move counts as a drag only over this
        /// same object.
        /// </summary>
        private object capturedObj;

        /// <summary>
        /// A one-shot timer that a press starts and that stops itself after 200 ms, so IsEnabled
        /// tells whether the next press came within that window.
        /// </summary>
        private DispatcherTimer _dispatcherTimer;

        #endregion Members

        #region Constructors

        public ScreenListView()
        {
            InitializeComponent();

            InitTimer();

            this.ScreensList.LayoutUpdated += ScreensList_LayoutUpdated;
        }

        #endregion Constructors

        #region Public properties

        /// <summary>
        /// Reads and writes the same capture flag that the mouse handlers use.
        /// </summary>
        public bool IsDraged
        {
            get { return capture; }
            set { capture = value; }
        }

        #endregion Public properties

        #region Private properties

        /// <summary>
        /// These service properties resolve through the service locator on every access; nothing is
        /// cached in fields.
        /// </summary>
        private ILoadProjectService LoadProjectService
        {
            get { return ServiceLocator.Current.GetInstance<ILoadProjectService>(); }
        }

        private IPopupService PopupService
        {
            get { return ServiceLocator.Current.GetInstance<IPopupService>(); }
        }

        private ITemplateService TemplateService
        {
            get { return ServiceLocator.Current.GetInstance<ITemplateService>(); }
        }

        private ILoadersService LoadersService
        {
            get { return ServiceLocator.Current.GetInstance<ILoadersService>(); }
        }

        /// <summary>
        /// Only configures the timer; TextBlock_MouseLeftButtonDown is what starts it.
        /// </summary>
        private void InitTimer()
        {
            _dispatcherTimer = new DispatcherTimer();
            _dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 200);
            _dispatcherTimer.Tick += _dispatcherTimer_Tick;
        }

        void _dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer closes the double-press window, and the next press opens a new
            // one.
            _dispatcherTimer.Stop();
        }

        #endregion Private properties

        #region Events

        private void TextBlockMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (DataContext == null)
            {
                return;
            }

            ProjectViewModel.Instance.Model.ShowTemplatePage();
        }

        /// <summary>
        /// sender is the item Grid: child 4 is a TextBlock whose DataContext is the
        /// ScreenViewModel, and child 5 is the rename TextBox. Reordering these children in the
        /// XAML breaks the casts here and in the other handlers.
        /// </summary>
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Drag state is recorded before the DataContext check, so drag tracking still works
            // when the view has no data context.
            e.Handled = true;
            isMouseDown = true;
            capturedObj = sender;

            if (DataContext == null)
            {
                return;
            }
            // A second press while the timer still runs counts as a double press and opens the
            // rename editor, except in presentation mode. Example: a press at 0 ms starts the
            // timer, and a press at 150 ms finds it enabled and opens the editor. A press at 250
            // ms would instead start a new window.
            if (_dispatcherTimer.IsEnabled && ProjectViewModel.Instance.ViewMode.ModeType != ModeType.Presentation)
            {
                _dispatcherTimer.Stop();
                ((ScreenViewModel)((TextBlock)((Grid)sender).Children[4]).DataContext).EditNodeVisible = Visibility.Visible;
                ((TextBox)((Grid)sender).Children[5]).Focus();
                ((TextBox)((Grid)sender).Children[5]).SelectAll();
            }
            else
            {
                // A first press, or a double press in presentation mode, only starts the 200 ms
                // window.
                _dispatcherTimer.Start();
            }
        }

        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A plain click selects the screen; after a drag the selection stays as it was.
            if (!capture)
            {
                ProjectViewModel.Instance.Model.SelectedItem = (ScreenViewModel)((TextBlock)((Grid)sender).Children[4]).DataContext;
            }
            // Clears the drag mark on every item, not only the pressed one, then resets all three
            // fields so the next press starts fresh.
            foreach (var item in ProjectViewModel.Instance.Model.Items)
            {
                item.IsDraged = false;
            }
            capturedObj = null;
            capture = false;
            isMouseDown = false;
            // Leaves the release unhandled so it keeps routing.
            e.Handled = false;
        }

        private void ItemName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Escape both commit the typed text; Escape does not bring back the old
            // name.
            if (e.Key == Key.Enter || e.Key == Key.Escape)
            {
                ItemName_OnChange(sender);
            }
        }

        private void Item_LostFocus(object sender, RoutedEventArgs e)
        {
            ItemName_OnChange(sender);
        }

        private void ItemName_MouseMove(object sender, MouseEventArgs e)
        {
            // Movement counts only over the Grid that received the press while the button is held;
            // passing over another item changes nothing.
            if (isMouseDown && sender.Equals(capturedObj))
            {
                capture = true;
                ((ScreenViewModel)((TextBlock)((Grid)sender).Children[4]).DataContext).IsDraged = true;
            }
        }

        private void ScrollViewer_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the list clears the drag marks but keeps capture and isMouseDown, so a later
            // release still sees them.
            foreach (var item in ProjectViewModel.Instance.Model.Items)
            {
                item.IsDraged = false;
            }
        }

        /// <summary>
        /// Child 0 of the item Grid is a Rectangle used as the hover highlight, filled
        /// semi-transparent grey here and cleared on leave.
        /// </summary>
        private void Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            ((Rectangle)((Grid)sender).Children[0]).Fill = new SolidColorBrush(Color.FromArgb(160, 128, 128, 128));
        }

        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            ((Rectangle)((Grid)sender).Children[0]).Fill = new SolidColorBrush(Colors.Transparent);
        }

        #endregion Events

        #region Private methods

        /// <summary>
        /// The commit path shared by Enter or Escape, lost focus and mouse leave, so it can run
        /// several times for one edit. It hides the editor on the TextBox's own view model but
        /// sends the text to the project's selected item.
        /// </summary>
        private void ItemName_OnChange(object sender)
        {
            if (DataContext == null)
            {
                return;
            }
            ((ScreenViewModel)((TextBox)sender).DataContext).EditNodeVisible = Visibility.Collapsed;
            ProjectViewModel.Instance.Model.SelectedItem.SendName(((TextBox)sender).Text);
        }

        private void TextBox_MouseLeave(object sender, MouseEventArgs e)
        {
            ItemName_OnChange(sender);
        }

        /// <summary>
        /// LayoutUpdated fires after every layout pass. Scrolling here rather than when the flag is
        /// set lets the list lay out the new item first; the flag is then cleared so later passes
        /// do not scroll.
        /// </summary>
        void ScreensList_LayoutUpdated(object sender, EventArgs e)
        {
            if (scrollDown)
            {
                ScrollViewerExtensions.ScrollToBottom(ScreensList);
                scrollDown = false;
            }
        }

        #endregion Private methods

        bool scrollDown = false;

        /// <summary>
        /// Only sets the flag; the scroll happens on the next layout pass.
        /// </summary>
        void AddNewScreenCompleteDelegate(object sender, EventArgs e)
        {
            scrollDown = true;
        }

        /// <summary>
        /// Runs when the export window completes. The loader is closed on both the success path and
        /// the exception path, and the exception path shows the failure notice.
        /// </summary>
        private async void AddNewTemplateAsync(object sender, string templateName, int category, string screen, bool isPrivate)
        {
            // The loader opens before the try block so that both the success path and the catch
            // path can close it.
            LoadersService.ShowTeldeRexLoader(false);
            try
            {
                // Created uses local time, and a new template starts with Used at zero and the
                // current user as owner.
                Template newTemplate = new Template()
                {
                    Name = templateName,
                    IsPrivate = isPrivate,
                    Created = DateTime.Now,
                    Used = 0,
                    Category = category,
                    OwnerId = UserInformation.CurrentUserModel.UserId
                };

                // The project is refreshed before the selected screen is serialized, so
                // TemplateData reflects its current state.
                ProjectViewModel.Instance.RefreshProject();

                newTemplate.TemplateData = ProjectViewModel.Instance.Model.SelectedItem.Screen.ToBytes();
                // The preview renders the visual root of the main screen's selected screen, while
                // TemplateData comes from the list's selected item.
                Grid uiElement = ProjectViewModel.Instance.Model.MainScreen.SelectedScreen.ScreenHolder.Root;
                newTemplate.ScreenPreview = CreateImage(ProjectViewModel.Instance.Model.SelectedItem,uiElement);


                // The upload counts as done only when both Successful and Result are true; if
                // either is false the failure notice is shown.
                var templateAddedResult =
                    await
                    TemplateService.AddNewTemplate(newTemplate);




                //CLOSE LOADER
                LoadersService.CloseTeldeRexLoader(false);

                //SHOW NOTIFICATION ABOUT THE UPLOAD RESULT
                if (templateAddedResult.Successful && templateAddedResult.Result)
                {
                    // The completion text differs for private and public templates.
                    string message = isPrivate
                                         ? DialogMessageResources.SharePrivateTemplateCompleteMessage
                                         : DialogMessageResources.SharePublicTemplateCompleteMessage;
                    await PopupService.ShowNotificationWindow(message, DialogMessageResources.NotificationChildWindowTitle);
                }
                else
                {
                    await PopupService.ShowNotificationWindow(DialogMessageResources.ShareTemplateFailedMessage, DialogMessageResources.NotificationChildWindowTitle);
                }


            }
            catch (Exception ex)
            {
                // Logs the same event name twice, once with the exception type and once with the
                // prefixed message.
                SoftwareStatisticsService.AddEvent("AddNewTemplate: Function - Button_Click Exception",
                    ex.GetType().ToString(), ex.Message);

                SoftwareStatisticsService.AddEvent("AddNewTemplate: Function - Button_Click Exception",
                    "Exception Message - " + ex.Message, ex.Message);

                LoadersService.CloseTeldeRexLoader(false);

                // Shown without awaiting, so the handler returns while the notice is still open.
                PopupService.ShowNotificationWindow(DialogMessageResources.ShareTemplateFailedMessage, DialogMessageResources.NotificationChildWindowTitle);
            }
        }

        private void GalleryTemplateButtonMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Unauthorized users get no feedback. A private project can be shared only by a user
            // in the Owner role; anyone else gets a notice.
            if (!UserInformation.CurrentUserModel.IsAuthorized)
            {
                return;
            }

            if (LoadProjectService.LoadedProjectInformation.IsPrivate && LoadProjectService.LoadedProjectInformation.CurrentUserRoleId != (int)UserRole.Owner)
            {
                PopupService.ShowNotificationWindow(DialogMessageResources.NotificationChildWindowPrivateProjectShare, DialogMessageResources.NotificationChildWindowTitle);
                return;
            }

            ShowGalleryTemplateWindow();
        }

        private void ShowGalleryTemplateWindow()
        {
            try
            {
                // Each call creates a new window and subscribes AddNewTemplateAsync to its
                // Completed event. Exceptions here are only logged.
                ExportTemplateWindow popup = new ExportTemplateWindow();
                popup.DataContext = ProjectViewModel.Instance;
                popup.Completed += AddNewTemplateAsync;
                popup.Show();
            }
            catch (Exception ex)
            {
                SoftwareStatisticsService.AddEvent("Add new template Exception",
                    ex.GetType().ToString(), ex.Message);

                SoftwareStatisticsService.AddEvent("Add new template",
                    "Exception Message - " + ex.Message, ex.Message);

            }
        }

        /// <summary>
        /// Builds a JPEG preview. It takes the bounding box of the positioned controls at zoom 1,
        /// pads it by 40, clamps it to the panel, then widens any side under 800x600 to a window
        /// centred on the box, and restores the zoom after encoding.
        /// </summary>
        private static byte[] CreateImage(ScreenViewModel screen, UIElement rootPanel)
        {
            const int imageStandardWidth = 800;
            const int imageStandardHeight = 600;
            const int indentX = 40;
            const int indentY = 40;

            try
            {
                // The minimum starts at MaxValue so the first control replaces it, and the maximum
                // starts at (0,0).
                Point minPoint = new Point(double.MaxValue, double.MaxValue);
                Point maxPooint = new Point();

                Screen screenInformation = screen.Screen;

                double zoom = screenInformation.ZoomValue;

                // Rendering happens at zoom 1 after a layout pass; the saved zoom is put back at
                // the end.
                screen.Zoom = 1;
                rootPanel.UpdateLayout();

                foreach (BaseElement control in screenInformation.Controls)
                {
                    // Controls without a Position are skipped, and each control's extent is its
                    // position plus its ElementSize.
                    if (control.Position == null)
                    {
                        continue;
                    }

                    if (minPoint.X > control.Position.X)
                    {
                        minPoint.X = control.Position.X;
                    }

                    if (minPoint.Y > control.Position.Y)
                    {
                        minPoint.Y = control.Position.Y;
                    }

                    double xMax = control.Position.X + control.ElementSize.Width;
                    double yMax = control.Position.Y + control.ElementSize.Height;

                    if (maxPooint.X < xMax)
                    {
                        maxPooint.X = xMax;
                    }
                    if (maxPooint.Y < yMax)
                    {
                        maxPooint.Y = yMax;
                    }
                }

                // Example: controls spanning (100,50) to (300,200) give a padded box of (60,10) to
                // (340,240).
                minPoint.X -= indentX;
                minPoint.Y -= indentY;

                maxPooint.X += indentX;
                maxPooint.Y += indentY;

                bool XToRight = false;
                bool YToBottom = false;
                // When padding passes the top or left edge, the box is shifted onto the panel by
                // pushing the far edge out by the same amount. Example: a min Y of -20 and a max Y
                // of 240 become 0 and 260. The flag keeps the later clamp from shifting the box
                // back.
                if (minPoint.Y < 0)
                {
                    maxPooint.Y += (-minPoint.Y);
                    minPoint.Y = 0;
                    YToBottom = true;
                }
                if (minPoint.X < 0)
                {
                    maxPooint.X += (-minPoint.X);
                    minPoint.X = 0;
                    XToRight = true;
                }
                // A box past the panel's right edge is clamped to it. If the box was not already
                // shifted, its left edge moves left by the overflow to keep its width. The bottom
                // edge also clamps when it exactly equals the panel height.
                if (maxPooint.X > rootPanel.DesiredSize.Width)
                {
                    if (!XToRight)
                    {
                        minPoint.X = minPoint.X - (maxPooint.X - rootPanel.DesiredSize.Width);
                    }
                    maxPooint.X = rootPanel.DesiredSize.Width;
                }
                if (maxPooint.Y >= rootPanel.DesiredSize.Height)
                {
                    if (!YToBottom)
                    {
                        minPoint.Y = minPoint.Y - (maxPooint.Y - rootPanel.DesiredSize.Height);
                    }
                    maxPooint.Y = rootPanel.DesiredSize.Height;
                }

                Rect rect = new Rect(minPoint, maxPooint);

                // With no positioned control the box is unbounded; Silverlight converted such a
                // size to int.MinValue, which takes the 800x600 window below.
                int imageWidth = rect.Width < int.MaxValue ? (int)rect.Width : int.MinValue;
                int imageHeight = rect.Height < int.MaxValue ? (int)rect.Height : int.MinValue;

                // For a narrow box, the window is centred on it. Example: x from 60 to 340 gives a
                // centre of 200 and a left edge of 200-400=-200, which becomes 0. If the window
                // would then run past the panel's right edge, it is moved back inside.
                if (imageWidth <= imageStandardWidth)
                {
                    imageWidth = Math.Min(imageStandardWidth, (int)rootPanel.DesiredSize.Width);
                    int xAverage = (int)minPoint.X + (int)((maxPooint.X - minPoint.X) / 2);
                    int xTakeLeft = xAverage - imageStandardWidth / 2;
                    if (xTakeLeft <= 0)
                    {
                        xTakeLeft = 0;
                    }
                    if (xTakeLeft + imageWidth > rootPanel.DesiredSize.Width)
                    {
                        xTakeLeft = (int)(rootPanel.DesiredSize.Width - imageWidth);
                    }
                    rect = new Rect(xTakeLeft, rect.Y, 800, rect.Height);
                }

                // The same centring applies vertically. Example: y from 10 to 240 gives a centre
                // of 125 and a top of -175, which becomes 0.
                if (imageHeight <= imageStandardHeight)
                {
                    imageHeight = Math.Min(imageStandardHeight, (int)rootPanel.DesiredSize.Height);
                    int yAverage = (int)minPoint.Y + (int)((maxPooint.Y - minPoint.Y) / 2);
                    int yTakeTop = yAverage - imageStandardHeight / 2;
                    if (yTakeTop <= 0)
                    {
                        yTakeTop = 0;
                    }
                    if (yTakeTop + imageHeight > rootPanel.DesiredSize.Height)
                    {
                        yTakeTop = (int)(rootPanel.DesiredSize.Height - imageHeight);
                    }
                    rect = new Rect(rect.X, yTakeTop, rect.Width, 600);
                }

                // Translating by the negative window origin moves the chosen region to the
                // bitmap's origin, so a bitmap of imageWidth by imageHeight captures just that
                // region.
                TranslateTransform transform = new TranslateTransform();
                transform.X = -rect.Left;
                transform.Y = -rect.Top;

                WriteableBitmap bitmap = new WriteableBitmap(imageWidth, imageHeight);
                bitmap.Render(rootPanel, transform);
                bitmap.Invalidate();
                byte[] previewData = JpegEncoding.Encode(bitmap);

                // Restores the saved zoom and lays out again before returning the encoded bytes.
                screen.Zoom = zoom;
                rootPanel.UpdateLayout();
                return previewData;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
