// Stand-in for the Silverlight SDK's ChildWindow: a modal window over the page; nothing is drawn, Show opens it,
// setting DialogResult or calling Close closes it and raises Closed.
using System;

namespace System.Windows.Controls
{
    public class ChildWindow : ContentControl
    {
        private bool? dialogResult;

        public object Title { get; set; }

        public bool IsOpen { get; private set; }

        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                if (IsOpen)
                    Close();
            }
        }

        public event EventHandler Closed;

        public void Show()
        {
            IsOpen = true;
        }

        public void Close()
        {
            if (!IsOpen)
                return;
            IsOpen = false;
            OnClosed(EventArgs.Empty);
        }

        protected virtual void OnClosed(EventArgs e)
        {
            EventHandler handler = Closed;
            if (handler != null)
                handler(this, e);
        }
    }
}
