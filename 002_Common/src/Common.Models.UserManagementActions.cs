/*
 * Names five user and project actions for user management requests.
 */
namespace Common {
    public enum UserManagementActions {
        AddUser,

        RemoveUser,

        EditUser,

        RemoveProject,

        ArchiveProject
    }
}
