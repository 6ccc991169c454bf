using System;
using Common.baseModel;
using Microsoft.Practices.Prism.ViewModel;

namespace Common.Models
{
    /// <summary>
    /// Contain information about template store
    /// </summary>
    public class TemplateStore : BaseModel
    {
        /// <summary>
        /// Id of item in database
        /// </summary>
        private int templateId;

        /// <summary>
        /// Template name
        /// </summary>
        private string name;

        /// <summary>
        /// Owner id in database
        /// </summary>
        private Guid? ownerId;

        /// <summary>
        /// Value indicating is template private
        /// </summary>
        private bool? isPrivate;

        /// <summary>
        /// Data of template
        /// </summary>
        private byte[] templateData;

        /// <summary>
        /// Creation date
        /// </summary>
        private DateTime? created;

        /// <summary>
        /// Count of usage
        /// </summary>
        private int? used;

        /// <summary>
        /// Category of template
        /// </summary>
        private int? category;

        /// <summary>
        /// Name of owner
        /// </summary>
        private string ownerName;

        /// <summary>
        /// Preview of template
        /// </summary>
        private byte[] screenPreview;

        /// <summary>
        /// Preview of template in small size
        /// </summary>
        private byte[] screenPreviewSmall;

        /// <summary>
        /// Empty instance
        /// </summary>
        private static TemplateStore emptyStore;

        /// <summary>
        /// Gets or sets byte array that contain Preview of template (image)
        /// </summary>
        public byte[] ScreenPreview 
        {
            get
            {
                return screenPreview;
            }
            set
            {
                // Byte arrays are compared by reference, so assigning a new array with the same
                // contents still raises a change notification.
                if (screenPreview != value)
                {
                    screenPreview = value;
                    this.OnPropertyChanged("ScreenPreview");
                }
            }
        }

        /// <summary>
        /// Gets or sets byte array that contain Preview of template in small size (image)
        /// </summary>
        public byte[] ScreenPreviewSmall
        {
            get
            {
                return screenPreviewSmall;
            }
            set
            {
                if (screenPreviewSmall != value)
                {
                    screenPreviewSmall = value;
                    this.OnPropertyChanged("ScreenPreviewSmall");
                }
            }
        }

        /// <summary>
        /// Gets or sets Name of Owner of item in list
        /// </summary>
        public string OwnerName
        {
            get
            {
                return ownerName;
            }
            set
            {
                if (ownerName != value)
                {
                    ownerName = value;
                    this.OnPropertyChanged("OwnerName");
                }
            }
        }





        /// <summary>
        /// Gets or sets templateId. Value indicating Id of item in database
        /// </summary>
        public int TemplateId
        {
            get
            {
                return templateId;
            }
            set
            {
                // The equality guard keeps bindings from being notified when a setter assigns the
                // value already held.
                if (templateId != value)
                {
                    templateId = value;
                    this.OnPropertyChanged("TemplateId");
                }
            }
        }

        /// <summary>
        /// Gets or sets value indicating template name.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                if (name != value)
                {
                    name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets value indicating OwnerId in database, or null for general item.
        /// </summary>
        public Guid? OwnerId
        {
            get
            {
                return ownerId;
            }
            set
            {
                // Nullable comparison here treats two nulls as equal and null against any Guid as
                // different, so clearing the owner raises a notification.
                if (ownerId != value)
                {
                    ownerId = value;
                    this.OnPropertyChanged("OwnerId");
                }
            }
        }

        /// <summary>
        /// Gets or sets value indicating is template only for user with this Id, or null.
        /// </summary>
        public bool? IsPrivate
        {
            get
            {
                return isPrivate;
            }
            set
            {
                if (isPrivate != value)
                {
                    isPrivate = value;
                    this.OnPropertyChanged("IsPrivate");
                }
            }
        }

        /// <summary>
        /// Gets or sets Value indicating Data of template. Save and load screen information.
        /// </summary>
        public byte[] TemplateData
        {
            get
            {
                return templateData;
            }
            set
            {
                // A reference comparison as with the previews: only a new array instance is seen
                // as a change, and changes made inside the existing array raise nothing.
                if (templateData != value)
                {
                    templateData = value;
                    this.OnPropertyChanged("TemplateData");
                }
            }
        }

        /// <summary>
        /// Gets or sets value indicating creation date
        /// </summary>
        public DateTime? Created
        {
            get
            {
                return created;
            }
            set
            {
                if (created != value)
                {
                    created = value;
                    this.OnPropertyChanged("Created");
                }
            }
        }

        /// <summary>
        /// Gets or sets count of how many screen is used in project
        /// </summary>
        public int? Used
        {
            get
            {
                return used;
            }
            set
            {
                if (used != value)
                {
                    used = value;
                    this.OnPropertyChanged("Used");
                }
            }
        }

        /// <summary>
        /// Empty TemplateStore instance, containing no information
        /// </summary>
        public static TemplateStore Empty
        {
            get
            {                
                // The check is not locked, so two threads arriving together could each create an
                // instance; otherwise every caller gets the same shared object.
                if (emptyStore == null)
                    emptyStore = new TemplateStore();
                // Empty is one shared mutable instance, so setting a property on it changes it for
                // every other user of Empty.
                return emptyStore;
            }
        }


        /// <summary>
        /// Gets or sets Value indicating Category (Type of template).
        /// App.CategoryName[category] return name of category,
        /// null = user category
        /// </summary>
        public int? Category
        {
            get
            {
                return category;
            }
            set
            {
                // A null category means a user category, so moving between null and a number is a
                // real change and raises a notification.
                if (category != value)
                {
                    category = value;
                    this.OnPropertyChanged("Category");
                }
            }
        }

    }
}
