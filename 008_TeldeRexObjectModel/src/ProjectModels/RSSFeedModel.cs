/*
 * A plain holder for one feed entry's title, navigation URL and description, with no change
 * notification, validation or serialization attributes.
 */
namespace TeldeRex.ObjectModel.ProjectModels
{
    public class RSSFeedModel
    {
        private string _Title;
        private string _NavUrl;
        private string _Description;

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        public string NavUrl
        {
            get { return _NavUrl; }
            set { _NavUrl = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
    }
}
