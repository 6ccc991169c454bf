namespace Common.Enums
{
    /// <summary>
    /// Role of a team member in a project (ProjectInfoModel.CurrentUserRoleId): 3 is a user, 4 a reviewer.
    /// </summary>
    public enum UserRole
    {
        Owner = 2
    }
}
