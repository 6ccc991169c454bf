namespace TeldeRex.ViewModel.EditorViewModel
{
    /// <summary>
    /// Role of a team member in a project (ProjectInfoModel.CurrentUserRoleId): 3 is a user, 4 a reviewer.
    /// </summary>
    public enum ProjectSubscription
    {
        Creator = 2
    }
}
