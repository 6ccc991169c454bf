/*
 * Client-side entity for a role, made up of a database-assigned key, a required name and the teams
 * that refer to it. The name setter validates the new value and raises change notifications in the
 * same sequence as other entities' scalar setters. The Team collection is created on first access.
 * It selects teams whose RoleId matches this role's RoleID and points each attached team's Role
 * back at this role.
 */
namespace TeldeRex.RIA.Services.Web {
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class Role : Entity {
        
        private int _roleID;
        
        private string _roleName;
        
        private EntityCollection<Team> _team;
        
        public Role() {
        }
        
        /// <summary>
        /// Database-assigned key, settable only as an initial value. Its setter raises only
        /// PropertyChanged, without the data-member changing and changed calls.
        /// </summary>
        [KeyAttribute()]
        [RoundtripOriginalAttribute()]
        [DataMemberAttribute()]
        [EditableAttribute(false, AllowInitialValue=true)]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int RoleID {
            get {
                return this._roleID;
            }
            set {
                if ((this._roleID != value)) {
                    this.ValidateProperty("RoleID", value);
                    this._roleID = value;
                    this.RaisePropertyChanged("RoleID");
                }
            }
        }
        
        [StringLengthAttribute(50)]
        [DataMemberAttribute()]
        [RequiredAttribute()]
        public string RoleName {
            get {
                return this._roleName;
            }
            set {
                if ((this._roleName != value)) {
                    this.RaiseDataMemberChanging("RoleName");
                    this.ValidateProperty("RoleName", value);
                    this._roleName = value;
                    this.RaiseDataMemberChanged("RoleName");
                }
            }
        }
        
        /// <summary>
        /// The other end of the association is named RoleId, differing only in letter case from
        /// this side's RoleID.
        /// </summary>
        [XmlIgnoreAttribute()]
        [AssociationAttribute("Role_Team", "RoleID", "RoleId")]
        public EntityCollection<Team> Team {
            get {
                if ((this._team == null)) {
                    this._team = new EntityCollection<Team>(this, "Team", this.FilterTeam, this.AttachTeam, this.DetachTeam);
                }
                return this._team;
            }
        }
        
        /// <summary>
        /// Adding a team to the collection sets its Role to this role; DetachTeam sets it back to
        /// null on removal.
        /// </summary>
        private void AttachTeam(Team entity) {
            entity.Role = this;
        }
        
        private void DetachTeam(Team entity) {
            entity.Role = null;
        }
        
        private bool FilterTeam(Team entity) {
            return (entity.RoleId == this.RoleID);
        }
        
        /// <summary>
        /// The boxed RoleID serves as the entity's identity within client entity sets.
        /// </summary>
        public override object GetIdentity() {
            return this._roleID;
        }
    }
}
