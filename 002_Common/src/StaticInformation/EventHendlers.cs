/*
 * Delegates for a project-limit change and a project-list update.
 */
namespace Common.StaticInformation
{
    public delegate void ChangeMaxProjectCountEvent(object sender, int count);
    public delegate void UpdateProjectListDelegate(object sender, Common.IServices.IUserProjectService project);
}
