/*
 * A standalone popup offering New, Merge or Cancel. It shows and hides itself by publishing
 * ShowPopupEvent and ClosePopupEvent rather than through BasePopup, and reports the choice as a
 * string through the Closing and Closed callbacks.
 */
using Common;
using Common.Communication;
using Common.Communication.MessegeEvent;
using System;
using System.Windows.Controls;

namespace TeldeRex.Dialogs
{
    public partial class ConnectionRepairDialog : UserControl
    {
        private const string ClickedNew = "New";
        private const string ClickedMerge = "Merge";
        private const string ClickedCancel = "Cancel";
        /// <summary>
        /// Holds one of the three Clicked constants once a button is pressed, and stays empty if
        /// Close is called directly.
        /// </summary>
        public string DRezult;
        public Action<object, string> Closed;
        public Action<object, string> Closing;

        public ConnectionRepairDialog()
        {
            InitializeComponent();
            DRezult = string.Empty;
        }

        private void NewProjectClick(object sender, System.Windows.RoutedEventArgs e)
        {
            DRezult = ClickedNew;
            Close();      
        }

        private void MergeClick(object sender, System.Windows.RoutedEventArgs e)
        {
            DRezult = ClickedMerge;
            Close();
        }

        private void CancelClick(object sender, System.Windows.RoutedEventArgs e)
        {
            DRezult = ClickedCancel;
            Close();
        }

        public void Show()
        {
            Messenger.Current.GetEvent<ShowPopupEvent>().Publish(this);
        }

        private void OnClosing()
        {
            if (Closing != null)
            {
                Closing(this, DRezult);
            }
        }

        /// <summary>
        /// Closing runs before ClosePopupEvent is published and Closed runs after it. Both receive
        /// DRezult, which is empty if no button has set it.
        /// </summary>
        public void Close()
        {
            OnClosing();

            Messenger.Current.GetEvent<ClosePopupEvent>().Publish(this);
    
            if (Closed != null)
            {
                Closed(this, DRezult);
            }
        }       
    }
}
