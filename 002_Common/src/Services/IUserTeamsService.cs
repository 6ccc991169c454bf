/*
 * Lists a user's team memberships, each as an IUserTeamsService carrying the project, the role id
 * and the role name.
 */
using System;
using System.Collections.Generic;

namespace Common.Services
{

    public interface IUserTeamsService
    {
        int TeamID { get; set; }
        int ProjectID { get; set; }
        int RoleID { get; set; }
        string Role { get; set; }

        void GetAllUserTeamsByUserID(Guid userId, Action<List<IUserTeamsService>> callback);
    }

}
