/*
 * Defines four user role names with numeric ids, plus a list that maps each id to its role name by
 * index.
 */
using System.Collections.Generic;

namespace Common.Constants
{
    public class UserRoleConstants
    {
        public const string ADMINISTRATOR = "Administrator";
        public const string PROJECT_OWNER = "ProjectOwner";
        public const string EDITOR = "Editor";
        public const string REVIEWER = "Reviewer";

        public const int ADMINISTRATOR_ID = 1;
        public const int PROJECT_OWNER_ID = 2;
        public const int EDITOR_ID = 3;
        public const int REVIEWER_ID = 4;

        /// <summary>
        /// The leading empty string fills index 0, so RoleList[ADMINISTRATOR_ID] gives
        /// "Administrator" and RoleList[REVIEWER_ID] (4) gives "Reviewer".
        /// </summary>
        public static List<string> RoleList = new List<string>{
            "",
            ADMINISTRATOR, 
            PROJECT_OWNER, 
            EDITOR, 
            REVIEWER
        };
    }
}
