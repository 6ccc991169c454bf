/*
 * Represents a subscription as a serializable complex object with Id, UserId, MaxUsers,
 * MaxRewievers, an optional ExpirationDate and an optional Color. It uses the same setter sequence
 * as the other DTOs: skip equal values, raise changing, validate, store, raise changed. It holds a
 * UserId of the same Guid type as UserDTO.UserId but no reference to a UserDTO instance.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices.Client;

namespace TeldeRex.RIA.Services.Web.DTO
{
    /// <summary>
    /// Same contract namespace as the user DTOs, so all three serialize into one XML namespace.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed class UserSubscriptionDTO : ComplexObject
    {
        
        /// <summary>
        /// Leaves Id, MaxUsers and MaxRewievers at zero, UserId at the default Guid, and both
        /// nullable fields null.
        /// </summary>
        public UserSubscriptionDTO()
        {
        }
        
        /// <summary>
        /// Nullable, so a subscription can carry no Color at all.
        /// </summary>
        private System.Nullable<int> _colorValue;

        
        [DataMember()]
        public System.Nullable<int> Color
        {
            get
            {
                return this._colorValue;
            }
            set
            {
                if ((this._colorValue != value))
                {
                    this.RaiseDataMemberChanging("Color");
                    this.ValidateProperty("Color", value);
                    this._colorValue = value;
                    this.RaiseDataMemberChanged("Color");
                }
            }
        }

        private System.Nullable<System.DateTime> _expirationDateValue;

        
        [DataMember()]
        public System.Nullable<System.DateTime> ExpirationDate
        {
            get
            {
                return this._expirationDateValue;
            }
            set
            {
                // A null ExpirationDate differs from any date, so clearing a set date raises
                // notifications, while assigning null to a null value does not.
                if ((this._expirationDateValue != value))
                {
                    this.RaiseDataMemberChanging("ExpirationDate");
                    this.ValidateProperty("ExpirationDate", value);
                    this._expirationDateValue = value;
                    this.RaiseDataMemberChanged("ExpirationDate");
                }
            }
        }

        private int _idValue;

        
        [DataMember()]
        public int Id
        {
            get
            {
                return this._idValue;
            }
            set
            {
                // Zero is the default Id and passes through like any other value, since the setter
                // checks nothing besides equality and ValidateProperty.
                if ((this._idValue != value))
                {
                    this.RaiseDataMemberChanging("Id");
                    this.ValidateProperty("Id", value);
                    this._idValue = value;
                    this.RaiseDataMemberChanged("Id");
                }
            }
        }
        
        /// <summary>
        /// MaxRewievers and MaxUsers are non-nullable, so the class cannot represent an absent
        /// limit; zero is what an unset instance reports.
        /// </summary>
        private int _maxRewieversValue;

        
        [DataMember()]
        public int MaxRewievers
        {
            get
            {
                return this._maxRewieversValue;
            }
            set
            {
                if ((this._maxRewieversValue != value))
                {
                    this.RaiseDataMemberChanging("MaxRewievers");
                    this.ValidateProperty("MaxRewievers", value);
                    this._maxRewieversValue = value;
                    this.RaiseDataMemberChanged("MaxRewievers");
                }
            }
        }
        
        private int _maxUsersValue;

        
        [DataMember()]
        public int MaxUsers
        {
            get
            {
                return this._maxUsersValue;
            }
            set
            {
                if ((this._maxUsersValue != value))
                {
                    this.RaiseDataMemberChanging("MaxUsers");
                    this.ValidateProperty("MaxUsers", value);
                    this._maxUsersValue = value;
                    this.RaiseDataMemberChanged("MaxUsers");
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
                // Guid equality is by value, so reassigning an equal Guid obtained elsewhere
                // raises nothing.
                if ((this._userIdValue != value))
                {
                    this.RaiseDataMemberChanging("UserId");
                    this.ValidateProperty("UserId", value);
                    this._userIdValue = value;
                    this.RaiseDataMemberChanged("UserId");
                }
            }
        }
    }
}
