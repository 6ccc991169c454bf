/*
 * Defines the client-side Role entity: an integer key, a required name of at most 50 characters,
 * and the collection of Team entities that point back to it through Team.RoleId. Property setters
 * skip unchanged values and check the new value against its validation attributes before storing
 * it. The Teams collection and Team.Role keep each other in step. Adding a team to Teams runs
 * AttachTeams, which sets the team's Role, and that setter copies RoleID into the team's RoleId.
 * FilterTeams then compares those same two keys to decide which teams count as members.
 */
namespace TeldeRex.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'Role' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed class Role : Entity
    {
        
        private int _roleID;
        
        private string _roleName;
        
        private EntityCollection<Team> _teams;
        
        public Role()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'RoleID' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int RoleID
        {
            get
            {
                return this._roleID;
            }
            set
            {
                // Assigning the current value returns at once, so it neither validates nor raises
                // change notifications.
                if ((this._roleID != value))
                {
                    // Unlike RoleName, the key setter only raises a property notification and has
                    // no DataMemberChanging/Changed pair; the Editable attribute allows only an
                    // initial value here.
                    this.ValidateProperty("RoleID", value);
                    this._roleID = value;
                    this.RaisePropertyChanged("RoleID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'RoleName' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        public string RoleName
        {
            get
            {
                return this._roleName;
            }
            set
            {
                if ((this._roleName != value))
                {
                    // The Changing/Changed pair brackets the assignment so the base Entity can
                    // record the data member change; validation sits inside it, so a value that
                    // fails validation is never stored.
                    this.RaiseDataMemberChanging("RoleName");
                    this.ValidateProperty("RoleName", value);
                    this._roleName = value;
                    this.RaiseDataMemberChanged("RoleName");
                }
            }
        }
        
        /// <summary>
        /// Gets the 'Teams' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("Role_Team", "RoleID", "RoleId")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public EntityCollection<Team> Teams
        {
            get
            {
                // Built lazily on first read and reused afterwards, so every caller shares one
                // collection per role.
                if ((this._teams == null))
                {
                    // The collection is bound to this role under the name "Teams", with
                    // FilterTeams deciding membership and the attach/detach callbacks run when a
                    // team is added or removed.
                    this._teams = new EntityCollection<Team>(this, "Teams", this.FilterTeams, this.AttachTeams, this.DetachTeams);
                }
                return this._teams;
            }
        }
        
        private void AttachTeams(Team entity)
        {
            // This goes through Team.Role's setter, which copies this.RoleID into the team's
            // RoleId and adds the team to Teams. That nested Add sees the same role already set
            // and does nothing more.
            entity.Role = this;
        }
        
        private void DetachTeams(Team entity)
        {
            // Clearing Team.Role also resets the team's RoleId to 0, so FilterTeams stops matching
            // unless this role's RoleID is 0.
            entity.Role = null;
        }
        
        private bool FilterTeams(Team entity)
        {
            // A team belongs here when its foreign key equals this key, for example RoleId 3 with
            // RoleID 3; note the differing case of the two property names.
            return (entity.RoleId == this.RoleID);
        }

        /// <summary>
        /// Computes a value from the key fields that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>An object instance that uniquely identifies this entity instance.</returns>
        public override object GetIdentity()
        {
            // The key alone is the identity, so a new role whose key has not been set reports 0.
            return this._roleID;
        }
    }
}
