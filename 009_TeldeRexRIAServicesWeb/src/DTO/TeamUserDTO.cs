/*
 * Describes one member of a subscription's team as a RIA Services complex object that
 * SubscriptionDTO lists in TeamUsers. The data covers email, display names, role name and id, user
 * id and a temporary-user flag. Most setters run the guarded sequence: early return on an equal
 * value, then the changing notification, validation, assignment and the changed notification.
 * IsTempUser is the exception. It is marked non-editable and read-only, skips the changing
 * notification and ends with a plain property-changed event instead of a data-member change.
 */
namespace TeldeRex.RIA.Services.Web.DTO
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;


    /// <summary>
    /// The 'TeamUserDTO' data transfer class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed partial class TeamUserDTO : ComplexObject
    {
        #region Extensibility Method Definitions
        /// <summary>
        /// This method is invoked from the constructor once initialization is complete and
        /// can be used for further object setup.
        /// </summary>
        partial void OnCreated();

        #endregion
        /// <summary>
        /// Until assigned, the strings and UserId are null, IsTempUser is false and UserRoleId is
        /// 0.
        /// </summary>
        public TeamUserDTO()
        {
            this.OnCreated();
        }
        private string _email;

        /// <summary>
        /// Email
        /// </summary>
        [DataMember()]
        public string Email
        {
            get
            {
                return this._email;
            }

            set
            {
                // String comparison is by content and case-sensitive, so changing only the letter
                // case of an address counts as a change and runs validation again.
                if ((this._email != value))
                {
                    this.RaiseDataMemberChanging("Email");
                    this.ValidateProperty("Email", value);
                    this._email = value;
                    this.RaiseDataMemberChanged("Email");
                }
            }
        }

        private string _friendlyName;

        /// <summary>
        /// Friendly name
        /// </summary>
        [DataMember()]
        public string FriendlyName
        {
            get
            {
                return this._friendlyName;
            }

            set
            {
                if ((this._friendlyName != value))
                {
                    this.RaiseDataMemberChanging("FriendlyName");
                    this.ValidateProperty("FriendlyName", value);
                    this._friendlyName = value;
                    this.RaiseDataMemberChanged("FriendlyName");
                }
            }
        }

        private bool _isTempUser;

        /// <summary>
        /// Is this user temporal
        /// </summary>
        [DataMember()]
        [Editable(false)]
        [ReadOnly(true)]
        public bool IsTempUser
        {
            get
            {
                return this._isTempUser;
            }

            set
            {
                // With no changing notification and only RaisePropertyChanged after the store,
                // bound views refresh but the edit is not reported as a data-member change to the
                // containing object. The Editable and ReadOnly attributes mark the flag as not
                // user-editable for UI and metadata consumers.
                if ((this._isTempUser != value))
                {
                    this.ValidateProperty("IsTempUser", value);
                    this._isTempUser = value;
                    this.RaisePropertyChanged("IsTempUser");
                }
            }
        }

        private Nullable<Guid> _userId;

        /// <summary>
        /// Id of the user.
        /// </summary>
        [DataMember()]
        public Nullable<Guid> UserId
        {
            get
            {
                return this._userId;
            }

            set
            {
                // Guid? comparison: null to null is no change, while null to a Guid, or one Guid
                // to a different one, runs the full sequence.
                if ((this._userId != value))
                {
                    this.RaiseDataMemberChanging("UserId");
                    this.ValidateProperty("UserId", value);
                    this._userId = value;
                    this.RaiseDataMemberChanged("UserId");
                }
            }
        }

        /// <summary>
        /// UserName, FriendlyName and Email are independent strings with no format rule declared on
        /// them here, so an empty string is accepted like any other value.
        /// </summary>
        private string _userName;

        /// <summary>
        /// User Name
        /// </summary>
        [DataMember()]
        public string UserName
        {
            get
            {
                return this._userName;
            }

            set
            {
                if ((this._userName != value))
                {
                    this.RaiseDataMemberChanging("UserName");
                    this.ValidateProperty("UserName", value);
                    this._userName = value;
                    this.RaiseDataMemberChanged("UserName");
                }
            }
        }

        private string _userRole;

        /// <summary>
        /// User role
        /// </summary>
        [DataMember()]
        public string UserRole
        {
            get
            {
                return this._userRole;
            }

            set
            {
                if ((this._userRole != value))
                {
                    this.RaiseDataMemberChanging("UserRole");
                    this.ValidateProperty("UserRole", value);
                    this._userRole = value;
                    this.RaiseDataMemberChanged("UserRole");
                }
            }
        }

        /// <summary>
        /// UserRoleId and the UserRole string are separate members with no link kept between them
        /// here; setting one leaves the other unchanged.
        /// </summary>
        private int _userRoleId;

        /// <summary>
        /// Id of the role for this user on this subscription
        /// </summary>
        [DataMember()]
        public int UserRoleId
        {
            get
            {
                return this._userRoleId;
            }

            set
            {
                if ((this._userRoleId != value))
                {
                    this.RaiseDataMemberChanging("UserRoleId");
                    this.ValidateProperty("UserRoleId", value);
                    this._userRoleId = value;
                    this.RaiseDataMemberChanged("UserRoleId");
                }
            }
        }
    }
}
