/*
 * Delegate signatures for the collaboration, command, history and window events that are raised
 * through static fields, plus two small contracts for collaborating and exiting. Each delegate
 * takes the sender as its first parameter.
 */
using System;

namespace Common
{
    public delegate void ChangeMaxCountUserInTeamEvent(object sender, int count);

    public delegate void ExecuteCommandEventHandler(object sender, int projectId, string screenId, string CommandType, byte[] command, string controlId, string type);

    public delegate void ExecuteHistoryCleanEventHandler(object sender, int projectId);

    /// <summary>
    /// Same parameter list as SendScreenCommandEventHandler, so one handler method can match both
    /// the send and the execute screen delegates.
    /// </summary>
    public delegate void ExecuteScreenCommandEventHandler(object sender, int projectId, string screenId, string screenName, string Command, int order, string LinkId, string duplicatedScreenId);

    public delegate void GetSerializedProjectEventHandler(object sender, int projectId);

    /// <summary>
    /// Per-instance contract. Its Instance is an int, and SaveProjectInDB takes the project id as a
    /// string, unlike the static bool Instance and int id in CollaborationCommon.
    /// </summary>
    public interface ICollaborate
    {
        int Instance { get; set; }

        void StartColaboration();

        void FinishColaboration();

        void SaveProjectInDB(string projectId, Guid userId);
    }

    public interface IExit
    {
        void Save();
    }

    public delegate void ProjectChatStartEventHandler(object sender, int projectId, Guid userId);

    public delegate void ProjectCollaborationFinished(object sender);

    public delegate void ProjectCommandLoadEventHandler(object sender, byte[] command, string screenId);

    public delegate void ProjectEditStartEventHandler(object sender, int projectId, Guid userId);

    public delegate void ProjectSaveInDBEventHandler(object sender, int projectId, Guid userId, string Comment);

    /// <summary>
    /// Matches ExecuteCommandEventHandler, with controlName added at the end.
    /// </summary>
    public delegate void SendCommandEventHandler(object sender, int projectId, string screenId, string CommandType, byte[] command, string controlId, string type, string controlName);

    public delegate void SendScreenCommandEventHandler(object sender, int projectId, string screenId, string screenName, string Command, int order, string LinkId, string duplicatedScreenId);

    public delegate void ShowDashboardtEventHandler(object sender);

    public delegate void ShowLoginWindowEventHandler(object sender);
}
