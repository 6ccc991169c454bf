/*
 * Groups screen-related values: a screen name and ID, a command string, an integer order, a link
 * ID and the ID of a duplicated screen. Every member is a simple get/set property with no
 * validation or notification, so unset strings stay null and Order defaults to 0.
 */
namespace Common.Services
{
    public class ScreenMessage
    {
        private string screenName;
        private string command;
        private string screenId;
        private int order;
        private string linkId;
        private string duplicatedScreenId;
      
       
        public string ScreenName
        {
            get { return this.screenName; }
            set { this.screenName = value; }
        }
        public string Command
        {
            get { return this.command; }
            set { this.command = value; }
        }

        public string ScreenId
        {
            get { return this.screenId; }
            set { this.screenId = value; }
        }

        public int Order
        {
            get { return order; }
            set { order = value; }
        }

        public string LinkId
        {
            get { return linkId; }
            set { linkId = value; }
        }

        public string DuplicatedScreenId
        {
            get { return duplicatedScreenId; }
            set { duplicatedScreenId = value; }
        }
    }
}
