/*
 * A popup view that edits a MetroListBoxImageCollection, which is a set of chosen images. Image
 * clicks add to the selection, one canvas removes from the selection, and another removes the
 * image itself. Upload and quota buttons forward to the data context. All state lives in the data
 * context, which each handler casts on every call. Show and Close publish ShowPopupEvent and
 * ClosePopupEvent through Messenger. Close calls Closing before the publish and Closed after it,
 * both with the stored result, and that result stays false unless DialogResult is set.
 */
using TeldeRex.ValueEditors;
using Common.Communication;
using Common.Communication.MessegeEvent;
using System.Windows.Controls;
using System.Windows;
using System;

namespace TeldeRex.ValueEditorView
{
    public partial class MetroListBoxValueEditorView : UserControl
    {
        private bool _dialogResult;
        public Action<object, bool> Closed;
        public Action<object, bool> Closing;

        public MetroListBoxValueEditorView(MetroListBoxImageCollection datacontext)
        {
            InitializeComponent();
            DataContext = datacontext;
        }

        /// <summary>
        /// Delete canvases show at opacity 1 under the pointer and at 0.3 otherwise.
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
        /// A left click on an image asks the collection to add it to the selected images.
        /// </summary>
        private void Image_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ((MetroListBoxImageCollection)DataContext).AddImageToSelected(sender, e);
        }

        private void IncreaseQuotaButton_Click(object sender, RoutedEventArgs e)
        {
            ((MetroListBoxImageCollection)DataContext).IncreaseQuota(sender, e);
        }

        private void UploadButton_Click(object sender, RoutedEventArgs e)
        {
            ((MetroListBoxImageCollection)DataContext).UploadImage(sender, e);
        }



        /// <summary>
        /// This click removes the image only from the selection, while
        /// CanvasRemoveFromIso_MouseLeftButtonDown calls RemoveImage.
        /// </summary>
        private void Canvas_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ((MetroListBoxImageCollection)DataContext).RemoveImageFromSelected(sender, e);
        }

        private void CanvasRemoveFromIso_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ((MetroListBoxImageCollection)DataContext).RemoveImage(sender, e);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Any assignment stores the value and closes the popup right away.
        /// </summary>
        public bool DialogResult
        {
            get { return _dialogResult; }
            set { _dialogResult = value;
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
        /// The calls run in order: Closing, then the ClosePopupEvent publish, then Closed; a null
        /// callback is skipped.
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
