using System;
using Common.baseModel;
using Common.Constants;

namespace Common
{
    /// <summary>
    /// Holds information about current user instance
    /// </summary>
    public class UserModel : BaseModel
    {
        /// <summary>
        /// User id
        /// </summary>
        private Guid userID;

        /// <summary>
        /// User account name
        /// </summary>
        private string userName;

        /// <summary>
        /// User friendly name
        /// </summary>
        private string friendlyName;

        /// <summary>
        /// User email address
        /// </summary>
        private string userEmailAddress;

        /// <summary>
        /// User role id
        /// </summary>
        private int userRoleID;

        /// <summary>
        /// Gets or sets UserID
        /// </summary>
        public Guid UserID
        {
            get { return userID; }

            // Unlike TemplateStore, these setters always raise a notification, even when the value
            // does not change.
            set { userID = value; 
                OnPropertyChanged("UserID");
            }
        }

        /// <summary>
        /// Gets or sets UserName
        /// </summary>
        public string UserName
        {
            get { return userName; }

            set { userName = value;
                OnPropertyChanged("UserName");
            }
        }

        /// <summary>
        /// Gets or sets FriendlyName
        /// </summary>
        public string FriendlyName
        {
            get { return friendlyName; }

            set { friendlyName = value; 
                OnPropertyChanged("FriendlyName");
            }
        }

        /// <summary>
        /// Gets or sets UserEmailAddress
        /// </summary>
        public string UserEmailAddress
        {
            get { return userEmailAddress; }

            set { userEmailAddress = value;
                OnPropertyChanged("UserEmailAddress");
            }
        }

        /// <summary>
        /// Gets or sets UserRoleID
        /// </summary>
        public int UserRoleID
        {
            get { return userRoleID; }

            set { userRoleID = value;
                OnPropertyChanged("UserRoleID");
            }
        }

        /// <summary>
        /// Gets UserRole
        /// </summary>
        public string UserRole
        {
            // Indexes the role list directly by id, so an id outside its range makes this getter
            // throw.
            get { return UserRoleConstants.RoleList[UserRoleID]; }
        }
        
    }
}
