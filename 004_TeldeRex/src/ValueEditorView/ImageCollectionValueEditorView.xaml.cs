/*
 * A popup view for choosing several images, bound to a SelectorChildWindowImageCollection. Each
 * mouse or button handler hands the event to the data context: AddImageToSelected,
 * RemoveImageFromSelected, RemoveImage, UploadImage or IncreaseQuota, so the selection state lives
 * in that object and not in the view. Show and Close publish ShowPopupEvent and ClosePopupEvent
 * through Messenger. Close calls Closing before the popup is removed and Closed after it, both
 * with the stored result. There is no OK or Cancel handler here, so the result stays false unless
 * something sets DialogResult.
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
    public partial class ImageCollectionValueEditorView : UserControl
    {
        private bool _dialogResult;
        public Action<object, bool> Closed;
        public Action<object, bool> Closing;

        public ImageCollectionValueEditorView(SelectorChildWindowImageCollection datacontext)
        {
            InitializeComponent();
            DataContext = datacontext;
        }

        /// <summary>
        /// Delete canvases are shown at opacity 1 while the pointer is over them and drop back to
        /// 0.3 when it leaves.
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
        /// Each handler casts DataContext on every call, so the view works only while its data
        /// context is still a SelectorChildWindowImageCollection.
        /// </summary>
        private void Image_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ((SelectorChildWindowImageCollection)DataContext).AddImageToSelected(sender, e);
        }

        private void IncreaseQuotaButton_Click(object sender, RoutedEventArgs e)
        {
            ((SelectorChildWindowImageCollection)DataContext).IncreaseQuota(sender, e);
        }

        private void UploadButton_Click(object sender, RoutedEventArgs e)
        {
            ((SelectorChildWindowImageCollection)DataContext).UploadImage(sender, e);
        }



        private void Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ((SelectorChildWindowImageCollection)DataContext).RemoveImageFromSelected(sender, e);
        }

        /// <summary>
        /// This handler calls RemoveImage, while Canvas_MouseLeftButtonDown calls
        /// RemoveImageFromSelected.
        /// </summary>
        private void CanvasRemoveFromIso_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ((SelectorChildWindowImageCollection)DataContext).RemoveImage(sender, e);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Assigning a value stores it and closes the popup at once.
        /// </summary>
        public bool DialogResult
        {
            get { return _dialogResult; }
            set {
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
        /// The order is Closing, then the ClosePopupEvent publish, then Closed; a null callback is
        /// skipped.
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
