/*
 * Bindable record of one archived project. Each setter stores its value and raises a
 * property-changed notification through BaseModel, so bound views refresh. The setters raise the
 * notification even when the new value equals the old one.
 */
using Common.baseModel;
using System;

namespace Common
{
    public class ArchiveProjectModel : BaseModel
    {
        private int archivePrivateProjectID;
        public int ArchivePrivateProjectID
        {
            get
            {
                return archivePrivateProjectID;
            }

            set
            {
                archivePrivateProjectID = value;
                OnPropertyChanged("ArchivePrivateProjectID");
            }
        }

        private DateTime archiveDataTime;

        /// <summary>
        /// Read-only date text in the current culture's short date pattern. It has no setter, so
        /// bound views refresh it only when the ArchiveDataTime setter raises its name.
        /// </summary>
        public string ArchiveDataTimeToString
        {
            get
            {
                return archiveDataTime.ToShortDateString();
            }
        }

        public DateTime ArchiveDataTime
        {
            get
            {
                return archiveDataTime;
            }

            set
            {
                archiveDataTime = value;
                OnPropertyChanged("ArchiveDataTime");
                // Raised here because the formatted text is derived from this field; without it,
                // bound views would keep showing the old date.
                OnPropertyChanged("ArchiveDataTimeToString");
            }
        }


        private Guid userID;
        public Guid UserID
        {
            get
            {
                return userID;
            }

            set
            {
                userID = value;
                OnPropertyChanged("UserID");
            }
        }

        private string projectName;
        public string ProjectName
        {
            get
            {
                return projectName;
            }

            set
            {
                projectName = value;
                OnPropertyChanged("ProjectName");
            }
        }
    }
}
