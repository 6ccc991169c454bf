/*
 * Holds one collaboration session record as a bindable model: session and project IDs, an ordering
 * number, a raw byte payload and an optional timestamp. Each setter stores the value first and
 * then raises a notification through the inherited OnPropertyChanged with the property's own name,
 * so listeners read the new value. No setter compares old and new values, so assigning an
 * unchanged value still notifies.
 */
using System;

namespace Common
{
    public class CollaborationSessionModel : baseModel.BaseModel
    {
        private int pSessionID;
        public int SessionID
        {
            get
            {
                return pSessionID;
            }
            set
            {
                pSessionID = value;
                OnPropertyChanged("SessionID");
            }
        }

        private int pProjectID;
        public int ProjectID
        {
            get
            {
                return pProjectID;
            }
            set
            {
                pProjectID = value;
                OnPropertyChanged("ProjectID");
            }
        }

        private int pOrder;
        public int Order
        {
            get
            {
                return pOrder;
            }
            set
            {
                pOrder = value;
                OnPropertyChanged("Order");
            }
        }
        
        /// <summary>
        /// The backing field is named pProjectModel but is exposed and notified as ProjectData; the
        /// array reference is stored as given, not copied.
        /// </summary>
        private byte[] pProjectModel;
        public byte[] ProjectData
        {
            get
            {
                return pProjectModel;
            }
            set
            {
                pProjectModel = value;
                OnPropertyChanged("ProjectData");
            }
        }

        /// <summary>
        /// Nullable, so it stays null until a value is assigned.
        /// </summary>
        private DateTime? pTime;
        public DateTime? Time
        {
            get
            {
                return pTime;
            }
            set
            {
                pTime = value;
                OnPropertyChanged("Time");
            }
        }

        public CollaborationSessionModel()
        {
        }
    }
}
