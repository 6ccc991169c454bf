/*
 * Holds one ValidateUserStatus for each checked part of a registration: user name, password, email
 * and connection.
 */
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.ObjectModel.ProjectModels
{
    public class UserRegistrationModelValidateStatus : Model
    {
        private ValidateUserStatus _userNameStatus;
        /// <summary>
        /// Unlike UserRegistrationModel, these setters notify on every assignment, even an
        /// unchanged one, so setting a status again after a repeated check still raises a change.
        /// </summary>
        public ValidateUserStatus UserNameStatus { get { return _userNameStatus; } set { _userNameStatus = value; OnPropertyChanged("UserNameStatus"); } }
        private ValidateUserStatus _paswordStatus;
        public ValidateUserStatus PaswordStatus { get { return _paswordStatus; } set { _paswordStatus = value; OnPropertyChanged("PaswordStatus"); } }
        private ValidateUserStatus _emailStatus;
        public ValidateUserStatus EmailStatus { get { return _emailStatus; } set { _emailStatus = value; OnPropertyChanged("EmailStatus"); } }
        private ValidateUserStatus _connectionStatus;
        public ValidateUserStatus ConnectionStatus { get { return _connectionStatus; } set { _connectionStatus = value; OnPropertyChanged("ConnectionStatus"); } }
    }
}
