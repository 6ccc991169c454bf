/*
 * Holds an ID and a Name; each setter raises the inherited OnPropertyChanged on every assignment,
 * even when the new value equals the old one.
 */
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel.ProjectModels
{
    public class PropertyNameValueItemModel:Model
    {
        private string _id;
        private string _name;

        public string ID
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged("ID");
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
    }
}
