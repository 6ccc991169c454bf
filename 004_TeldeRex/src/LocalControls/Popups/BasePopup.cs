/*
 * Base for popups shown through the messenger. Show runs ShowAnimation and then publishes
 * ShowPopupEvent. Closing raises Closing, runs CloseAnimation, publishes ClosePopupEvent and then
 * raises Closed. Setting DialogResult is the usual way to close, since the setter stores the value
 * and calls Close.
 */
using Common;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.ICustomControls.ICustomPopup;
using System;
using System.Windows.Controls;

namespace TeldeRex.LocalControls.Popups
{
    public class BasePopup : UserControl, ICustomPopupBase
    {
        private DialogResult _dialogResult;

        public event EventHandler Closing;

        public event EventHandler Closed;

        protected virtual void OnClosing()
        {      
            if (Closing != null)
            {
                Closing(this, EventArgs.Empty);
            }
        }

        protected virtual void OnClosed()
        {            
            if (Closed != null)
            {
                Closed(this, EventArgs.Empty);
            }
        }

        public virtual void Show()
        {
            ShowAnimation();

            Messenger.Current.GetEvent<ShowPopupEvent>().Publish(this);
        }

        public virtual void Close()
        {
            ClosingWindow();

            CloseAnimation();

            ClosedWindow();
        }

        public virtual DialogResult DialogResult
        {
            get { return _dialogResult; }
            set
            {
                // The value is stored before Close so that Closing and Closed handlers can read
                // the final result.
                _dialogResult = value;
                Close();
            }
        }
        
        protected virtual void ClosingWindow()
        {
            OnClosing();
        }

        protected virtual void ClosedWindow()
        {
            // Closed is raised only after ClosePopupEvent has been published, so its handlers run
            // after the close has been announced.
            Messenger.Current.GetEvent<ClosePopupEvent>().Publish(this);

            OnClosed();
        }

        protected virtual void ShowAnimation() { }

        protected virtual void CloseAnimation() { }
    }
}
