/*
 * Holds a dialog's message, title, body and two button captions as plain settable strings, without
 * change notification.
 */
using System.Windows.Controls;
using System.Windows;

namespace Common.MessageAggregator
{
    public class MessageAggregator : IMessageAggregator
    {
        public string Message { get; set; }
        public string Title { get; set; }
        public string LeftButtonCaption { get; set; }
        public string RightButtonCaption { get; set; }
        public string Body { get; set; }
    }
}
