/*
 * Keeps a project's subscription limits, save options, FTP settings, change log and team
 * membership. Team members are held three ways: TeamList holds everyone, TeamUserList holds role 3
 * users and TeamReviewerList holds role 4 users. EditorsCount and ReviewersCount track the sizes
 * of the two role lists. AddTeamUser, RemoveTeamUser and ChangeRole keep these lists and counts in
 * step, then announce the two "count/limit" strings. Apart from those methods, only the ChangeLog
 * setter raises a notification.
 */
using System;
using System.Collections.Generic;
using Common.baseModel;
using System.Collections.ObjectModel;



namespace Common.Models
{
    public class SettingsModel:BaseModel
    {
        private string changeLog;
        private int subscriptionId;
        private int projectId;
        private int maxStorage;
        private DateTime creationDate;
        private bool allowWebSave;
        private bool allowLocalSave;
        private List<UserModel> teamList;
        private FtpSettingsModel ftpSettings;
        private int screensCount;
        private int maxScreensCount;
        private int editorsCount;
        private int maxEditorCount;
        private int reviewersCount;
        private int maxReviewersCount;
        private ObservableCollection<UserModel> teamUserList;
        private ObservableCollection<UserModel> teamReviewerList;
        private ObservableCollection<CollaborationSessionModel> subversions;


        /// <summary>
        /// Every collection and the FTP settings are created here, so they start empty rather than
        /// null. The setters can still replace them with any value, including null.
        /// </summary>
        public SettingsModel()
        {
            
            teamList = new List<UserModel>();
            teamUserList = new ObservableCollection<UserModel>();
            teamReviewerList = new ObservableCollection<UserModel>();
            subversions = new ObservableCollection<CollaborationSessionModel>();
            ftpSettings = new FtpSettingsModel();
            
            
        }

        public int SubscriptionId
        {
            get { return subscriptionId; }
            set { subscriptionId = value; }
        }
        public int ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }
        public int MaxStorage
        {
            get { return maxStorage; }
            set { maxStorage = value; }
        }
        public DateTime CreationDate
        {
            get { return creationDate; }
            set { creationDate = value; }
        }
        public bool AllowWebSave
        {
            get { return allowWebSave; }
            set { allowWebSave = value; }
        }
        public bool AllowLocalSave
        {
            get { return allowLocalSave; }
            set { allowLocalSave = value; }
        }
        /// <summary>
        /// ProjectModel.UserCount returns this list's Count whenever Settings and this list are
        /// non-null.
        /// </summary>
        public List<UserModel> TeamList
        {
            get
            {
                return teamList;
            }
            set
            {
                teamList = value;
            }
        }
        public FtpSettingsModel FtpSettings
        {
            get { return ftpSettings; }
            set { ftpSettings = value; }
        }
        public string ChangeLog
        {
            get { return changeLog; }
            set
            {
                changeLog = value;
                OnPropertyChanged("ChangeLog");
            }
        } 

        public int ScreensCount
        {
            get { return screensCount; }
            set { screensCount = value; }
        }
        public int MaxScreensCount
        {
            get { return maxScreensCount; }
            set { maxScreensCount = value; }
        }
        public int EditorsCount
        {
            get { return editorsCount; }
            set { editorsCount = value; }
        }
        public int MaxEditorCount
        {
            get { return maxEditorCount; }
            set { maxEditorCount = value; }
        }
        public int ReviewersCount
        {
            get { return reviewersCount; }
            set { reviewersCount = value; }
        }

        public int MaxReviewersCount
        {
            get { return maxReviewersCount; }
            set { maxReviewersCount = value; }
        }

        public string ReviewersCountString
        {
            // Example: 2 reviewers with a limit of 5 gives "2/5". Nothing clamps the value, so a
            // count above its limit is shown as it is.
            get { return string.Format("{0}/{1}", this.ReviewersCount, this.MaxReviewersCount); }
        }
        public string EditorsCountString
        {
            get { return string.Format("{0}/{1}", this.EditorsCount, this.MaxEditorCount); }
        }
        
        /// <summary>
        /// Filled by the team methods below with role 3 users only. Replacing the collection
        /// through this setter does not change EditorsCount.
        /// </summary>
        public ObservableCollection<UserModel> TeamUserList
        {
            get { return teamUserList; }
            set { teamUserList = value; }
        }
        public ObservableCollection<UserModel> TeamReviewerList
        {
            get { return teamReviewerList; }
            set { teamReviewerList = value; }
        }

        public ObservableCollection<CollaborationSessionModel> Subversions
        {
            get { return subversions; }
            set { subversions = value; }
        }


        #region Functions

        /// <summary>
        /// Adds the user to TeamList whatever the role, but only roles 3 and 4 also go into a role
        /// list and raise a count. No duplicate check is made, so adding the same user twice counts
        /// them twice. Example: adding a role 4 user when the reviewers show 1/3 makes
        /// ReviewersCountString "2/3".
        /// </summary>
        public void AddTeamUser(UserModel user)
        {
            this.TeamList.Add(user);
            switch(user.UserRoleID)
            {
                case 3:
                    this.TeamUserList.Add(user);
                    this.EditorsCount += 1;
                    break;
                case 4:
                    this.TeamReviewerList.Add(user);
                    this.ReviewersCount += 1;
                    break;
            }
            OnPropertyChanged("EditorsCountString");
            OnPropertyChanged("ReviewersCountString");
            

        }
        /// <summary>
        /// Chooses the role list and count from the user's current UserRoleID. That role must be
        /// the one the user had when added, or the wrong list and count are changed.
        /// </summary>
        public void RemoveTeamUser(UserModel user)
        {
            this.TeamList.Remove(user);
            switch (user.UserRoleID)
            {
                case 3:
                    this.TeamUserList.Remove(user);
                    this.EditorsCount -= 1;
                    break;
                case 4:
                    this.TeamReviewerList.Remove(user);
                    this.ReviewersCount -= 1;
                    break;
            }
            OnPropertyChanged("EditorsCountString");
            OnPropertyChanged("ReviewersCountString");
        }

        /// <summary>
        /// Moves the user between the role lists without touching TeamList. It first undoes the old
        /// role's list entry and count, then writes newRoleId onto the user and applies the new
        /// role. Example: changing an editor (3) to a reviewer (4) turns 3/5 editors and 1/2
        /// reviewers into 2/5 and 2/2. Roles other than 3 and 4 have no list, so changing to one of
        /// them only removes the user from the old role's list.
        /// </summary>
        public void ChangeRole(UserModel user, int newRoleId)
        {
            // When the role is unchanged, returning here means nothing is removed, re-added or
            // announced.
            if (user.UserRoleID == newRoleId)
                return;
            switch(user.UserRoleID)
            {
                case 3:
                    this.TeamUserList.Remove(user);
                    this.EditorsCount -= 1;
                    break;
                case 4:
                    this.TeamReviewerList.Remove(user);
                    this.ReviewersCount -= 1;
                    break;
            }

            // The change is made on the user object itself, so every other holder of this
            // UserModel sees the new role.
            user.UserRoleID = newRoleId;
            switch (user.UserRoleID)
            {
                case 3:
                    this.TeamUserList.Add(user);
                    this.EditorsCount += 1;
                    break;
                case 4:
                    this.TeamReviewerList.Add(user);
                    this.ReviewersCount += 1;
                    break;
            }

            // Both strings are announced even when only one of the counts changed.
            OnPropertyChanged("EditorsCountString");
            OnPropertyChanged("ReviewersCountString");
        }

        #endregion
    }
}
