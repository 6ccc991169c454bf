/*
 * Process-wide hub for a collaboration session. Static delegate fields act as events that other
 * parts subscribe to, and static helper methods raise them after a null check, each passing a
 * fresh object as sender. StartColaboration and FinishColaboration set CollaborationStarted and
 * then the Instance property, whose setter raises the start or finish delegate pairs. The current
 * project id and user id live in static fields, so the Send and history-clean helpers use whatever
 * id was last stored, while the Execute helpers take the id as an argument.
 */
using System;

namespace Common
{
    public class CollaborationCommon
    {
        /// <summary>
        /// The static constructor resets the flag and the project id before any member is first
        /// used; userId keeps its default Guid.Empty until the UserId setter runs.
        /// </summary>
        static CollaborationCommon()
        {
            CollaborationStarted = false;
            projectId = 0;
        }

        private static bool _Instance;
        public static bool CollaborationStarted { get; set; }

        /// <summary>
        /// Static backing field behind an instance property, so every CollaborationCommon object
        /// reads and writes the same user id; only the UserId setter writes it.
        /// </summary>
        private static Guid userId;
        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        /// <summary>
        /// Shared the same way as userId; StartColaboration also writes it directly.
        /// </summary>
        private static int projectId;
        public int ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        /// <summary>
        /// Setting true raises edit start then chat start with the stored project and user ids;
        /// setting false raises collaboration finish then chat finish. The partner of each pair is
        /// raised only when the first delegate has a subscriber and the partner has one too.
        /// </summary>
        public static bool Instance
        {
            get { return _Instance; }
            set
            {
                // Stored before any delegate runs, so handlers that read Instance see the new
                // value. There is no equality check, so setting true twice raises the start pair
                // twice.
                _Instance = value;

                if (value == true && ProjectEditStart != null)
                {
                    ProjectEditStart(new object(), projectId, userId);
                    if (ProjectChatStart != null) ProjectChatStart(new object(), projectId, userId);
                }

                if (value == false && ProjectCollaborationFinish != null)
                {
                    ProjectCollaborationFinish(new object(), EventArgs.Empty);
                    if (ProjectChatFinish != null) ProjectChatFinish(new object(), EventArgs.Empty);
                }
            }
        }

        public static ProjectEditStartEventHandler ProjectEditStart;
        public static ProjectChatStartEventHandler ProjectChatStart;
        public static EventHandler ProjectCollaborationFinish;
        public static EventHandler ProjectChatFinish;

        public static ProjectSaveInDBEventHandler ProjectSaveToDBStartEventHandler;
        public static ProjectCommandLoadEventHandler ProjectCommandLoadEventHandler;
        public static GetSerializedProjectEventHandler GetSerializedProjectEventHandler;
        public static SendCommandEventHandler SendCommandEventHandler;
        public static ExecuteCommandEventHandler ExecuteCommandEventHandler;
        public static SendScreenCommandEventHandler SendScreenCommandEventHandler;
        public static ExecuteScreenCommandEventHandler ExecuteScreenCommandEventHandler;
        public static ExecuteHistoryCleanEventHandler ExecuteHistoryCleanEventHandler;
        public static ProjectCollaborationFinished ProjectCollaborationFinishedEventHandler;

        public static void CollaborationFinished()
        {
            if (ProjectCollaborationFinishedEventHandler != null)
            {
                ProjectCollaborationFinishedEventHandler(new object());
            }
        }

        /// <summary>
        /// Passes the stored projectId, set by StartColaboration or the ProjectId setter, rather
        /// than a value from the caller.
        /// </summary>
        public static void ExecuteHistoryClean()
        {
            if (ExecuteHistoryCleanEventHandler != null)
            {
                ExecuteHistoryCleanEventHandler(new object(), projectId);
            }
        }

        public static void ExecuteScreenCommand(int projectId, string screenId, string screenName, string Command, int order, string LinkId, string duplicatedScreenId)
        {
            if (ExecuteScreenCommandEventHandler != null)
            {
                ExecuteScreenCommandEventHandler(new object(), projectId, screenId, screenName, Command, order, LinkId, duplicatedScreenId);
            }

        }

        /// <summary>
        /// Unlike ExecuteScreenCommand, this takes no project id and sends the stored one; the
        /// other arguments pass through unchanged in the delegate's order.
        /// </summary>
        public static void SendScreenCommand(string screenId, string screenName, string Command, int order, string LinkId, string duplicatedScreenId)
        {
            if (SendScreenCommandEventHandler != null)
            {
                SendScreenCommandEventHandler(new object(), projectId, screenId, screenName, Command, order, LinkId, duplicatedScreenId);
            }
        }

        public static void ExecuteCommand(int projectId, string screenId, string CommandType, byte[] command, string controlId, string type)
        {
            if (ExecuteCommandEventHandler != null)
            {
                ExecuteCommandEventHandler(new object(), projectId, screenId, CommandType, command, controlId, type);
            }

        }

        /// <summary>
        /// Takes the command bytes first, but the delegate receives them after CommandType,
        /// together with the stored projectId and the extra controlName.
        /// </summary>
        public static void SendCommand(byte[] command, string screenId, string CommandType, string controlId, string type, string controlName)
        {
            if (SendCommandEventHandler != null)
            {
                SendCommandEventHandler(new object(), projectId, screenId, CommandType, command, controlId, type, controlName);
            }

        }

        public static void GetSerializedProjectProject(int projectId)
        {
            if (GetSerializedProjectEventHandler != null)
            {
                GetSerializedProjectEventHandler(new object(), projectId);
            }
        }

        public static void SaveProjectInDB(int projectId, Guid userId, string Comment)
        {
            if (ProjectSaveToDBStartEventHandler != null)
            {
                ProjectSaveToDBStartEventHandler(new object(), projectId, userId, Comment);
            }
        }

        /// <summary>
        /// Order matters here: projectId is written before Instance is set, so the start handlers
        /// receive the new id. userId is not changed here.
        /// </summary>
        public static void StartColaboration(int projectId)
        {
            CollaborationCommon.CollaborationStarted = true;
            CollaborationCommon.projectId = projectId;
            CollaborationCommon.Instance = true;
        }

        /// <summary>
        /// CollaborationStarted is cleared first, so the finish handlers already see it as false.
        /// </summary>
        public static void FinishColaboration()
        {
            CollaborationCommon.CollaborationStarted = false;
            CollaborationCommon.Instance = false;
        }
    }
}
