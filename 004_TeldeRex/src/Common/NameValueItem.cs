/*
 * Bindable pair of an ID string and a display name; each setter stores the value and then raises
 * change notification through the Model base.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.Common
{
    public class NameValueItem : Model
    {
        #region Fields

        private string _id;
        private string _name;

        #endregion

        #region Public properties

        public string ID
        {
            get { return _id; }
            set
            {
                _id = value;
                // Notification fires on every set, even when the new value equals the old one.
                this.OnPropertyChanged("ID");
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                this.OnPropertyChanged("Name");
            }
        }

        #endregion
    }
}
