/*
 * Defines a user record that is serialized with a data contract and inherits change tracking from
 * ComplexObject. It holds account fields and a nested UserDetailsDTO. Every property follows one
 * pattern. The getter returns a private backing field. The setter does nothing when the new value
 * equals the stored one; otherwise it raises a changing notification, validates the value, stores
 * it and raises a changed notification. The nested UserDetailsDTO is itself a ComplexObject, so
 * changes inside it are reported through its own notifications rather than through this object's.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices.Client;

namespace TeldeRex.RIA.Services.Web.DTO
{
    /// <summary>
    /// The explicit namespace fixes the XML namespace of the contract, so the serialized form keeps
    /// the same element names even if the C# namespace or assembly changes.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed class UserDTO : ComplexObject
    {
        /// <summary>
        /// Leaves every field at its type default: null for the strings, Color and UserDetailsDTO,
        /// false for the two flags, and the default Guid for UserId.
        /// </summary>
        public UserDTO()
        {
        }
        
        /// <summary>
        /// Nullable, so Color can be null, unlike UserId, which always holds some Guid.
        /// </summary>
        private System.Nullable<int> _colorValue;

        
        /// <summary>
        /// A DataMember without a Name serializes the property under its own name, so renaming
        /// Color changes the contract, and the string passed to the notification and validation
        /// calls must be renamed with it.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> Color
        {
            get
            {
                return this._colorValue;
            }
            set
            {
                // Skipping equal values keeps a repeated assignment, such as null to an already
                // null Color, from raising notifications or revalidating.
                if ((this._colorValue != value))
                {
                    // Changing is raised before validation, and changed only after the field is
                    // written; if ValidateProperty throws, the field keeps its old value and no
                    // changed notification follows.
                    this.RaiseDataMemberChanging("Color");
                    this.ValidateProperty("Color", value);
                    this._colorValue = value;
                    this.RaiseDataMemberChanged("Color");
                }
            }
        }

        private string _emailValue;

        
        [DataMember()]
        public string Email
        {
            get
            {
                return this._emailValue;
            }
            set
            {
                // String inequality compares content, so assigning an equal but separate string
                // does nothing, while null and an empty string count as different values.
                if ((this._emailValue != value))
                {
                    this.RaiseDataMemberChanging("Email");
                    this.ValidateProperty("Email", value);
                    this._emailValue = value;
                    this.RaiseDataMemberChanged("Email");
                }
            }
        }

        /// <summary>
        /// IsActivated and IsInformed are non-nullable, so a fresh instance reports false for both
        /// rather than an unknown state.
        /// </summary>
        private bool _isActivatedValue;

        
        [DataMember()]
        public bool IsActivated
        {
            get
            {
                return this._isActivatedValue;
            }
            set
            {
                if ((this._isActivatedValue != value))
                {
                    this.RaiseDataMemberChanging("IsActivated");
                    this.ValidateProperty("IsActivated", value);
                    this._isActivatedValue = value;
                    this.RaiseDataMemberChanged("IsActivated");
                }
            }
        }

        private bool _isInformedValue;

        
        [DataMember()]
        public bool IsInformed
        {
            get
            {
                return this._isInformedValue;
            }
            set
            {
                if ((this._isInformedValue != value))
                {
                    this.RaiseDataMemberChanging("IsInformed");
                    this.ValidateProperty("IsInformed", value);
                    this._isInformedValue = value;
                    this.RaiseDataMemberChanged("IsInformed");
                }
            }
        }
        
        private string _nickNameValue;

        
        [DataMember()]
        public string NickName
        {
            get
            {
                return this._nickNameValue;
            }
            set
            {
                if ((this._nickNameValue != value))
                {
                    this.RaiseDataMemberChanging("NickName");
                    this.ValidateProperty("NickName", value);
                    this._nickNameValue = value;
                    this.RaiseDataMemberChanged("NickName");
                }
            }
        }
        
        private UserDetailsDTO _userDetailsDTOValue;

        
        /// <summary>
        /// Display(AutoGenerateField = false) tells controls that build fields from properties
        /// automatically to leave this nested object out, while it still serializes as a data
        /// member.
        /// </summary>
        [DataMember()]
        [Display(AutoGenerateField=false)]
        public UserDetailsDTO UserDetailsDTO
        {
            get
            {
                return this._userDetailsDTOValue;
            }
            set
            {
                if ((this._userDetailsDTOValue != value))
                {
                    this.RaiseDataMemberChanging("UserDetailsDTO");
                    this.ValidateProperty("UserDetailsDTO", value);
                    this._userDetailsDTOValue = value;
                    this.RaiseDataMemberChanged("UserDetailsDTO");
                }
            }
        }
        
        private System.Guid _userIdValue;

        
        [DataMember()]
        public System.Guid UserId
        {
            get
            {
                return this._userIdValue;
            }
            set
            {
                // Guid comparison is by value, so setting an equal identifier again raises
                // nothing.
                if ((this._userIdValue != value))
                {
                    this.RaiseDataMemberChanging("UserId");
                    this.ValidateProperty("UserId", value);
                    this._userIdValue = value;
                    this.RaiseDataMemberChanged("UserId");
                }
            }
        }
        
        private string _userNameValue;

        
        [DataMember()]
        public string UserName
        {
            get
            {
                return this._userNameValue;
            }
            set
            {
                if ((this._userNameValue != value))
                {
                    this.RaiseDataMemberChanging("UserName");
                    this.ValidateProperty("UserName", value);
                    this._userNameValue = value;
                    this.RaiseDataMemberChanged("UserName");
                }
            }
        }

        private string _userPasswordValue;

        
        [DataMember()]
        public string UserPassword
        {
            get
            {
                return this._userPasswordValue;
            }
            set
            {
                if ((this._userPasswordValue != value))
                {
                    this.RaiseDataMemberChanging("UserPassword");
                    this.ValidateProperty("UserPassword", value);
                    this._userPasswordValue = value;
                    this.RaiseDataMemberChanged("UserPassword");
                }
            }
        }
    }
}
