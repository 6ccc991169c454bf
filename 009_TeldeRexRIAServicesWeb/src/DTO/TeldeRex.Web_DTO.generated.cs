/*
 * Holds the display data of a chat participant as a ComplexObject data contract: a nullable int
 * Color, a FriendlyName string, an int RoleId and a Guid UserId. Each setter returns at once when
 * the new value equals the stored one; otherwise it calls the Changing hook,
 * RaiseDataMemberChanging, ValidateProperty, writes the field, then calls RaiseDataMemberChanged
 * and the Changed hook, in that order.
 */
namespace TeldeRex.RIA.Services.Web.DTO
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Windows;
    
    
    /// <summary>
    /// The 'ChatUserDTO' DomainService Query method return type class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed partial class ChatUserDTO : ComplexObject
    {
        /// <summary>
        /// Only Color can be null; RoleId and UserId hold their type's default until assigned, and
        /// later assigning that same default raises nothing because the setter sees no change.
        /// </summary>
        private System.Nullable<int> _Color;
        private string _FriendlyName;
        private int _RoleId;
        private System.Guid _UserId;
        
        #region Extensibility Method Definitions
        
        /// <summary>
        /// This method is invoked from the constructor once initialization is complete and
        /// can be used for further object setup.
        /// </summary>
        partial void OnCreated();
        /// <summary>
        /// Changing hooks get the proposed value before notifications and validation, Changed hooks
        /// run after the write; without an implementing part these calls have no effect.
        /// </summary>
        partial void OnColorChanging(System.Nullable<int> value);
        partial void OnColorChanged();
        partial void OnFriendlyNameChanging(string value);
        partial void OnFriendlyNameChanged();
        partial void OnRoleIdChanging(int value);
        partial void OnRoleIdChanged();
        partial void OnUserIdChanging(System.Guid value);
        partial void OnUserIdChanged();
        #endregion
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatUserDTO"/> class.
        /// </summary>
        public ChatUserDTO()
        {
            // Runs last in construction, after every field already holds its default.
            this.OnCreated();
        }
        
        /// <summary>
        /// Gets or sets the 'Color' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> Color
        {
            get
            {
                return this._Color;
            }
            set
            {
                // Example: with Color null, assigning 0 runs the sequence because null and 0
                // differ under lifted comparison; assigning 0 again is a no-op.
                if ((this._Color != value))
                {
                    this.OnColorChanging(value);
                    this.RaiseDataMemberChanging("Color");
                    this.ValidateProperty("Color", value);
                    this._Color = value;
                    this.RaiseDataMemberChanged("Color");
                    this.OnColorChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FriendlyName' value.
        /// </summary>
        [DataMember()]
        public string FriendlyName
        {
            get
            {
                return this._FriendlyName;
            }
            set
            {
                // Compares string contents, so an equal name from another string instance fires
                // nothing, while switching between null and an empty name does.
                if ((this._FriendlyName != value))
                {
                    this.OnFriendlyNameChanging(value);
                    this.RaiseDataMemberChanging("FriendlyName");
                    this.ValidateProperty("FriendlyName", value);
                    this._FriendlyName = value;
                    this.RaiseDataMemberChanged("FriendlyName");
                    this.OnFriendlyNameChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'RoleId' value.
        /// </summary>
        [DataMember()]
        public int RoleId
        {
            get
            {
                return this._RoleId;
            }
            set
            {
                if ((this._RoleId != value))
                {
                    this.OnRoleIdChanging(value);
                    this.RaiseDataMemberChanging("RoleId");
                    this.ValidateProperty("RoleId", value);
                    this._RoleId = value;
                    this.RaiseDataMemberChanged("RoleId");
                    this.OnRoleIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'UserId' value.
        /// </summary>
        [DataMember()]
        public System.Guid UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                // Guid inequality compares the full value, so only a different identifier triggers
                // the notifications.
                if ((this._UserId != value))
                {
                    this.OnUserIdChanging(value);
                    this.RaiseDataMemberChanging("UserId");
                    this.ValidateProperty("UserId", value);
                    this._UserId = value;
                    this.RaiseDataMemberChanged("UserId");
                    this.OnUserIdChanged();
                }
            }
        }
    }
}
