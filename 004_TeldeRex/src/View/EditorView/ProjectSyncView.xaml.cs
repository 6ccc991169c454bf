/*
 * A popup view that opens and closes by publishing messenger events rather than owning a window.
 * Setting DialogResult or calling Close raises Closing, publishes the close event, then raises
 * Closed, passing the stored result to both callbacks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Common.Communication;
using Common.Communication.MessegeEvent;

namespace TeldeRex.View.EditorView
{
    public partial class ProjectSyncView : UserControl
    {
        public Action<object, bool> Closed;
        public Action<object, bool> Closing;

        public ProjectSyncView()
        {
            InitializeComponent();
        }

        #region Events

        void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // The setter also closes the popup, so Cancel closes with a false result.
            DialogResult = false;
        }

        #endregion

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Closes without touching dialogResult, so the callbacks see whatever was last set,
            // false by default.
            Close();
        }

        #region IChildWindow Members

        private bool dialogResult;

        public bool DialogResult
        {
            get { return dialogResult; }
            set { dialogResult = value; Close(); }
        }

        public void Show() 
        {
            Messenger.Current.GetEvent<ShowPopupEvent>().Publish(this);
        }

        private void OnClosing() 
        {
            if (Closing != null)
                Closing(this, dialogResult);
        }

        public void Close()
        {
            OnClosing();
            Messenger.Current.GetEvent<ClosePopupEvent>().Publish(this);

            if (Closed != null) 
                Closed(this, dialogResult);
        }
        #endregion
    }
}
