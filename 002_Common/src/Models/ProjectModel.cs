/*
 * Describes one project for display: its ID, name, dates, path, the current user's role, sharing
 * state and an optional SettingsModel. Most setters raise OnPropertyChanged with their own
 * property name so bound views refresh. Setting LastChanged also announces LastChangedString,
 * because that string is derived from it. The creation date and owner are fixed by the
 * constructor. The owner check compares against the current user held globally in UserInformation.
 */
using System;
using System.Collections.Generic;
using Common.baseModel;
using Common.StaticInformation;
using Common.Models;

namespace Common.Models
{
    public class ProjectModel:BaseModel
    {
        private DateTime? createdDt;
        private int projectID;
        private string projectName;
        private DateTime? lastChanged;
        private string projectPath;
        private string userRole;
        /// <summary>
        /// Readonly and set only by the constructor, so a project's owner cannot change after the
        /// instance is created.
        /// </summary>
        private readonly Guid ownerID;
        private int userCount;
        private bool isPublic;
        private string publicLink;
        private SettingsModel settings;
        public int ProjectID
        {
            get { return this.projectID; }
            set
            {
                this.projectID = value;
                OnPropertyChanged("ProjectID");
            }
        }
        public string ProjectName
        {
            get { return this.projectName; }
            set
            {
                this.projectName = value;
                OnPropertyChanged("ProjectName");
            }
        }
        /// <summary>
        /// Formatted with the current culture's short date pattern, and it fails in the same way as
        /// CreatedDt when no creation date was given.
        /// </summary>
        public string Created
        {
            get { return this.CreatedDt.ToShortDateString(); }
            
        }
        /// <summary>
        /// Reads createdDt.Value, so it throws InvalidOperationException when the constructor
        /// received a null creation date.
        /// </summary>
        public DateTime CreatedDt
        {
            get { return this.createdDt.Value; }
            
        }
        public DateTime? LastChanged
        {
            get { return this.lastChanged; }
            set { 
                this.lastChanged = value;
                OnPropertyChanged("LastChanged");
                OnPropertyChanged("LastChangedString");
            }
        }
        public string LastChangedString
        {
            // A null LastChanged becomes default(DateTime), so the string shows the first day of
            // year 1 rather than being empty.
            get { return LastChanged.GetValueOrDefault().ToShortDateString(); }
        }
        public string ProjectPath
        {
            get { return this.projectPath; }
            set
            {
                this.projectPath = value;
                OnPropertyChanged("ProjectPath");
            }
        }
        public string UserRole
        {
            get { return this.userRole; }
            set
            {
                this.userRole = value;
                OnPropertyChanged("UserRole");
            }
        }

        public Guid OwnerID
        {
            get { return this.ownerID; }
        }
        public bool CurrentUrerRoleIsOwner
        {
            // True only when the user in UserInformation.CurrentUserModel has this project's
            // OwnerID. The UserRole string is not consulted.
            get { return UserInformation.CurrentUserModel.UserId == this.OwnerID; }
        }
        /// <summary>
        /// Raises no change notification, so views bound to UserCount are not told when the
        /// settings object is replaced.
        /// </summary>
        public SettingsModel Settings
        {
            get { return settings; }
            set
            {
                settings = value;
            }
        }
        /// <summary>
        /// With a team in Settings the count comes from TeamList and the setter's value is ignored.
        /// </summary>
        public int UserCount
        {
            get {
                // Example: with a TeamList of 4 users and userCount 10, the getter returns 4. With
                // Settings null it returns 10.
                if(this.Settings != null && this.Settings.TeamList != null)
                return this.Settings.TeamList.Count;
                else return this.userCount;
            }
            set { this.userCount = value; }
        }
        public bool IsPublic
        {
            get { return isPublic; }
            set
            {
                isPublic = value;
                OnPropertyChanged("IsPublic");
            }
        }
        public string PublicLink
        {
            get { return publicLink; }
            set
            {
                publicLink = value;
                OnPropertyChanged("PublicLink");
            }
        }
        public ProjectModel(int projectID, string projectName,DateTime? created,Guid ownerID)
        {
            this.projectID = projectID;
            this.projectName = projectName;
            this.createdDt = created;
            this.ownerID = ownerID;
            // Every new instance starts with the role "Owner" whatever ownerID is, until UserRole
            // is set.
            this.userRole = "Owner";

        }
    }
}
