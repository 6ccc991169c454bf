/*
 * Builds IMessageAggregator dialog descriptions. The ButtonPattern overload maps each named
 * pattern to a fixed pair of left and right captions. None, and any value not listed, fall back to
 * the two-argument overload and leave both captions null. The body overload reuses the pattern
 * overload and then sets Body. The last overload takes the captions directly, with empty-string
 * defaults.
 */
using System.Windows.Controls;

namespace Common.MessageAggregator
{
    public static class MessageFactory
    {
        /// <summary>
        /// Create a message without buttons
        /// </summary>
        public static IMessageAggregator Create(string message, string title)
        {
            // Captions and Body stay null here. A two-argument call binds to this overload rather
            // than the one with optional parameters, because C# prefers the candidate that needs
            // no default arguments.
            return new MessageAggregator()
            {
                Title = title,
                Message = message
            };
        }

        /// <summary>
        /// Create a message with the buttons pattern
        /// </summary>
        public static IMessageAggregator Create(string message, string title, ButtonPattern pattern)
        {
            switch (pattern)
            {
                case ButtonPattern.None:
                    return MessageFactory.Create(message, title);

                case ButtonPattern.YesNo:
                    return new MessageAggregator()
                    {
                        Title = title,
                        Message = message,
                        LeftButtonCaption = "Yes",
                        RightButtonCaption = "No"
                    };

                case ButtonPattern.OkCancel:
                    return new MessageAggregator()
                    {
                        Title = title,
                        Message = message,
                        LeftButtonCaption = "Ok",
                        RightButtonCaption = "Cancel"
                    };

                case ButtonPattern.ContinueCancel:
                    return new MessageAggregator()
                    {
                        Title = title,
                        Message = message,
                        LeftButtonCaption = "Continue",
                        RightButtonCaption = "Cancel"
                    };
                case ButtonPattern.UpgradeCancel:
                    return new MessageAggregator()
                    {
                        Title = title,
                        Message = message,
                        LeftButtonCaption = "Upgrade and Continue",
                        RightButtonCaption = "Cancel"
                    };
                    // Here OK is the right caption, unlike OkCancel where "Ok" is on the left; the
                    // casing also differs.
                    case ButtonPattern.ResendOk:
                    return new MessageAggregator()
                    {
                        Title = title,
                        Message = message,
                        LeftButtonCaption = "Resend",
                        RightButtonCaption = "OK"
                    };

                // An undeclared value, for example an integer cast to ButtonPattern, gets no
                // captions, the same as None.
                default:
                    return MessageFactory.Create(message, title);
            }
        }

        /// <summary>
        /// Create a message with the buttons pattern and a body text
        /// </summary>
        public static IMessageAggregator Create(string message, string title, ButtonPattern pattern, string body)
        {
            // The cast holds because every path of the pattern overload returns a
            // MessageAggregator.
            var result = (MessageAggregator)MessageFactory.Create(message, title, pattern);
            result.Body = body;
            return result;
        }

        /// <summary>
        /// Omitted arguments become empty strings, not null. For example, Create("Saved", "Info",
        /// "Ok") gives LeftButtonCaption "Ok", RightButtonCaption "" and Body "", because a string
        /// third argument cannot bind to ButtonPattern.
        /// </summary>
        public static IMessageAggregator Create(string message, string title,string leftButtonCaption="",string rightButtonCaption="",string body="")
        {
            return new MessageAggregator()
            {
                Title = title,
                Message = message,
                LeftButtonCaption = leftButtonCaption,
                RightButtonCaption = rightButtonCaption,
                Body = body
            };
        }

    }
}
