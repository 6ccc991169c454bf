/*
 * A popup view for choosing a single image, built over either a ChildWindowImageValueEditor or a
 * SelectorChildWindow. The click handlers for images, upload, quota and removal pass their events
 * to SelectorChildWindow methods, so that object holds the selection and the image list. Show
 * publishes ShowPopupEvent through Messenger. Close calls Closing, publishes ClosePopupEvent, then
 * calls Closed, passing the stored result each time. The close button calls Close directly, so it
 * reports the last value given to DialogResult, which is false by default.
 */
using TeldeRex.ValueEditors;
using Common.Communication;
using Common.Communication.MessegeEvent;
using System.Windows.Controls;
using System.Windows;
using System;
using System.Windows.Input;

namespace TeldeRex.ValueEditorView
{
    public partial class ImageValueEditorView : UserControl
    {
        public ImageValueEditorView(ChildWindowImageValueEditor context)
        {
            InitializeComponent();
            DataContext = context;
        }
        public ImageValueEditorView(SelectorChildWindow context)
        {
            InitializeComponent();
            DataContext = context;
        }
        /// <summary>
        /// The delete canvas is fully opaque while hovered and goes back to 0.3 opacity on leave.
        /// </summary>
        private void PART_Delete_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ((Canvas)sender).Opacity = 1;
        }

        private void PART_Delete_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ((Canvas)sender).Opacity = 0.3;
        }

        /// <summary>
        /// An image click calls SelectImage on the data context; every handler here casts
        /// DataContext to SelectorChildWindow on each call.
        /// </summary>
        private void Image_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ((SelectorChildWindow)DataContext).SelectImage(sender, e);
        }

        private void IncreaseQuotaButton_Click(object sender, RoutedEventArgs e)
        {
            ((SelectorChildWindow)DataContext).IncreaseQuota(sender, e);
        }

        private void UploadButton_Click(object sender, RoutedEventArgs e)
        {
            ((SelectorChildWindow)DataContext).UploadImage(sender, e);
        }

        /// <summary>
        /// RemoveImage is called with the clicked canvas as sender, so the data context finds the
        /// image from that element.
        /// </summary>
        private void CanvasRemoveFromIso_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ((SelectorChildWindow)DataContext).RemoveImage(sender, e);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private bool _dialogResult;
        public Action<object, bool> Closed;
        public Action<object, bool> Closing;
        /// <summary>
        /// The setter stores the value and then closes, so setting the result is also how the popup
        /// is dismissed.
        /// </summary>
        public bool DialogResult
        {
            get { return _dialogResult; }
            set
            {
                _dialogResult = value;
                Close();
            }
        }
        public void Show()
        {
            Messenger.Current.GetEvent<ShowPopupEvent>().Publish(this);
        }
        private void CloseClickHandler()
        {
            if (Closing != null)
                Closing(this, _dialogResult);
        }
        /// <summary>
        /// Closing runs before ClosePopupEvent is published and Closed runs after it, both with the
        /// current result.
        /// </summary>
        public void Close()
        {
            CloseClickHandler();
            Messenger.Current.GetEvent<ClosePopupEvent>().Publish(this);
            if (Closed != null)
            {
                Closed(this, _dialogResult);
            }
        }
    }
}
