/*
 * Holds one collaboration session as a RIA Services client entity: an integer key, an order
 * number, an optional time, a required byte array and a foreign key to a Project. The Project
 * property keeps three things in step: the EntityRef, the ProjectID foreign key and each project's
 * CollaborationSessions collection. FilterProject lets the reference resolve by matching
 * ProjectID. Scalar setters follow the usual pattern: skip equal values, then raise changing,
 * validate, store and raise changed.
 */
namespace TeldeRex.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed class CollaborationSession : Entity {
        private int _order;
        /// <summary>
        /// This stays null until the Project getter first runs and creates it.
        /// </summary>
        private EntityRef<Project> _project;
        private byte[] _projectData;
        private int _projectID;
        private int _sessionID;
        private System.Nullable<System.DateTime> _time;

        [DataMemberAttribute()]
        public int Order {
            get {
                return this._order;
            }
            set {
                if ((this._order != value)) {
                    this.RaiseDataMemberChanging("Order");
                    this.ValidateProperty("Order", value);
                    this._order = value;
                    this.RaiseDataMemberChanged("Order");
                }
            }
        }
        /// <summary>
        /// IsForeignKey marks this side as holding the key: this entity's ProjectID points to
        /// Project.ProjectID. XmlIgnore keeps the reference out of XML serialization.
        /// </summary>
        [XmlIgnore()]
        [AssociationAttribute("Project_CollaborationSession", "ProjectID", "ProjectID", IsForeignKey=true)]
        public Project Project {
            get {
                if ((this._project == null)) {
                    // The EntityRef uses FilterProject to pick the Project whose ProjectID matches
                    // this session's.
                    this._project = new EntityRef<Project>(this, "Project", this.FilterProject);
                }
                return this._project.Entity;
            }
            set {
                // Reading through the getter also creates _project, which the later writes to
                // _project.Entity depend on.
                Project previousValue = this.Project;
                if ((previousValue != value)) {
                    this.ValidateProperty("Project", value);
                    // The session leaves the old project's collection before it joins the new one,
                    // so it is never listed under two projects.
                    if ((previousValue != null)) {
                        this._project.Entity = null;
                        previousValue.CollaborationSessions.Remove(this);
                    }
                    if ((value != null)) {
                        // The foreign key follows the reference. A project with ProjectID 12 sets
                        // ProjectID to 12, and null sets it to 0.
                        this.ProjectID = value.ProjectID;
                    }
                    else {
                        this.ProjectID = 0;
                    }
                    // The reference is stored before Add. If Add calls back into this setter with
                    // the same project, previousValue equals value and the call does nothing.
                    this._project.Entity = value;
                    if ((value != null)) {
                        value.CollaborationSessions.Add(this);
                    }
                    this.RaisePropertyChanged("Project");
                }
            }
        }
        [RequiredAttribute()]
        [DataMemberAttribute()]
        public byte[] ProjectData {
            get {
                return this._projectData;
            }
            set {
                if ((this._projectData != value)) {
                    this.RaiseDataMemberChanging("ProjectData");
                    this.ValidateProperty("ProjectData", value);
                    this._projectData = value;
                    this.RaiseDataMemberChanged("ProjectData");
                }
            }
        }
        /// <summary>
        /// The original foreign key travels back with updates, so a move to another project carries
        /// both the old and the new ProjectID.
        /// </summary>
        [RoundtripOriginalAttribute()]
        [DataMemberAttribute()]
        public int ProjectID {
            get {
                return this._projectID;
            }
            set {
                if ((this._projectID != value)) {
                    this.RaiseDataMemberChanging("ProjectID");
                    this.ValidateProperty("ProjectID", value);
                    this._projectID = value;
                    this.RaiseDataMemberChanged("ProjectID");
                }
            }
        }
        [EditableAttribute(false, AllowInitialValue=true)]
        [KeyAttribute()]
        [DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
        public int SessionID {
            get {
                return this._sessionID;
            }
            set {
                if ((this._sessionID != value)) {
                    // Like the other key setters, this one raises only PropertyChanged and not the
                    // data-member change pair.
                    this.ValidateProperty("SessionID", value);
                    this._sessionID = value;
                    this.RaisePropertyChanged("SessionID");
                }
            }
        }
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> Time {
            get {
                return this._time;
            }
            set {
                if ((this._time != value)) {
                    this.RaiseDataMemberChanging("Time");
                    this.ValidateProperty("Time", value);
                    this._time = value;
                    this.RaiseDataMemberChanged("Time");
                }
            }
        }
        private bool FilterProject(Project entity) {
            // With ProjectID 7, only a Project whose ProjectID is 7 matches. After the reference
            // is cleared, ProjectID is 0.
            return (entity.ProjectID == this.ProjectID);
        }
        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The primary key value</returns>
        public override object GetIdentity() {
            // Identity is the boxed SessionID, not ProjectID or Order.
            return this._sessionID;
        }
    }
}
