/*
 * Event data carrying one error message, given at construction and exposed read-only through
 * ErrorText.
 */
using System;

namespace StatService
{
    public class TrackerErrorEventArgs : EventArgs
    {
        private readonly string m_errorText;

        public TrackerErrorEventArgs(string errorText)
        {
            m_errorText = errorText;

        }

        public string ErrorText
        {
            get
            {
                return m_errorText;
            }
        }



    }

    
}
