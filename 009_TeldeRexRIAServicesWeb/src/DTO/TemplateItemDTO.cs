/*
 * Represents one template entry as a RIA Services complex object sent between service and client.
 * The data covers the id, name, category, creation time, privacy flag, owner id and name, user
 * name, usage count and a screenshot in bytes. Each setter returns early when the value is
 * unchanged, and otherwise raises the changing notification, validates, stores and raises the
 * changed notification, in that order. Most value members are nullable, so a missing category,
 * date, flag, owner or usage count stays null rather than a default such as 0 or false. Only
 * TemplateId is a plain int.
 */
namespace TeldeRex.RIA.Services.Web.DTO
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;


    /// <summary>
    /// The 'TemplateItemDTO' data transfer class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed partial class TemplateItemDTO : ComplexObject
    {
        #region Extensibility Method Definitions
        /// <summary>
        /// This method is invoked from the constructor once initialization is complete and
        /// can be used for further object setup.
        /// </summary>
        partial void OnCreated();

        #endregion
        /// <summary>
        /// A new instance has TemplateId 0 and every other member null, so code reading Category,
        /// Used or IsPrivate must check HasValue before using Value.
        /// </summary>
        public TemplateItemDTO()
        {
            this.OnCreated();
        }
        private Nullable<int> _category;

        /// <summary>
        /// Template category.
        /// </summary>
        [DataMember()]
        public Nullable<int> Category
        {
            get
            {
                return this._category;
            }

            set
            {
                // Lifted int? comparison: 3 against 3 skips the body, but null against 0 counts as
                // a change, so clearing a category to null is distinct from setting it to 0.
                if ((this._category != value))
                {
                    this.RaiseDataMemberChanging("Category");
                    this.ValidateProperty("Category", value);
                    this._category = value;
                    this.RaiseDataMemberChanged("Category");
                }
            }
        }

        private Nullable<DateTime> _created;

        /// <summary>
        /// Template creation time.
        /// </summary>
        [DataMember()]
        public Nullable<DateTime> Created
        {
            get
            {
                return this._created;
            }

            set
            {
                // DateTime equality compares tick counts only, so two values with the same ticks
                // but different DateTimeKind count as equal and skip the notifications.
                if ((this._created != value))
                {
                    this.RaiseDataMemberChanging("Created");
                    this.ValidateProperty("Created", value);
                    this._created = value;
                    this.RaiseDataMemberChanged("Created");
                }
            }
        }

        private Nullable<bool> _isPrivate;

        /// <summary>
        /// Template is private or not.
        /// </summary>
        [DataMember()]
        public Nullable<bool> IsPrivate
        {
            get
            {
                return this._isPrivate;
            }

            set
            {
                // bool? has three states. Moving from null to false is a change and raises
                // notifications, even though false matches the default of a plain bool.
                if ((this._isPrivate != value))
                {
                    this.RaiseDataMemberChanging("IsPrivate");
                    this.ValidateProperty("IsPrivate", value);
                    this._isPrivate = value;
                    this.RaiseDataMemberChanged("IsPrivate");
                }
            }
        }

        private string _name;

        /// <summary>
        /// Template name.
        /// </summary>
        [DataMember()]
        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                if ((this._name != value))
                {
                    this.RaiseDataMemberChanging("Name");
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaiseDataMemberChanged("Name");
                }
            }
        }

        private Nullable<Guid> _ownerId;

        /// <summary>
        /// Template owner id.
        /// </summary>
        [DataMember()]
        public Nullable<Guid> OwnerId
        {
            get
            {
                return this._ownerId;
            }

            set
            {
                if ((this._ownerId != value))
                {
                    this.RaiseDataMemberChanging("OwnerId");
                    this.ValidateProperty("OwnerId", value);
                    this._ownerId = value;
                    this.RaiseDataMemberChanged("OwnerId");
                }
            }
        }

        private string _ownerName;

        /// <summary>
        /// Template owner name.
        /// </summary>
        [DataMember()]
        public string OwnerName
        {
            get
            {
                return this._ownerName;
            }

            set
            {
                // OwnerName and UserName are stored apart from OwnerId, and nothing here keeps
                // them consistent with the id.
                if ((this._ownerName != value))
                {
                    this.RaiseDataMemberChanging("OwnerName");
                    this.ValidateProperty("OwnerName", value);
                    this._ownerName = value;
                    this.RaiseDataMemberChanged("OwnerName");
                }
            }
        }

        private byte[] _screenPreview;

        /// <summary>
        /// Template screenshot.
        /// </summary>
        [DataMember()]
        public byte[] ScreenPreview
        {
            get
            {
                return this._screenPreview;
            }

            set
            {
                // The screenshot array is compared by reference. A replacement holding identical
                // bytes still raises notifications, and changing bytes in the current array in
                // place raises none.
                if ((this._screenPreview != value))
                {
                    this.RaiseDataMemberChanging("ScreenPreview");
                    this.ValidateProperty("ScreenPreview", value);
                    this._screenPreview = value;
                    this.RaiseDataMemberChanged("ScreenPreview");
                }
            }
        }

        /// <summary>
        /// TemplateId is the only non-nullable member and reads 0 until assigned, so assigning 0 to
        /// a new instance raises nothing and an unset id looks the same as an assigned 0.
        /// </summary>
        private int _templateId;

        /// <summary>
        /// Template id
        /// </summary>
        [DataMember()]
        public int TemplateId
        {
            get
            {
                return this._templateId;
            }

            set
            {
                if ((this._templateId != value))
                {
                    this.RaiseDataMemberChanging("TemplateId");
                    this.ValidateProperty("TemplateId", value);
                    this._templateId = value;
                    this.RaiseDataMemberChanged("TemplateId");
                }
            }
        }

        private Nullable<int> _used;

        /// <summary>
        /// Template usage.
        /// </summary>
        [DataMember()]
        public Nullable<int> Used
        {
            get
            {
                return this._used;
            }

            set
            {
                // Null here means an unknown count and is distinct from zero. Incrementing needs a
                // null check first, because null + 1 yields null for int? in C#.
                if ((this._used != value))
                {
                    this.RaiseDataMemberChanging("Used");
                    this.ValidateProperty("Used", value);
                    this._used = value;
                    this.RaiseDataMemberChanged("Used");
                }
            }
        }

        private string _userName;

        /// <summary>
        /// User name.
        /// </summary>
        [DataMember()]
        public string UserName
        {
            get
            {
                return this._userName;
            }

            set
            {
                if ((this._userName != value))
                {
                    this.RaiseDataMemberChanging("UserName");
                    this.ValidateProperty("UserName", value);
                    this._userName = value;
                    this.RaiseDataMemberChanged("UserName");
                }
            }
        }
    }
}
