/*
 * Describes an archived private project as a bindable model built on BaseModel: its archive ID,
 * archive date, owning user ID and name. Setters store and then notify. ArchiveDataTimeToString
 * has no field of its own and is derived from ArchiveDataTime, so the date setter raises
 * notifications for both names.
 */
using Common.baseModel;
using System;

namespace Common.Models
{
    public class ArchiveProjectModel : BaseModel
    {
        int pArchivePrivateProjectID;
        public int ArchivePrivateProjectID
        {
            get
            {
                return pArchivePrivateProjectID;
            }
            set
            {
                pArchivePrivateProjectID = value;
                OnPropertyChanged("ArchivePrivateProjectID");
            }
        }

        /// <summary>
        /// Formats ArchiveDataTime with ToShortDateString, which uses the current culture. Bound
        /// views refresh this text only because the ArchiveDataTime setter also notifies this name.
        /// </summary>
        public string ArchiveDataTimeToString
        {
            get
            {
                return ArchiveDataTime.ToShortDateString();
            }
        }

        /// <summary>
        /// Holds DateTime.MinValue until assigned.
        /// </summary>
        DateTime pArchiveDataTime;
        public DateTime ArchiveDataTime
        {
            get
            {
                return pArchiveDataTime;
            }
            set
            {
                pArchiveDataTime = value;
                OnPropertyChanged("ArchiveDataTime");
                // Without this second notification, a bound display of the short date string would
                // keep showing the previous date.
                OnPropertyChanged("ArchiveDataTimeToString");
            }
        }

        Guid pUserID;
        public Guid UserID
        {
            get
            {
                return pUserID;
            }
            set
            {
                pUserID = value;
                OnPropertyChanged("UserID");
            }
        }

        string pProjectName;
        public string ProjectName
        {
            get
            {
                return pProjectName;
            }
            set
            {
                pProjectName = value;
                OnPropertyChanged("ProjectName");
            }
        }

        public ArchiveProjectModel()
        {
        }
    }
}
