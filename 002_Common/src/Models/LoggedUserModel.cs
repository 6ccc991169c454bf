/*
 * Holds the signed-in user's identity, credentials, account dates, activation and authorization
 * flags, per-feature permissions, screen limit per project and price plan name. Every member is an
 * auto-property, so setting one raises no PropertyChanged even though the class derives from
 * BaseModel. Only MaxScreensInProject is given a starting value in the constructor. Every other
 * member starts at its type default: false for flags, null for strings, dates and Color.
 */
using Common.baseModel;
using System;
namespace Common.Models
{
    public class LoggedUserModel : BaseModel
    {
        /// <summary>
        /// Because this is a public const, other assemblies compile its value of 1 into their own
        /// code when they are built.
        /// </summary>
        public const int DEFOULT_MAX_SCREEN_COUNT = 1;
        public LoggedUserModel()
        {
            MaxScreensInProject = DEFOULT_MAX_SCREEN_COUNT;
        }

        public Guid UserId
        {
            get;
            set;
        }

        public string Name{
			get;
			set;}

		public string Password{
			get;
			set;}

		public string NickName{
			get;
			set;}

		public string Email{
			get;
			set;}

        
        /// <summary>
        /// Nullable, so null means no color is stored, which is distinct from 0.
        /// </summary>
        public int? Color
        {
            get;
            set;
        }

        public bool IsActivated
        {
            get;
            set;
        }

        public DateTime? RegistrationnDate
        {
            get;
            set;
        }

        public DateTime? LastActivityDate
        {
            get;
            set;
        }

        public bool AllowCollaboration
        {
            get;
            set;
        }

        public bool AllowExport
        {
            get;
            set;
        }

        public bool AllowArchivation
        {
            get;
            set;
        }
        public bool AllowSubversion
        {
            get;
            set;
        }

        public bool AllowFtpBackup
        {
            get;
            set;
        }

        public bool IsAuthorized
        {
            get;
            set;
        }

        public bool AllowSaveAs
        {
            get;
            set;
        }
        
        public bool AllowLocalLoad
        {
            get;
            set;
        }

        public int MaxScreensInProject
        {
            get;
            set;
        }

        public bool IsInformed
        {
            get;
            set;
        }
        
        public string UserpricePlan
        {
            get;
            set;
        }
    }
}
