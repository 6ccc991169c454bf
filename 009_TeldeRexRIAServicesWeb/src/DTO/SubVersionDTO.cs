/*
 * Carries one version record of a subscription (its order, project and session numbers and
 * creation time) as a RIA Services complex object, which SubscriptionDTO exposes through its
 * SubVersions sequence. Each property setter follows the same guarded sequence. It returns early
 * when the value is unchanged, announces the coming change, validates the new value, stores it and
 * then announces the completed change, so owning objects and bound views see each edit in that
 * order.
 */
namespace TeldeRex.RIA.Services.Web.DTO
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;


    /// <summary>
    /// The 'SubVersionDTO' data transfer class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed partial class SubVersionDTO : ComplexObject
    {
        #region Extensibility Method Definitions
        /// <summary>
        /// This method is invoked from the constructor once initialization is complete and
        /// can be used for further object setup.
        /// </summary>
        partial void OnCreated();

        #endregion
        /// <summary>
        /// After construction every field keeps its type default: Order, ProjectID and SessionID
        /// read 0 and Time reads null until assigned.
        /// </summary>
        public SubVersionDTO()
        {
            this.OnCreated();
        }
        private int _order;

        /// <summary>
        /// Order of version per subscription.
        /// </summary>
        [DataMember()]
        public int Order
        {
            get
            {
                return this._order;
            }

            set
            {
                // Equal values return early, so assigning the current value raises no
                // notifications and runs no validation; setting Order to 0 on a new instance
                // therefore does nothing.
                if ((this._order != value))
                {
                    // The changing notification fires before the field is written, while the old
                    // value is still in place; moving it after the assignment would report the new
                    // value as the prior one.
                    this.RaiseDataMemberChanging("Order");
                    // Validation runs against the incoming value before the field changes.
                    this.ValidateProperty("Order", value);
                    this._order = value;
                    this.RaiseDataMemberChanged("Order");
                }
            }
        }

        private int _projectID;

        /// <summary>
        /// Version Project ID
        /// </summary>
        [DataMember()]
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

        private int _sessionID;

        /// <summary>
        /// Version Session ID
        /// </summary>
        [DataMember()]
        public int SessionID
        {
            get
            {
                return this._sessionID;
            }

            set
            {
                if ((this._sessionID != value))
                {
                    this.RaiseDataMemberChanging("SessionID");
                    this.ValidateProperty("SessionID", value);
                    this._sessionID = value;
                    this.RaiseDataMemberChanged("SessionID");
                }
            }
        }

        private Nullable<DateTime> _time;

        /// <summary>
        /// Date when this version was created
        /// </summary>
        [DataMember()]
        public Nullable<DateTime> Time
        {
            get
            {
                return this._time;
            }

            set
            {
                // Lifted nullable comparison: null against null counts as equal and skips the
                // body, while null against any date, or one date against a different one, counts
                // as a change.
                if ((this._time != value))
                {
                    this.RaiseDataMemberChanging("Time");
                    this.ValidateProperty("Time", value);
                    this._time = value;
                    this.RaiseDataMemberChanged("Time");
                }
            }
        }
    }
}
