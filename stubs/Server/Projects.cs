// Stand-in for the program's project service: the projects and their data, their team (members by e-mail, an unknown
// address becoming a temporary user invited by mail), their versions, their public link and the screens shared by
// mail, as the RIA domain service's project operations answer them. Roles: 2 owner, 3 editor, 4 reviewer; the owner
// is not in the team list.
using System;
using System.Collections.Generic;
using System.Linq;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.DTO;

namespace Server
{
    public sealed partial class Store
    {
        public readonly List<StoredProject> Projects = new List<StoredProject>();

        private int lastProjectId, lastVersionId;

        public StoredProject AddProject(string name, Guid ownerId, byte[] data)
        {
            var project = new StoredProject { Id = ++lastProjectId, Name = name, OwnerId = ownerId, Data = data, Created = DateTime.Now, LastChanged = DateTime.Now };
            Projects.Add(project);
            return project;
        }

        public SubVersionDTO AddVersion(StoredProject project, byte[] data)
        {
            var version = new SubVersionDTO { SessionID = ++lastVersionId, ProjectID = project.Id, Order = project.Versions.Count + 1, Time = DateTime.Now };
            project.Versions.Add(version);
            project.VersionData[version.SessionID] = data;
            return version;
        }

        /// <summary>The project with this id; an unknown id fails the operation.</summary>
        public StoredProject Project(int projectId)
        {
            StoredProject project = Projects.FirstOrDefault(p => p.Id == projectId);
            if (project == null)
                throw new InvalidOperationException("There is no project " + projectId + ".");
            return project;
        }
    }

    public sealed class StoredProject
    {
        public int Id;
        public string Name;
        public Guid OwnerId;
        public byte[] Data;
        public DateTime Created, LastChanged;
        public bool IsArchive;
        public string PublicLink;
        public string ChangeLog = "";
        public FtpSettingsDTO FtpSettings;
        public readonly List<TeamMember> Team = new List<TeamMember>();
        public readonly List<SubVersionDTO> Versions = new List<SubVersionDTO>();
        public readonly Dictionary<int, byte[]> VersionData = new Dictionary<int, byte[]>();
    }

    /// <summary>A member of a project's team: a user, or a temporary user known by the address invited.</summary>
    public sealed class TeamMember
    {
        public Guid UserId;
        public string Email;
        public int RoleId;
        public bool IsTempUser;
    }

    public sealed class ProjectOperations : DomainOperations
    {
        public const int OwnerRole = 2, EditorRole = 3, ReviewerRole = 4;

        public ProjectItemDTO CreateProject(string projectName, Guid userId, byte[] projectData)
        {
            return Item(Store.AddProject(projectName, userId, projectData), null);
        }

        public ProjectItemDTO UpdateProjectData(int projectId, byte[] data, string comment)
        {
            StoredProject project = Store.Project(projectId);
            project.Data = data;
            project.LastChanged = DateTime.Now;
            if (!string.IsNullOrEmpty(comment))
                project.ChangeLog += project.LastChanged + " " + comment + Environment.NewLine;
            return Item(project, null);
        }

        public ProjectDataDTO GetProjectData(int projectId)
        {
            return Data(Store.Project(projectId));
        }

        public ProjectItemDTO GetProject(int projectId)
        {
            return Item(Store.Project(projectId), null);
        }

        /// <summary>The user's own projects, the archived ones with IsArchive.</summary>
        public IEnumerable<ProjectItemDTO> GetProjectsByUser(Guid userId)
        {
            return Store.Projects.Where(p => p.OwnerId == userId).Select(p => Item(p, null)).ToList();
        }

        /// <summary>The projects the user is a member of, with the user's role.</summary>
        public IEnumerable<ProjectItemDTO> GetTeamsProjectsByUser(Guid userId)
        {
            UserDTO user = Store.Users.FirstOrDefault(u => u.UserId == userId);
            return Store.Projects.Where(p => !p.IsArchive).Select(p => new { Project = p, Member = Member(p, userId, user) })
                .Where(p => p.Member != null).Select(p => Item(p.Project, p.Member)).ToList();
        }

        public bool DeleteProject(int projectId)
        {
            return Store.Projects.Remove(Store.Project(projectId));
        }

        public bool ArchiveProject(int projectId)
        {
            Store.Project(projectId).IsArchive = true;
            return true;
        }

        public bool UnzipArchive(int projectId)
        {
            Store.Project(projectId).IsArchive = false;
            return true;
        }

        public bool RenameProject(int projectId, string name)
        {
            Store.Project(projectId).Name = name;
            return true;
        }

        public bool SaveFtpSettings(int projectId, FtpSettingsDTO ftpSettings)
        {
            Store.Project(projectId).FtpSettings = ftpSettings;
            return true;
        }

        /// <summary>The project shared under this link, or the screens shared by mail under it.</summary>
        public ProjectDataDTO GetPublicProjectData(string link)
        {
            StoredProject project = Store.Projects.FirstOrDefault(p => p.PublicLink != null && p.PublicLink == link);
            return project == null ? null : Data(project);
        }

        /// <summary>The member of the project's team with this login, as the co-editing chat shows it.</summary>
        public ChatUserDTO GetChatUserBydLogin(string login, int projectId)
        {
            StoredProject project = Store.Project(projectId);
            UserDTO user = Store.FindUser(login);
            if (user == null)
                return null;
            TeamMember member = Member(project, user.UserId, user);
            return new ChatUserDTO { UserId = user.UserId, FriendlyName = user.NickName ?? user.UserName, Color = user.Color, RoleId = member != null ? member.RoleId : OwnerRole };
        }

        public SubscriptionDTO GetSubscriptionsByProject(int projectId)
        {
            StoredProject project = Store.Project(projectId);
            return new SubscriptionDTO
            {
                SubscriptionId = project.Id,
                ProjectId = project.Id,
                CreationDate = project.Created,
                AllowWebSave = true,
                AllowLocalSave = true,
                ChangeLog = project.ChangeLog,
                FtpSettings = project.FtpSettings ?? new FtpSettingsDTO(),
                TeamUsers = project.Team.Select(TeamUser).ToList(),
                SubVersions = project.Versions.ToList()
            };
        }

        /// <summary>Adds the address to the team; an address no user has becomes a temporary user. Either way it is invited by mail.</summary>
        public TeamUserDTO AddUserToTeamByEmail(string userEmail, int projectId, int role)
        {
            StoredProject project = Store.Project(projectId);
            UserDTO user = Store.Users.FirstOrDefault(u => string.Equals(u.Email, userEmail, StringComparison.OrdinalIgnoreCase));
            TeamMember member = Member(project, user != null ? user.UserId : Guid.Empty, user ?? new UserDTO { Email = userEmail });
            if (member == null)
                project.Team.Add(member = new TeamMember { UserId = user != null ? user.UserId : Guid.NewGuid(), Email = userEmail, IsTempUser = user == null });
            member.RoleId = role;
            Outbox.Send(userEmail, "You are invited to the project " + project.Name,
                "You are invited to work on the project '" + project.Name + "'" + (user == null ? ": sign up with this address at " + SiteAddress + " to open it." : ": it is on your dashboard."));
            return TeamUser(member);
        }

        public bool RemoveTeamUser(Guid userId, int projectId)
        {
            return Store.Project(projectId).Team.RemoveAll(m => m.UserId == userId) > 0;
        }

        public bool ChangeRole(Guid userId, int projectId, int newRole)
        {
            TeamMember member = Store.Project(projectId).Team.FirstOrDefault(m => m.UserId == userId);
            if (member == null)
                return false;
            member.RoleId = newRole;
            return true;
        }

        public SubVersionDTO AddSubVersion(int projectId, byte[] data)
        {
            return Store.AddVersion(Store.Project(projectId), data);
        }

        public bool DeleteSubVersion(int subVersionId)
        {
            StoredProject project = Store.Projects.FirstOrDefault(p => p.VersionData.Remove(subVersionId));
            return project != null && project.Versions.RemoveAll(v => v.SessionID == subVersionId) > 0;
        }

        /// <summary>Opens the project to anyone with the link: the token a start takes as projectTemplate.</summary>
        public string Share(int projectId)
        {
            StoredProject project = Store.Project(projectId);
            return project.PublicLink ?? (project.PublicLink = Guid.NewGuid().ToString("N"));
        }

        public bool Retain(int projectId)
        {
            Store.Project(projectId).PublicLink = null;
            return true;
        }

        /// <summary>Shares the project by its link and mails the link to each receiver.</summary>
        public string ShareMockup(string username, string userComment, IEnumerable<string> receiverList, int projectId)
        {
            string link = Share(projectId);
            foreach (string receiver in receiverList ?? Enumerable.Empty<string>())
                Outbox.Send(receiver, username + " shares a mockup with you",
                    (userComment ?? "") + Environment.NewLine + "Open it: start the program with projectTemplate=" + link + " (" + SiteAddress + "ClientBin/TeldeRex.xap)");
            return link;
        }

        /// <summary>Keeps the unsaved project the user shares as a project of no owner's list, then shares it as ShareMockup does.</summary>
        public string ShareMockupData(string username, string userComment, IEnumerable<string> receiverList, byte[] projectData)
        {
            return ShareMockup(username, userComment, receiverList, Store.AddProject("Shared by " + username, Guid.Empty, projectData).Id);
        }

        /// <summary>A version of the project the co-editing sync keeps: the server gives it its SessionID.</summary>
        public void InsertCollaborationSession(CollaborationSession session)
        {
            SubVersionDTO version = Store.AddVersion(Store.Project(session.ProjectID), session.ProjectData);
            session.SessionID = version.SessionID;
            session.Time = version.Time;
        }

        private static TeamMember Member(StoredProject project, Guid userId, UserDTO user)
        {
            return project.Team.FirstOrDefault(m => m.UserId == userId || (user != null && string.Equals(m.Email, user.Email, StringComparison.OrdinalIgnoreCase)));
        }

        private TeamUserDTO TeamUser(TeamMember member)
        {
            UserDTO user = Store.Users.FirstOrDefault(u => u.UserId == member.UserId || string.Equals(u.Email, member.Email, StringComparison.OrdinalIgnoreCase));
            return new TeamUserDTO
            {
                UserId = user != null ? user.UserId : member.UserId,
                UserName = user != null ? user.UserName : member.Email,
                Email = member.Email,
                FriendlyName = user != null ? user.NickName ?? user.UserName : member.Email,
                UserRoleId = member.RoleId,
                UserRole = RoleName(member.RoleId),
                IsTempUser = user == null
            };
        }

        private static string RoleName(int roleId)
        {
            return roleId == OwnerRole ? "Owner" : roleId == EditorRole ? "Editor" : "Reviewer";
        }

        private int MaxScreens(StoredProject project)
        {
            UserDTO owner = Store.Users.FirstOrDefault(u => u.UserId == project.OwnerId);
            return owner != null && owner.UserDetailsDTO != null ? owner.UserDetailsDTO.MaxScreensCount : AccountOperations.FreePlanMaxScreens;
        }

        private ProjectDataDTO Data(StoredProject project)
        {
            return new ProjectDataDTO { Id = project.Id, ProjectData = project.Data, MaxScreensCount = MaxScreens(project) };
        }

        private ProjectItemDTO Item(StoredProject project, TeamMember member)
        {
            return new ProjectItemDTO
            {
                Id = project.Id,
                Name = project.Name,
                OwnerId = project.OwnerId,
                Created = project.Created,
                LastChanged = project.LastChanged,
                IsArchive = project.IsArchive,
                IsPublic = project.PublicLink != null,
                PublicLink = project.PublicLink,
                UserRole = RoleName(member != null ? member.RoleId : OwnerRole),
                UserCount = project.Team.Count,
                MaxScreensCount = MaxScreens(project),
                EditorsCount = project.Team.Count(m => m.RoleId == EditorRole),
                ReviewersCount = project.Team.Count(m => m.RoleId == ReviewerRole)
            };
        }
    }
}
