/*
 * Defines the client-side Subscription entity, which links one Project to one Module. It carries
 * counters and limits for screens and storage, plus an optional creation date. Each link is stored
 * twice: as an integer foreign key (ProjectID, ModuleID) and as a lazily built EntityRef that
 * finds the related entity by comparing keys. Assigning Module or Project detaches this
 * subscription from the old parent's Subscriptions collection, copies the new parent's key into
 * the foreign key, and adds the subscription to the new parent's collection. Setting only the
 * foreign key leaves the reference to be resolved through the filter methods.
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
    /// The 'Subscription' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed class Subscription : Entity
    {
        
        /// <summary>
        /// Nullable, so "no value" can be told apart from a count of 0; MaxScreens is handled the
        /// same way.
        /// </summary>
        private System.Nullable<int> _countScreens;
        
        private System.Nullable<System.DateTime> _creationDate;
        
        private System.Nullable<int> _maxScreens;
        
        /// <summary>
        /// Not nullable, unlike the screen fields, so an unset storage limit reads as 0.
        /// </summary>
        private int _maxStorage;
        
        /// <summary>
        /// Created on first read of Module rather than in the constructor; the Project reference
        /// below follows the same rule.
        /// </summary>
        private EntityRef<Module> _module;
        
        private int _moduleID;
        
        private EntityRef<Project> _project;
        
        private int _projectID;
        
        private int _subscriptionID;
        
        public Subscription()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'CountScreens' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> CountScreens
        {
            get
            {
                return this._countScreens;
            }
            set
            {
                // The lifted nullable comparison treats two nulls as equal, so null to null is
                // skipped, while null to 5 or 5 to null counts as a change.
                if ((this._countScreens != value))
                {
                    this.RaiseDataMemberChanging("CountScreens");
                    this.ValidateProperty("CountScreens", value);
                    this._countScreens = value;
                    this.RaiseDataMemberChanged("CountScreens");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CreationDate' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<System.DateTime> CreationDate
        {
            get
            {
                return this._creationDate;
            }
            set
            {
                // Same skip-validate-store sequence as the other nullable members; a DateTime that
                // differs only in ticks still counts as a change.
                if ((this._creationDate != value))
                {
                    this.RaiseDataMemberChanging("CreationDate");
                    this.ValidateProperty("CreationDate", value);
                    this._creationDate = value;
                    this.RaiseDataMemberChanged("CreationDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'MaxScreens' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> MaxScreens
        {
            get
            {
                return this._maxScreens;
            }
            set
            {
                if ((this._maxScreens != value))
                {
                    this.RaiseDataMemberChanging("MaxScreens");
                    this.ValidateProperty("MaxScreens", value);
                    this._maxScreens = value;
                    this.RaiseDataMemberChanged("MaxScreens");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'MaxStorage' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxStorage
        {
            get
            {
                return this._maxStorage;
            }
            set
            {
                if ((this._maxStorage != value))
                {
                    this.RaiseDataMemberChanging("MaxStorage");
                    // Validation runs after the changing notification but before the field is
                    // written, so a rejected value leaves 0 or the earlier limit in place.
                    this.ValidateProperty("MaxStorage", value);
                    this._maxStorage = value;
                    this.RaiseDataMemberChanged("MaxStorage");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Module' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("Module_Subscription", "ModuleID", "ModuleID", IsForeignKey=true)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public Module Module
        {
            get
            {
                if ((this._module == null))
                {
                    // The filter makes the reference resolve to the module whose ModuleID equals
                    // this.ModuleID, so changing the foreign key alone can change which module is
                    // returned.
                    this._module = new EntityRef<Module>(this, "Module", this.FilterModule);
                }
                return this._module.Entity;
            }
            set
            {
                // Reading through the getter, not the field, makes sure _module exists before the
                // steps below use it.
                Module previous = this.Module;
                if ((previous != value))
                {
                    // Validation comes before any detaching, so a rejected module leaves both the
                    // old link and ModuleID untouched.
                    this.ValidateProperty("Module", value);
                    if ((previous != null))
                    {
                        // The reference is cleared before the old module's collection is changed,
                        // so during that removal this subscription no longer reports the old
                        // module.
                        this._module.Entity = null;
                        previous.Subscriptions.Remove(this);
                    }
                    if ((value != null))
                    {
                        // The foreign key is written before the reference, so when _module.Entity
                        // is assigned, FilterModule already matches the new module; a module with
                        // ModuleID 7 sets ModuleID to 7.
                        this.ModuleID = value.ModuleID;
                    }
                    else
                    {
                        // Clearing the module resets the foreign key to 0 rather than leaving the
                        // old key behind.
                        this.ModuleID = default(int);
                    }
                    this._module.Entity = value;
                    if ((value != null))
                    {
                        // Adds the subscription to the new module's collection after both the key
                        // and the reference are set, so the subscription is already consistent by
                        // that point.
                        value.Subscriptions.Add(this);
                    }
                    // The navigation property raises a plain property notification; the change to
                    // ModuleID itself was reported by that property's own setter.
                    this.RaisePropertyChanged("Module");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ModuleID' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ModuleID
        {
            get
            {
                return this._moduleID;
            }
            set
            {
                // Foreign key setters use the Changing/Changed pair and round-trip their original
                // value, unlike the key SubscriptionID below.
                if ((this._moduleID != value))
                {
                    this.RaiseDataMemberChanging("ModuleID");
                    this.ValidateProperty("ModuleID", value);
                    this._moduleID = value;
                    this.RaiseDataMemberChanged("ModuleID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Project' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("Project_Subscription", "ProjectID", "ProjectID", IsForeignKey=true)]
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
                Project previous = this.Project;
                // Same sequence as Module: validate, detach from the old project, set ProjectID
                // (or 0 for null), set the reference, then add to the new project's Subscriptions.
                if ((previous != value))
                {
                    this.ValidateProperty("Project", value);
                    if ((previous != null))
                    {
                        this._project.Entity = null;
                        previous.Subscriptions.Remove(this);
                    }
                    if ((value != null))
                    {
                        this.ProjectID = value.ProjectID;
                    }
                    else
                    {
                        this.ProjectID = default(int);
                    }
                    this._project.Entity = value;
                    if ((value != null))
                    {
                        value.Subscriptions.Add(this);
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
        /// Gets or sets the 'SubscriptionID' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SubscriptionID
        {
            get
            {
                return this._subscriptionID;
            }
            set
            {
                // The key setter only validates and raises a property notification; the Editable
                // attribute allows just an initial value.
                if ((this._subscriptionID != value))
                {
                    this.ValidateProperty("SubscriptionID", value);
                    this._subscriptionID = value;
                    this.RaisePropertyChanged("SubscriptionID");
                }
            }
        }
        
        private bool FilterModule(Module entity)
        {
            // Used by the EntityRef to pick the module; with ModuleID 0 after clearing, it matches
            // only a module whose key is also 0.
            return (entity.ModuleID == this.ModuleID);
        }
        
        private bool FilterProject(Project entity)
        {
            // Matches on ProjectID in the same way, so the Project reference follows the current
            // foreign key.
            return (entity.ProjectID == this.ProjectID);
        }

        /// <summary>
        /// Computes a value from the key fields that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>An object instance that uniquely identifies this entity instance.</returns>
        public override object GetIdentity()
        {
            // The key alone is the identity; the foreign keys and limits play no part in it.
            return this._subscriptionID;
        }
    }
}
