/*
 * Maps the domain service's DTOs onto client models with extension methods that keep no state of
 * their own, and maps FTP settings back to a DTO. A project's Settings first come from
 * ToProjectModel with only counts and limits. ToSettingsModel is then called on those settings
 * with the subscription and returns a new model rather than changing the old one, so the caller
 * must store the result. Sub-versions pass through ToCollaborationSessionModel on the way. Every
 * method reads its receiver at once, so a null DTO or model throws NullReferenceException; the one
 * exception is the settings receiver of ToSettingsModel, which may be null.
 */
using System;
using Common;
using Common.Models;
using TeldeRex.RIA.Services.Web.DTO;

namespace TeldeRex.Helpers
{
    /// <summary>
    /// Turns the DTOs the domain service returns into the client's models, and back where a model is sent.
    /// </summary>
    public static class DTOConverter
    {
        /// <summary>
        /// The project's counts and limits go into its Settings; the rest of the settings, the team among them,
        /// come with the subscription (ToSettingsModel), so until then UserCount is the count the server sent.
        /// The role stays "Owner" until the caller sets it.
        /// </summary>
        public static ProjectModel ToProjectModel(this ProjectItemDTO dto)
        {
            // Id, name, creation time and owner go through the constructor; the remaining project
            // fields are copied as sent.
            var project = new ProjectModel(dto.Id, dto.Name, dto.Created, dto.OwnerId)
                              {
                                  LastChanged = dto.LastChanged,
                                  UserCount = dto.UserCount,
                                  IsPublic = dto.IsPublic,
                                  PublicLink = dto.PublicLink
                              };
            // TeamList stays null until ToSettingsModel replaces these settings, so code that
            // reads the team before then must expect null.
            project.Settings = new SettingsModel
                                   {
                                       ProjectId = dto.Id,
                                       ScreensCount = dto.ScreensCount,
                                       MaxScreensCount = dto.MaxScreensCount,
                                       EditorsCount = dto.EditorsCount,
                                       MaxEditorCount = dto.MaxEditorCount,
                                       ReviewersCount = dto.ReviewersCount,
                                       MaxReviewersCount = dto.MaxReviewersCount,
                                       TeamList = null
                                   };
            return project;
        }

        /// <summary>
        /// A new settings model: the limits of the current one with the subscription's data, team and
        /// sub-versions. Editors and reviewers are counted again as the team is added.
        /// </summary>
        public static SettingsModel ToSettingsModel(this SettingsModel settings, SubscriptionDTO subscription)
        {
            // CreationDate is nullable on the DTO; a missing date becomes the type's default value
            // instead of throwing.
            var result = new SettingsModel
                             {
                                 SubscriptionId = subscription.SubscriptionId,
                                 ProjectId = subscription.ProjectId,
                                 MaxStorage = subscription.MaxStorage,
                                 CreationDate = subscription.CreationDate.GetValueOrDefault(),
                                 AllowWebSave = subscription.AllowWebSave,
                                 AllowLocalSave = subscription.AllowLocalSave,
                                 ChangeLog = subscription.ChangeLog
                             };
            // With null settings, the screen count and the three limits keep the new model's
            // defaults. Unlike ScreensCount, EditorsCount and ReviewersCount are not copied from
            // the old settings.
            if (settings != null)
            {
                result.ScreensCount = settings.ScreensCount;
                result.MaxScreensCount = settings.MaxScreensCount;
                result.MaxEditorCount = settings.MaxEditorCount;
                result.MaxReviewersCount = settings.MaxReviewersCount;
            }

            // Without FTP settings on the subscription, result.FtpSettings is left as the model
            // initialises it.
            if (subscription.FtpSettings != null)
            {
                result.FtpSettings = new FtpSettingsModel
                                         {
                                             FTPUserLogin = subscription.FtpSettings.FTPUserLogin,
                                             FTPUserPassword = subscription.FtpSettings.FTPUserPassword,
                                             FTPAdress = subscription.FtpSettings.FTPAdress,
                                             BackupRecurrence = subscription.FtpSettings.BackupRecurrence,
                                             LastBackup = subscription.FtpSettings.LastBackup,
                                             AutomaticBackup = subscription.FtpSettings.AutomaticBackup
                                         };
            }

            if (subscription.TeamUsers != null)
            {
                foreach (var teamUser in subscription.TeamUsers)
                {
                    // A team user with a null UserId gets Guid.Empty rather than failing the
                    // conversion.
                    result.AddTeamUser(new UserModel
                                           {
                                               UserID = teamUser.UserId ?? Guid.Empty,
                                               UserName = teamUser.UserName,
                                               UserEmailAddress = teamUser.Email,
                                               FriendlyName = teamUser.FriendlyName,
                                               UserRoleID = teamUser.UserRoleId
                                           });
                }
            }

            if (subscription.SubVersions != null)
            {
                foreach (var subVersion in subscription.SubVersions)
                {
                    // Sub-versions are appended in the order the subscription lists them.
                    result.Subversions.Add(subVersion.ToCollaborationSessionModel());
                }
            }

            return result;
        }

        /// <summary>
        /// Copies a sub-version field by field into a collaboration session; ToSettingsModel uses
        /// it for each entry of SubVersions.
        /// </summary>
        public static CollaborationSessionModel ToCollaborationSessionModel(this SubVersionDTO dto)
        {
            return new CollaborationSessionModel
                       {
                           SessionID = dto.SessionID,
                           ProjectID = dto.ProjectID,
                           Order = dto.Order,
                           Time = dto.Time
                       };
        }

        /// <summary>
        /// Rights and limits come from the user's details; without details the model keeps its defaults.
        /// </summary>
        public static LoggedUserModel ToLoggedUserModel(this UserDTO dto)
        {
            // Identity, contact and activation fields come straight from the DTO, whether or not
            // details are present.
            var user = new LoggedUserModel
                           {
                               UserId = dto.UserId,
                               Name = dto.UserName,
                               Password = dto.UserPassword,
                               NickName = dto.NickName,
                               Email = dto.Email,
                               Color = dto.Color,
                               IsActivated = dto.IsActivated,
                               IsInformed = dto.IsInformed
                           };
            var details = dto.UserDetailsDTO;
            if (details != null)
            {
                user.RegistrationnDate = details.RegistrationnDate;
                user.LastActivityDate = details.LastActivityDate;
                user.AllowCollaboration = details.AllowCollaboration;
                user.AllowExport = details.AllowExport;
                user.AllowArchivation = details.AllowArchivation;
                user.AllowSubversion = details.AllowSubversion;
                user.AllowFtpBackup = details.AllowFtpBackup;
                user.AllowSaveAs = details.AllowSaveAs;
                // Three names differ between the two sides: AllowLoad feeds AllowLocalLoad,
                // MaxScreensCount feeds MaxScreensInProject and UserPricePlanName feeds
                // UserpricePlan.
                user.AllowLocalLoad = details.AllowLoad;
                user.MaxScreensInProject = details.MaxScreensCount;
                user.UserpricePlan = details.UserPricePlanName;
            }

            return user;
        }

        /// <summary>
        /// Copies the same six FTP fields that ToSettingsModel reads from the subscription, so a
        /// model built there converts back with nothing lost.
        /// </summary>
        public static FtpSettingsDTO ToFtpSettingsDTO(this FtpSettingsModel settings)
        {
            return new FtpSettingsDTO
                       {
                           FTPUserLogin = settings.FTPUserLogin,
                           FTPUserPassword = settings.FTPUserPassword,
                           FTPAdress = settings.FTPAdress,
                           BackupRecurrence = settings.BackupRecurrence,
                           LastBackup = settings.LastBackup,
                           AutomaticBackup = settings.AutomaticBackup
                       };
        }
    }
}
