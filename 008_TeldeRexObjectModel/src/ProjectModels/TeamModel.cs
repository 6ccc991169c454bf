/*
 * A team membership record that links team, project and role ids with a role name and uses Model's
 * change notification. Each setter stores its value and raises a change event even when the value
 * is unchanged. The constructor writes the fields directly, so creating an instance raises no
 * events. Listeners therefore see events only from assignments made after construction.
 */
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel.ProjectModels
{
    public class TeamModel : Base.Model
    {
        private int _TeamID;
        private int _ProjectID;
        private int _RoleID;
        private string _Role;

        public int TeamID
        {
            get { return _TeamID; }
            set
            {
                _TeamID = value;
                base.OnPropertyChanged("TeamID");
            }
        }

        public int ProjectID
        {
            get { return _ProjectID; }
            set
            {
                _ProjectID = value;
                base.OnPropertyChanged("ProjectID");
            }
        }

        public int RoleID
        {
            get { return _RoleID; }
            set
            {
                _RoleID = value;
                base.OnPropertyChanged("RoleID");
            }
        }

        public string Role
        {
            get { return _Role; }
            set
            {
                _Role = value;
                base.OnPropertyChanged("Role");
            }
        }

        public TeamModel(int teamID, int projectID, int roleID, string role)
        {
            this._TeamID = teamID;
            this._ProjectID = projectID;
            this._RoleID = roleID;
            this._Role = role;
        }
    }
}
