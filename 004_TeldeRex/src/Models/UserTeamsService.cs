/*
 * Loads every team membership of a user through the shared domain context and gives the caller a
 * new list with one service object per membership, each holding team, project and role. The
 * instance the method is called on is not filled; it only does the loading.
 */
using System;
using System.Collections.Generic;
using NLog;
using TeldeRex.Web.Services;
using TeldeRex.Dialogs;

namespace TeldeRex.Models
{
    public class UserTeamsService : global::Common.Services.IUserTeamsService
    {
        /// <summary>
        /// Indexed by RoleId minus one: 1 is admin, 2 editor, 3 reader and 4 reviewer, taken from
        /// localized resources when the class is first used.
        /// </summary>
        static readonly string[] _role = new string[] { Resources.UserTeamManager.roleAdmin, Resources.UserTeamManager.roleEditor,
            Resources.UserTeamManager.roleReader, Resources.UserTeamManager.roleReviewer };
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public int TeamID { get; set; }
        public int ProjectID { get; set; }
        public int RoleID { get; set; }
        public string Role { get; set; }

        public void GetAllUserTeamsByUserID(Guid userId, Action<List<global::Common.Services.IUserTeamsService>> callback)
        {
            try
            {
                var context = MainPage.TeldeRexDomainContext;
                var teamList = new List<global::Common.Services.IUserTeamsService>();


                // Passing false tells the context not to throw load errors, so HasError is checked
                // in Completed instead.
                var loadOp = context.Load(context.GetAllTeamsByUserIDQuery(userId), false);
                loadOp.Completed += (sender, rez) =>
                {
                    if (loadOp.HasError)
                    {
                        logger.Error(Resources.UserTeamManager.logGetUserTeams, loadOp.Error.GetType(), loadOp.Error.Message, loadOp.Error.StackTrace);
                        var msg = new NotificationChildWindow(Resources.UserTeamManager.serviceMassageGetUserTeams + loadOp.Error.Message, Resources.UserTeamManager.serviceCaptionGetUserTeams, true, false);
                        msg.Show();
                        if (callback != null)
                            callback(null);
                        return;
                    }
                    foreach (var item in loadOp.Entities)
                    {
                        UserTeamsService team = new UserTeamsService()
                        {
                            TeamID = item.TeamID,
                            ProjectID = item.ProjectID,
                            RoleID = item.RoleId,
                            Role = _role[(item.RoleId - 1)]
                        };
                        teamList.Add(team);
                    }

                    // An empty result gives an empty list, while null signals a load error.
                    if (callback != null)
                        callback(teamList);
                };
            }
            catch (Exception ex)
            {
                logger.Error(Resources.UserTeamManager.logGetUserTeams, ex.GetType(), ex.Message, ex.StackTrace);
                NotificationChildWindow newChildWindow = new NotificationChildWindow(Resources.UserTeamManager.serviceMassageGetUserTeams + ex.Message, Resources.UserTeamManager.serviceCaptionGetUserTeams, true, false);
                newChildWindow.Show();
            }
        }
    }
}
