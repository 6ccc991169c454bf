using System;

namespace TeldeRex.ValueEditors
{
    /// <summary>
    /// Event data that carries an exception to handlers; the exception may be null.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        private Exception _eventException;

        public ExceptionEventArgs(Exception eventException)
        {
            EventException = eventException;
        }

        public Exception EventException
        {
            get { return _eventException; }
            set { _eventException = value; }
        }
    }
}
