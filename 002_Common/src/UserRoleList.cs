using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Position 0 holds an empty string, so the named roles occupy positions 1 to 4.
    /// </summary>
    public static class UserRoleList
    {
        public static List<string> RoleList = new List<string> { "", "Owner", "Admin", "Editor", "Reviewer" };
    }
}
