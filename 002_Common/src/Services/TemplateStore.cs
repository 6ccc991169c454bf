/*
 * Bindable row for one template in a list. Every setter compares the new value with the stored one
 * and only assigns it and raises a BaseModel property-changed notification when they differ, so
 * repeated assignments of the same value stay silent. Most fields are nullable, unlike the
 * matching non-nullable ones on ITemplateService.
 */
using Common.baseModel;
using System;

namespace Common.Services
{
    public class TemplateStore : BaseModel
    {
        private int templateId;

        public int TemplateId
        {
            get { return templateId; }
            set 
            {
                // Equal values are skipped: setting 5 over 5 raises nothing, while setting 6 over
                // 5 raises TemplateId once.
                if (templateId != value)
                {
                    templateId = value;
                    OnPropertyChanged("TemplateId");
                }
            }
        }
        
        private string name;

        public string Name
        {
            get { return name; }
            set 
            {
                // String inequality compares contents, so a new string with the same characters
                // raises nothing.
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        
        private Guid? ownerId;

        public Guid? OwnerId
        {
            get { return ownerId; }
            set 
            {
                // Lifted comparison on the nullable: null over null counts as equal and stays
                // silent, while null to a Guid raises.
                if (ownerId != value)
                {
                    ownerId = value;
                    OnPropertyChanged("OwnerId");
                }
            }
        }
        
        private bool? isPrivate;

        public bool? IsPrivate
        {
            get { return isPrivate; }
            set 
            {
                if (isPrivate != value)
                {
                    isPrivate = value;
                    OnPropertyChanged("IsPrivate");
                }
            }
        }
        
        private byte[] templateData;

        public byte[] TemplateData
        {
            get { return templateData; }
            set 
            {
                // Arrays compare by reference. A different array with identical bytes still
                // raises, while changing bytes inside the current array raises nothing because the
                // setter never runs.
                if (templateData != value)
                {
                    templateData = value;
                    OnPropertyChanged("TemplateData");
                }
            }
        }

        private DateTime? created;

        public DateTime? Created
        {
            get { return created; }
            set 
            {
                // Also lifted: null and a DateTime differ, so a change in either direction raises.
                if (created != value)
                {
                    created = value;
                    OnPropertyChanged("Created");
                }
            }
        }

        private int? used;

        public int? Used
        {
            get { return used; }
            set 
            {
                // Null and 0 are unequal here, so changing a count of 0 to null raises.
                if (used != value)
                {
                    used = value;
                    OnPropertyChanged("Used");
                }
            }
        }

        private int? category;

        public int? Category
        {
            get { return category; }
            set 
            {
                if (category != value)
                {
                    category = value;
                    OnPropertyChanged("Category");
                }
            }
        }

        private byte[] screenPreview;

        public byte[] ScreenPreview
        {
            get { return screenPreview; }
            set 
            {
                // Same reference rule as TemplateData.
                if (screenPreview != value)
                {
                    screenPreview = value;
                    OnPropertyChanged("ScreenPreview");
                }
            }
        }

        private string ownerName;

        public string OwnerName
        {
            get { return ownerName; }
            set
            {
                // Same value rule as Name.
                if (ownerName != value)
                {
                    ownerName = value;
                    OnPropertyChanged("OwnerName");
                }
            }
        }
    }
}
