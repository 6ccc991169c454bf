/*
 * Defines the client-side Team entity, which ties one User to one Project in one Role through
 * three foreign keys: ProjectID, RoleId and the Guid UserID. Each key has a lazily built EntityRef
 * that resolves the related entity by comparing keys. Assigning Project, Role or User detaches the
 * team from the old parent's Teams collection, copies the new parent's key, and adds the team to
 * the new parent's Teams. For Role that path loops back through Role.AttachTeams and DetachTeams.
 * Those callbacks set this Role property again, and the equality guard stops the repeat.
 */
namespace TeldeRex.Web
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'Team' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed class Team : Entity
    {
        
        /// <summary>
        /// Each EntityRef here is created on first read of its navigation property and paired with
        /// a filter method at the end of the class.
        /// </summary>
        private EntityRef<Project> _project;
        
        private int _projectID;
        
        private EntityRef<Role> _role;
        
        private int _roleId;
        
        private int _teamID;
        
        private EntityRef<User> _user;
        
        /// <summary>
        /// A Guid rather than an int, so clearing the user resets it to Guid.Empty instead of 0.
        /// </summary>
        private System.Guid _userID;
        
        public Team()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'Project' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("Project_Team", "ProjectID", "ProjectID", IsForeignKey=true)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public Project Project
        {
            get
            {
                if ((this._project == null))
                {
                    this._project = new EntityRef<Project>(this, "Project", this.FilterProject);
                }
                return this._project.Entity;
            }
            set
            {
                // The getter is used so _project exists before the detach and assign steps use it.
                Project previous = this.Project;
                if ((previous != value))
                {
                    // Validation runs first, so a rejected project changes nothing.
                    this.ValidateProperty("Project", value);
                    if ((previous != null))
                    {
                        // Clearing the reference first means that, during removal from the old
                        // project's Teams, this team no longer reports that project.
                        this._project.Entity = null;
                        previous.Teams.Remove(this);
                    }
                    if ((value != null))
                    {
                        // A project with ProjectID 12 sets ProjectID to 12, so FilterProject
                        // matches it before the reference below is assigned; null resets the key
                        // to 0.
                        this.ProjectID = value.ProjectID;
                    }
                    else
                    {
                        this.ProjectID = default(int);
                    }
                    this._project.Entity = value;
                    if ((value != null))
                    {
                        // Runs last, after the key and the reference both point at the new
                        // project.
                        value.Teams.Add(this);
                    }
                    this.RaisePropertyChanged("Project");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ProjectID' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ProjectID
        {
            get
            {
                return this._projectID;
            }
            set
            {
                if ((this._projectID != value))
                {
                    this.RaiseDataMemberChanging("ProjectID");
                    this.ValidateProperty("ProjectID", value);
                    this._projectID = value;
                    this.RaiseDataMemberChanged("ProjectID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Role' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("Role_Team", "RoleId", "RoleID", IsForeignKey=true)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public Role Role
        {
            get
            {
                if ((this._role == null))
                {
                    // FilterRole matches on RoleId, so the reference follows whatever foreign key
                    // is current.
                    this._role = new EntityRef<Role>(this, "Role", this.FilterRole);
                }
                return this._role.Entity;
            }
            set
            {
                Role previous = this.Role;
                // This guard ends the loop with Role: Role.Teams.Add calls AttachTeams, which sets
                // this property to the role already stored, so the nested call finds no change.
                if ((previous != value))
                {
                    this.ValidateProperty("Role", value);
                    if ((previous != null))
                    {
                        // Removing from the old role's Teams runs Role.DetachTeams, which sets
                        // this property to null; since the reference is already cleared, that
                        // nested call does nothing.
                        this._role.Entity = null;
                        previous.Teams.Remove(this);
                    }
                    if ((value != null))
                    {
                        // Note the casing: the role's key is RoleID and this foreign key is
                        // RoleId; a role with RoleID 3 makes RoleId 3, and clearing the role makes
                        // it 0.
                        this.RoleId = value.RoleID;
                    }
                    else
                    {
                        this.RoleId = default(int);
                    }
                    this._role.Entity = value;
                    if ((value != null))
                    {
                        // Adding runs Role.AttachTeams, which sets Role to the same role again and
                        // so does no further work.
                        value.Teams.Add(this);
                    }
                    this.RaisePropertyChanged("Role");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'RoleId' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int RoleId
        {
            get
            {
                return this._roleId;
            }
            set
            {
                if ((this._roleId != value))
                {
                    // The Changing/Changed pair lets the base Entity track the foreign key change;
                    // the key TeamID below only raises a plain property notification.
                    this.RaiseDataMemberChanging("RoleId");
                    this.ValidateProperty("RoleId", value);
                    this._roleId = value;
                    this.RaiseDataMemberChanged("RoleId");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'TeamID' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TeamID
        {
            get
            {
                return this._teamID;
            }
            set
            {
                // The Editable attribute allows only an initial value for this key; the guard
                // skips validation when the value is unchanged.
                if ((this._teamID != value))
                {
                    this.ValidateProperty("TeamID", value);
                    this._teamID = value;
                    this.RaisePropertyChanged("TeamID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'User' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("User_Team", "UserID", "UserID", IsForeignKey=true)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public User User
        {
            get
            {
                if ((this._user == null))
                {
                    this._user = new EntityRef<User>(this, "User", this.FilterUser);
                }
                return this._user.Entity;
            }
            set
            {
                User previous = this.User;
                if ((previous != value))
                {
                    // User follows the same steps as Project and Role, with the old and new users'
                    // Teams collections.
                    this.ValidateProperty("User", value);
                    if ((previous != null))
                    {
                        this._user.Entity = null;
                        previous.Teams.Remove(this);
                    }
                    if ((value != null))
                    {
                        this.UserID = value.UserID;
                    }
                    else
                    {
                        // Clearing the user sets UserID to Guid.Empty, so FilterUser then matches
                        // only a user whose UserID is also empty.
                        this.UserID = default(System.Guid);
                    }
                    this._user.Entity = value;
                    if ((value != null))
                    {
                        value.Teams.Add(this);
                    }
                    this.RaisePropertyChanged("User");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'UserID' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserID
        {
            get
            {
                return this._userID;
            }
            set
            {
                if ((this._userID != value))
                {
                    this.RaiseDataMemberChanging("UserID");
                    this.ValidateProperty("UserID", value);
                    this._userID = value;
                    this.RaiseDataMemberChanged("UserID");
                }
            }
        }
        
        private bool FilterProject(Project entity)
        {
            // Picks the project whose key equals this team's ProjectID.
            return (entity.ProjectID == this.ProjectID);
        }
        
        private bool FilterRole(Role entity)
        {
            // Compares the role's RoleID with this team's RoleId, the mirror of Role.FilterTeams.
            return (entity.RoleID == this.RoleId);
        }
        
        private bool FilterUser(User entity)
        {
            // Guid equality compares value, so a user loaded separately with the same UserID still
            // matches.
            return (entity.UserID == this.UserID);
        }

        /// <summary>
        /// Computes a value from the key fields that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>An object instance that uniquely identifies this entity instance.</returns>
        public override object GetIdentity()
        {
            // The key alone is the identity; the three foreign keys play no part in it.
            return this._teamID;
        }
    }
}
