#pragma warning disable 1591

namespace TeldeRex.Collaboration.DuplexCollaborationService {
    using System;
    using System.ComponentModel;

    public class NotifyCommandMessageReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Positional payload: slot 0 project id, 1 run id, 2 sender id, then screen, command and
        /// control fields through slot 8; the array is stored as given.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The exception and cancelled values go to the base class, and the getters check them
        /// before touching results, so results is never read when an error is set.
        /// </summary>
        public NotifyCommandMessageReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int projectId {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing cast: slot 0 must hold a boxed int exactly; a boxed long or a string
                // there throws InvalidCastException, and a null slot throws
                // NullReferenceException.
                return ((int)(this.results[0]));
            }
        }

        public System.Guid runId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Guid)(this.results[1]));
            }
        }
        
        public System.Guid senderId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Guid)(this.results[2]));
            }
        }
        
        public string screenId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public string commandType {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        /// <summary>
        /// Here the command is raw bytes, unlike the string command of the screen notification; a
        /// null slot simply returns null.
        /// </summary>
        public byte[] command {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[5]));
            }
        }
        
        public string controlId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        
        public string type {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[7]));
            }
        }
        
        public string controlName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[8]));
            }
        }
    }

    /// <summary>
    /// Same positional scheme for screen-level notifications, with screen name, command text,
    /// order, link id and duplicated screen id in slots 4 to 8.
    /// </summary>
    public class NotifyScreenCommandMessageReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public NotifyScreenCommandMessageReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int projectId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }

        public System.Guid runId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Guid)(this.results[1]));
            }
        }
        
        public System.Guid senderId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Guid)(this.results[2]));
            }
        }
        
        public string screenId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public string screenName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        public string command {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        
        /// <summary>
        /// Like projectId, slot 6 must hold a boxed int, or the unboxing cast throws.
        /// </summary>
        public int order {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[6]));
            }
        }
        
        public string linkId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[7]));
            }
        }
        
        public string duplicatedScreenId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[8]));
            }
        }
    }

    /// <summary>
    /// Three-slot payload: project id, the save flag as a boxed bool, and a user id as a Guid.
    /// </summary>
    public class NotifyStartSyncMessageReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public NotifyStartSyncMessageReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int projectId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }

        public bool saveToDB {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
        
        public System.Guid newUserID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Guid)(this.results[2]));
            }
        }
    }

    /// <summary>
    /// Reads only slot 0, so an array with extra slots still works, but an empty one throws
    /// IndexOutOfRangeException.
    /// </summary>
    public class NotifyFinishSyncMessageReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public NotifyFinishSyncMessageReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int projectId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
