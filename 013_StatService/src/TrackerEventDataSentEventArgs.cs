/*
 * Event arguments that pair an XML string with error text; the base constructor takes the error
 * text.
 */
namespace StatService
{
    public sealed class TrackerEventDataSentEventArgs : TrackerErrorEventArgs
    {
        private readonly string m_eventDataXml;

        public TrackerEventDataSentEventArgs(string eventDataXml, string errorText)
            : base(errorText)
        {
            // Stored unchecked, so a null argument passes through.
            m_eventDataXml = eventDataXml;
        }

        public string EventDataXml
        {
            get { return m_eventDataXml; }
        }
    }
}
