/*
 * Bundles the parameters of a query into one ComplexObject passed as a data contract: nullable
 * category, order, paging and user values, a search string, an image size, an int status and four
 * boolean Has flags. Ordinary properties follow the data-member sequence of changing hook,
 * RaiseDataMemberChanging, validation, field write, RaiseDataMemberChanged and changed hook. The
 * four Has flags carry Editable(false) and ReadOnly(true) and take a shorter path that raises only
 * PropertyChanged, so the library does not record their changes as data member edits. No code here
 * links a flag to its matching nullable value; each is stored on its own.
 */
namespace TeldeRex.RIA.Services.Web.Data
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Windows;
    
    
    /// <summary>
    /// The 'QueryObject' DomainService Query method parameter class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.Data")]
    public sealed partial class QueryObject : ComplexObject
    {
        /// <summary>
        /// A plain int, so an instance that never sets ApprovedStatus holds and serializes 0.
        /// </summary>
        private int _ApprovedStatus;
        private System.Nullable<int> _CategoryId;
        /// <summary>
        /// The flags default to false and are separate from the values they sit beside: setting
        /// CategoryId leaves HasCategory false, and HasPaging stays false even when PageIndex and
        /// PageSize hold values.
        /// </summary>
        private bool _HasCategory;
        private bool _HasFilter;
        private bool _HasOrder;
        private bool _HasPaging;
        /// <summary>
        /// Holds the default of PreviewImageSize until something assigns it.
        /// </summary>
        private PreviewImageSize _ImageSize;
        private System.Nullable<int> _Order;
        private System.Nullable<int> _PageIndex;
        private System.Nullable<int> _PageSize;
        private string _SearchTag;
        private System.Nullable<Guid> _UserId;
        
        #region Extensibility Method Definitions
        
        /// <summary>
        /// This method is invoked from the constructor once initialization is complete and
        /// can be used for further object setup.
        /// </summary>
        partial void OnCreated();
        /// <summary>
        /// Each property has a Changing hook receiving the proposed value and a Changed hook run
        /// after the write; with no implementing part these calls have no effect, so behaviour
        /// comes only from the base-class calls in the setters.
        /// </summary>
        partial void OnApprovedStatusChanging(int value);
        partial void OnApprovedStatusChanged();
        partial void OnCategoryIdChanging(System.Nullable<int> value);
        partial void OnCategoryIdChanged();
        partial void OnHasCategoryChanging(bool value);
        partial void OnHasCategoryChanged();
        partial void OnHasFilterChanging(bool value);
        partial void OnHasFilterChanged();
        partial void OnHasOrderChanging(bool value);
        partial void OnHasOrderChanged();
        partial void OnHasPagingChanging(bool value);
        partial void OnHasPagingChanged();
        partial void OnImageSizeChanging(PreviewImageSize value);
        partial void OnImageSizeChanged();
        partial void OnOrderChanging(System.Nullable<int> value);
        partial void OnOrderChanged();
        partial void OnPageIndexChanging(System.Nullable<int> value);
        partial void OnPageIndexChanged();
        partial void OnPageSizeChanging(System.Nullable<int> value);
        partial void OnPageSizeChanged();
        partial void OnSearchTagChanging(string value);
        partial void OnSearchTagChanged();
        partial void OnUserIdChanging(System.Nullable<Guid> value);
        partial void OnUserIdChanged();
        #endregion
        
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryObject"/> class.
        /// </summary>
        public QueryObject()
        {
            // Called after all fields hold their defaults; assignments made from an implementation
            // pass through the setters and raise their notifications.
            this.OnCreated();
        }
        
        /// <summary>
        /// Gets or sets the 'ApprovedStatus' value.
        /// </summary>
        [DataMember()]
        public int ApprovedStatus
        {
            get
            {
                return this._ApprovedStatus;
            }
            set
            {
                // Int comparison: moving from 0 to 2 runs the full sequence, assigning 2 again
                // does nothing.
                if ((this._ApprovedStatus != value))
                {
                    this.OnApprovedStatusChanging(value);
                    this.RaiseDataMemberChanging("ApprovedStatus");
                    this.ValidateProperty("ApprovedStatus", value);
                    this._ApprovedStatus = value;
                    this.RaiseDataMemberChanged("ApprovedStatus");
                    this.OnApprovedStatusChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CategoryId' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> CategoryId
        {
            get
            {
                return this._CategoryId;
            }
            set
            {
                // Example: with CategoryId at 3, assigning 3 is skipped; assigning null runs the
                // full sequence because a value and null compare unequal.
                if ((this._CategoryId != value))
                {
                    this.OnCategoryIdChanging(value);
                    this.RaiseDataMemberChanging("CategoryId");
                    this.ValidateProperty("CategoryId", value);
                    this._CategoryId = value;
                    this.RaiseDataMemberChanged("CategoryId");
                    this.OnCategoryIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'HasCategory' value.
        /// </summary>
        [DataMember()]
        [Editable(false)]
        [ReadOnly(true)]
        public bool HasCategory
        {
            get
            {
                return this._HasCategory;
            }
            // The attributes only describe the member as not editable; this setter itself still
            // accepts any assignment made from code.
            set
            {
                if ((this._HasCategory != value))
                {
                    this.OnHasCategoryChanging(value);
                    // No RaiseDataMemberChanging or RaiseDataMemberChanged pair here: validation
                    // runs, the field is written and only PropertyChanged fires, so the change is
                    // not reported as a data member edit.
                    this.ValidateProperty("HasCategory", value);
                    this._HasCategory = value;
                    this.RaisePropertyChanged("HasCategory");
                    this.OnHasCategoryChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'HasFilter' value.
        /// </summary>
        [DataMember()]
        [Editable(false)]
        [ReadOnly(true)]
        public bool HasFilter
        {
            get
            {
                return this._HasFilter;
            }
            set
            {
                if ((this._HasFilter != value))
                {
                    this.OnHasFilterChanging(value);
                    // Same shortened sequence as HasCategory, with PropertyChanged as the only
                    // notification.
                    this.ValidateProperty("HasFilter", value);
                    this._HasFilter = value;
                    this.RaisePropertyChanged("HasFilter");
                    this.OnHasFilterChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'HasOrder' value.
        /// </summary>
        [DataMember()]
        [Editable(false)]
        [ReadOnly(true)]
        public bool HasOrder
        {
            get
            {
                return this._HasOrder;
            }
            set
            {
                if ((this._HasOrder != value))
                {
                    this.OnHasOrderChanging(value);
                    // Same shortened sequence as HasCategory; no data-member change notification
                    // is raised for the ordering flag.
                    this.ValidateProperty("HasOrder", value);
                    this._HasOrder = value;
                    this.RaisePropertyChanged("HasOrder");
                    this.OnHasOrderChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'HasPaging' value.
        /// </summary>
        [DataMember()]
        [Editable(false)]
        [ReadOnly(true)]
        public bool HasPaging
        {
            get
            {
                return this._HasPaging;
            }
            set
            {
                if ((this._HasPaging != value))
                {
                    this.OnHasPagingChanging(value);
                    // Same shortened sequence as HasCategory; changing the paging flag does not
                    // touch PageIndex or PageSize.
                    this.ValidateProperty("HasPaging", value);
                    this._HasPaging = value;
                    this.RaisePropertyChanged("HasPaging");
                    this.OnHasPagingChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ImageSize' value.
        /// </summary>
        [DataMember()]
        public PreviewImageSize ImageSize
        {
            get
            {
                return this._ImageSize;
            }
            set
            {
                // Whether notifications fire depends on the inequality operator of
                // PreviewImageSize; the setter does no other comparison.
                if ((this._ImageSize != value))
                {
                    this.OnImageSizeChanging(value);
                    this.RaiseDataMemberChanging("ImageSize");
                    this.ValidateProperty("ImageSize", value);
                    this._ImageSize = value;
                    this.RaiseDataMemberChanged("ImageSize");
                    this.OnImageSizeChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Order' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> Order
        {
            get
            {
                return this._Order;
            }
            set
            {
                // Nullable comparison: null and any int differ, so clearing Order after it held a
                // value still runs the full sequence.
                if ((this._Order != value))
                {
                    this.OnOrderChanging(value);
                    this.RaiseDataMemberChanging("Order");
                    this.ValidateProperty("Order", value);
                    this._Order = value;
                    this.RaiseDataMemberChanged("Order");
                    this.OnOrderChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PageIndex' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> PageIndex
        {
            get
            {
                return this._PageIndex;
            }
            set
            {
                // The setter checks only for change and enforces no range, so zero or negative
                // page values are stored as given unless ValidateProperty reports them.
                if ((this._PageIndex != value))
                {
                    this.OnPageIndexChanging(value);
                    this.RaiseDataMemberChanging("PageIndex");
                    this.ValidateProperty("PageIndex", value);
                    this._PageIndex = value;
                    this.RaiseDataMemberChanged("PageIndex");
                    this.OnPageIndexChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PageSize' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> PageSize
        {
            get
            {
                return this._PageSize;
            }
            set
            {
                // Same rule as PageIndex: any int or null is stored when it differs from the
                // current value, with no check against PageIndex.
                if ((this._PageSize != value))
                {
                    this.OnPageSizeChanging(value);
                    this.RaiseDataMemberChanging("PageSize");
                    this.ValidateProperty("PageSize", value);
                    this._PageSize = value;
                    this.RaiseDataMemberChanged("PageSize");
                    this.OnPageSizeChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'SearchTag' value.
        /// </summary>
        [DataMember()]
        public string SearchTag
        {
            get
            {
                return this._SearchTag;
            }
            set
            {
                // Compares string contents; null and the empty string are distinct states and
                // switching between them raises the notifications.
                if ((this._SearchTag != value))
                {
                    this.OnSearchTagChanging(value);
                    this.RaiseDataMemberChanging("SearchTag");
                    this.ValidateProperty("SearchTag", value);
                    this._SearchTag = value;
                    this.RaiseDataMemberChanged("SearchTag");
                    this.OnSearchTagChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'UserId' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<Guid> UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                // A nullable Guid: null differs from every Guid value, including default(Guid), so
                // switching between the two raises the notifications.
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
