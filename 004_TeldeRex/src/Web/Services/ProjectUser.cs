/*
 * Client-side entity for a site user that also serves as its own IIdentity and IPrincipal, so a
 * single object carries both the data-bound user fields and the security view of that user. Every
 * property setter does nothing when the new value equals the current one. Otherwise it raises
 * notifications, validates, then stores the value. Name is the entity key and the single source
 * for identity: IsAuthenticated, IIdentity.Name and GetIdentity all read it. Role checks go
 * through the Roles sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.ServiceModel.DomainServices.Client;
using TeldeRex.ObjectModel.Resources;
using Common;

namespace TeldeRex.Web.Services
{
    /// <summary>
    /// A simple class representing a user that can login on the site.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/TeldeRex.Web.Services")]
    public sealed class ProjectUser : Entity, IIdentity, IPrincipal
    {
        /// <summary>
        /// Backing fields for the public properties below; only mName gets a value in the
        /// constructor, so the rest start as null or Guid.Empty.
        /// </summary>
        private string mFriendlyName;
        private string mName;
        private IEnumerable<string> mRoles;
        private string mUserEmailAddress;
        private Guid mUserID;
        private string mUserName;
        private string mUserPassword;

        #region Initialization Methods

        /// <summary>
        /// Constructs a new User instance.
        /// </summary>
        public ProjectUser()
        {
            // Starting Name at empty instead of null makes a new instance report IsAuthenticated
            // as false and GetIdentity return an empty string.
            this.mName = String.Empty;
        }

        #endregion

        #region Overloaded Properties - FriendlyName

        [DataMember]
        public string FriendlyName
        {
            get
            {
                return this.mFriendlyName;
            }
            set
            {
                // Strings compare by value here, so assigning an equal string raises no events and
                // skips validation.
                if (this.mFriendlyName != value)
                {
                    // The changing notice comes before validation and assignment; if validation
                    // throws, the field keeps its old value.
                    this.RaiseDataMemberChanging(Obfuscation.DecodeText("Ih{moZ{nloqih"));
                    this.ValidateProperty(Obfuscation.DecodeText("_gmohtBnpyZ{nloqih"), value);
                    this.mFriendlyName = value;
                    this.RaiseDataMemberChanged(Obfuscation.DecodeText("Ih{moZ{nloqih"));
                }
            }
        }

        #endregion

        #region Overloaded Properties - Name

        /// <summary>
        /// Name is the entity key; its original value is sent back on round trips and it may only
        /// be set initially, not edited afterwards.
        /// </summary>
        [Key]
        [DataMember]
        [RoundtripOriginal]
        [Editable(false, AllowInitialValue = true)]

        public string Name
        {
            get
            {
                return this.mName;
            }
            set
            {
                // Unlike the other setters, this one raises property-changed notices directly with
                // no changing notice, and it raises two of them.
                if (this.mName != value)
                {
                    this.ValidateProperty(Obfuscation.DecodeText("MBPVCGT"), value);
                    this.mName = value;
                    this.RaisePropertyChanged(Obfuscation.DecodeText("MBPVCGT"));
                    this.RaisePropertyChanged(Obfuscation.DecodeText("OBXKWGV{cky|kb["));
                }
            }
        }

        #endregion

        #region Overloaded Properties - Roles

        /// <summary>
        /// Roles is marked non-editable, so it is expected to come from the server rather than from
        /// user edits.
        /// </summary>
        [DataMember]
        [Editable(false)]
        public IEnumerable<string> Roles
        {
            get
            {
                return this.mRoles;
            }
            set
            {
                // IEnumerable is compared by reference, so a new sequence with identical contents
                // still counts as a change and raises the notice.
                if (this.mRoles != value)
                {
                    this.ValidateProperty(Obfuscation.DecodeText("S{kb["), value);
                    this.mRoles = value;
                    this.RaisePropertyChanged(Obfuscation.DecodeText("S{kb["));
                }
            }
        }

        #endregion

        #region Overloaded Properties - UserEmailAddress

        [DataMember]
        public string UserEmailAddress
        {
            get
            {
                return this.mUserEmailAddress;
            }
            set
            {
                if (this.mUserEmailAddress != value)
                {
                    this.RaiseDataMemberChanging(Obfuscation.DecodeText("R}kgymHl}QkrrdxrkovSk{{cok"));
                    this.ValidateProperty(Obfuscation.DecodeText("PqrroDl}Q~tb|rkb["), value);
                    this.mUserEmailAddress = value;
                    this.RaiseDataMemberChanged(Obfuscation.DecodeText("R}kgymHl}QkrrdxrkovSk{{cok"));
                }
            }
        }

        #endregion

        #region Overloaded Properties - UserID

        [DataMember]
        public Guid UserID
        {
            get
            {
                return this.mUserID;
            }
            set
            {
                // Guid compares by value, so setting the same ID again is ignored.
                if (this.mUserID != value)
                {
                    this.RaiseDataMemberChanging(Obfuscation.DecodeText("PqrroDOG"));
                    this.ValidateProperty(Obfuscation.DecodeText("PqrroDOG"), value);
                    this.mUserID = value;
                    this.RaiseDataMemberChanged(Obfuscation.DecodeText("PqrroDOG"));
                }
            }
        }

        #endregion                

        #region Overloaded Properties - UserName

        [DataMember]
        public string UserName
        {
            get
            {
                return this.mUserName;
            }
            set
            {
                if (this.mUserName != value)
                {
                    this.RaiseDataMemberChanging(Obfuscation.DecodeText("R}kgymML}kfkg["));
                    this.ValidateProperty(Obfuscation.DecodeText("PqrroTLhhb|{"), value);
                    this.mUserName = value;
                    this.RaiseDataMemberChanged(Obfuscation.DecodeText("R}kgymML}kfkg["));
                }
            }
        }

        #endregion

        #region Overloaded Properties - UserPassword

        [DataMember]
        public string UserPassword
        {
            get
            {
                return this.mUserPassword;
            }
            set
            {
                if (this.mUserPassword != value)
                {
                    this.RaiseDataMemberChanging(Obfuscation.DecodeText("R}kgymPHhhdb|"));
                    this.ValidateProperty(Obfuscation.DecodeText("WrrdkZPHhhdb|"), value);
                    this.mUserPassword = value;
                    this.RaiseDataMemberChanged(Obfuscation.DecodeText("R}kgymPHhhdb|"));
                }
            }
        }

        #endregion        

        #region Interface Implementation - IIdentity, IPrincipal
        #region IIdentity

        /// <summary>
        /// Explicit implementation that always returns an empty string whatever the user state.
        /// </summary>
        string IIdentity.AuthenticationType
        {
            get
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Derived solely from Name: for example, Name "" or null gives false, while "bob" gives
        /// true.
        /// </summary>
        public bool IsAuthenticated
        {
            get
            {
                return !String.IsNullOrEmpty(Name);
            }
        }

        /// <summary>
        /// Explicit interface member returning the same value as the public Name property.
        /// </summary>
        string IIdentity.Name
        {
            get
            {
                return Name;
            }
        }

        #endregion

        #region IPrincipal

        IIdentity IPrincipal.Identity
        {
            get
            {
                // The principal's identity is this same object, so both views always share state.
                return this;
            }
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Gets the identity of this user.
        /// </summary>
        /// <returns>The identity of the user, or null.</returns>
        public override object GetIdentity()
        {
            // Returns the key field that the Entity base uses to identify the instance, matching
            // the Name key.
            return this.mName;
        }


        /// <summary>
        /// Determines whether the user is in the specified role.
        /// </summary>
        /// <returns>
        /// true if the user is in the specified role; otherwise, false.
        /// </returns>
        /// <param name="role">The name of the role.</param>
        public bool IsInRole(string role)
        {
            // A user whose Roles was never set is treated as having no roles, rather than causing
            // Contains to throw.
            if (this.Roles == null)
            {
                return false;
            }

            // Contains uses default string equality, which is ordinal and case-sensitive, so
            // "Admin" does not match "admin".
            return this.Roles.Contains(role);
        }

        #endregion

        #endregion

    }
}
