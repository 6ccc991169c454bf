/*
 * Plain data holder with a command type name, a command body as raw bytes, screen and control IDs,
 * a type string, a control name and the sender's GUID. It has no behaviour and raises no change
 * notification. CollaborationCommandMessageEventArgs carries it to event handlers.
 */
using System;

namespace Common.Services
{
    public class CommandMessage
    {
        private string commandType;
        private byte[] command;
        private string screenId;
        private string controlId;
        private string type;
        private string controlName;
        private Guid senderId;
        public string CommandType
        {
            get { return commandType; }
            set { commandType = value; }
        }
        /// <summary>
        /// The array is stored and returned as the same reference, so changing its bytes after
        /// assignment also changes this message.
        /// </summary>
        public byte[] Command
        {
            get { return command; }
            set { command = value; }
        }
        public string ScreenId
        {
            get { return screenId; }
            set { screenId = value; }
        }
        public string ControlId
        {
            get { return controlId; }
            set { controlId = value; }
        }
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        public string ControlName
        {
            get { return controlName; }
            set { controlName = value; }
        }
        public Guid SenderId
        {
            get { return senderId; }
            set { senderId = value; }
        }
    }
}
