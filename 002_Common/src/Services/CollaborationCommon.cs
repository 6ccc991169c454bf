/*
 * Keeps one process-wide collaboration session in static state: a chat hub proxy, the project id,
 * connection flags and an observable list of team members. StartColaboration stores the project id
 * and then sets Instance to true, which creates and starts a new hub, joins the user to the
 * project and raises Start. FinishColaboration reverses this, raising Finish before the hub is
 * stopped. Hub connect and disconnect events keep TeamList current by looking up user details
 * through IUserProjectService and applying changes on the UI dispatcher. The Send methods raise
 * outgoing command events only while a session is started and the connection is up, while the
 * Execute methods raise incoming ones without that check.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Common.IServices;
using TeldeRex.RIA.Services;
using Microsoft.Practices.ServiceLocation;
using SignalRProxies;
using Common.Helpers.Extensions;

#endregion

namespace Common.Services
{
    public class CollaborationCommon
    {
        /// <summary>
        /// Holds the last value assigned to Instance; it is stored before any hub work starts.
        /// </summary>
        private static bool _instance;

        /// <summary>
        /// TeamList is created here, so the Clear calls in InstanceChat and CloseChat always have a
        /// list to act on.
        /// </summary>
        static CollaborationCommon()
        {
            CollaborationStarted = false;
            LostConnection = false;
            ProjectId = 0;
            TeamList = new ObservableCollection<TeamUser>();
        }

        public static ChatHubProxy Chat { get; set; }

        public static Guid UserId { get; set; }

        public static int ProjectId { get; set; }

        public static bool LostConnection { get; set; }

        public static bool CollaborationStarted { get; set; }

        public static ObservableCollection<TeamUser> TeamList { get; set; }

        /// <summary>
        /// Setting true blocks until the hub has started and joined the user to the project's team,
        /// then clears LostConnection and raises Start. Setting false raises Finish before the hub
        /// is stopped, so Finish handlers still see a live Chat.
        /// </summary>
        public static bool Instance
        {
            get { return _instance; }
            set
            {
                _instance = value;
                if (value)
                {
                    // Wait blocks the caller until the hub has started; a failed start throws an
                    // AggregateException here, so LostConnection is not cleared and Start is not
                    // raised.
                    InstanceChat().Wait();
                    // The project id is sent as text, and ChatOnConnected parses the id of each
                    // connected event back with int.Parse.
                    Chat.ConnectToProject(StaticInformation.UserInformation.CurrentUserModel.Name, ProjectId.ToString()).Wait();
                    LostConnection = false;
                    OnStart(new CollaborationStartEventArgs(ProjectId, UserId));
                }
                if (value == false)
                {
                    OnFinish();
                    CloseChat();
                }
            }
        }

        /// <summary>
        /// The service is resolved from the ServiceLocator on every access and is never cached.
        /// </summary>
        private static IUserProjectService _chatService
        {
            get
            {
                return (IUserProjectService)ServiceLocator.Current.GetInstance(typeof(IUserProjectService));
            }
        }

        private static Dispatcher _dispatcher
        {
            get
            {
                return System.Windows.Deployment.Current.Dispatcher;
            }
        }

        /// <summary>
        /// Clearing the team first means the list is empty even when no hub was ever created.
        /// </summary>
        private static void CloseChat()
        {
            TeamList.Clear();

            if (Chat != null)
            {
                // Detaching before Stop keeps a stopped proxy from changing the TeamList of a
                // later session, because each start creates a new proxy.
                Chat.Connected -= ChatOnConnected;
                Chat.Disconnected -= ChatOnDisconnected;

                Chat.Stop();
            }
        }

        private static Task InstanceChat()
        {
            TeamList.Clear();

            // Each start replaces Chat with a fresh proxy; the previous one is expected to have
            // been detached in CloseChat.
            Chat = HubFactory.Create();

            // Handlers are attached before Start is called, so connection events raised while the
            // hub starts are handled.
            Chat.Connected += ChatOnConnected;
            Chat.Disconnected += ChatOnDisconnected;

            return Chat.Start();
        }

        private static async void ChatOnDisconnected(object sender, DisconnectedEventArgs e)
        {
            // The match is by user name; when nothing matches, user is null, and Remove(null)
            // finds no item and leaves the list unchanged.
            TeamUser user = TeamList.FirstOrDefault(x => x.UserName == e.UserName);

            await _dispatcher.InvokeOrExecute(() => TeamList.Remove(user));
        }

        private static async void ChatOnConnected(object sender, ConnectedEventArgs e)
        {
            // The project id arrives as a string on the event and must parse as an int, or
            // int.Parse throws.
            RequestResult<TeldeRex.RIA.Services.Web.DTO.ChatUserDTO> task =
                await _chatService.GetChatUserByLogin(e.UserName, int.Parse(e.ProjectId));

            // A user is added only when the lookup succeeded with a result and no entry has the
            // same UserId; a second connection from someone already listed adds nothing.
            if ((task.Successful && task.Result != null) &&
                TeamList.Any(x => x.UserId == task.Result.UserId) == false)
            {
                TeamUser user = new TeamUser()
                {
                    Color = task.Result.Color,
                    UserId = task.Result.UserId,
                    FriendlyName = task.Result.FriendlyName,
                    RoleId = task.Result.RoleId,
                    UserName = e.UserName
                };

                // The add runs through the dispatcher so the observable collection changes on the
                // UI thread.
                _dispatcher.InvokeOrExecute(() => TeamList.Add(user));
            }
        }

        public static event EventHandler<CollaborationStartEventArgs> Start;

        public static event EventHandler Finish;

        public static event ProjectSaveInDBEventHandler ProjectSaveToDBStartEventHandler;

        public static event EventHandler<CollaborationCommandMessageEventArgs> SendCommandEventHandler;

        public static event EventHandler<CollaborationCommandMessageEventArgs> ExecuteCommandEventHandler;

        public static event SendScreenCommandEventHandler SendScreenCommandEventHandler;

        public static event ExecuteScreenCommandEventHandler ExecuteScreenCommandEventHandler;

        public static event ColorChangeEventHandler ColorChangeReceived;

        private static void OnStart(CollaborationStartEventArgs e)
        {
            // The delegate is copied first so a handler removed between the null check and the
            // call cannot cause a null invocation; the sender is null because the class is static.
            var handler = Start;
            if (handler != null)
            {
                handler(null, e);
            }
        }

        private static void OnFinish()
        {
            var handler = Finish;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }

        private static void OnSendCommand(CollaborationCommandMessageEventArgs e)
        {
            var handler = SendCommandEventHandler;
            if (handler != null)
            {
                handler(null, e);
            }
        }

        private static void OnExecuteCommand(CollaborationCommandMessageEventArgs e)
        {
            var handler = ExecuteCommandEventHandler;
            if (handler != null)
            {
                handler(null, e);
            }
        }

        public static void NotifyColorChangeReceive(int? color)
        {
            if (ColorChangeReceived != null)
            {
                // A new object is passed as sender, and a null color reaches handlers unchanged.
                ColorChangeReceived(new object(), color);
            }
        }

        public static void ExecuteScreenCommand(int projectId, string screenId, string screenName, string command,
                                                int order, string linkId, string duplicatedScreenId)
        {
            if (ExecuteScreenCommandEventHandler != null)
            {
                // Incoming screen commands are forwarded even when no session is active.
                ExecuteScreenCommandEventHandler(new object(), projectId, screenId, screenName, command, order, linkId,
                                                 duplicatedScreenId);
            }
        }

        public static void SendScreenCommand(string screenId, string screenName, string command, int order,
                                             string linkId, string duplicatedScreenId)
        {
            // Outgoing commands are dropped, not queued, while no session is started or the
            // connection is flagged lost.
            if (CollaborationStarted == false || LostConnection)
            {
                return;
            }

            if (SendScreenCommandEventHandler != null)
            {
                // The stored ProjectId is sent, not an id supplied by the caller.
                SendScreenCommandEventHandler(new object(), ProjectId, screenId, screenName, command, order, linkId,
                                              duplicatedScreenId);
            }
        }

        public static void ExecuteCommand(int projectId, CommandMessage message)
        {
            OnExecuteCommand(new CollaborationCommandMessageEventArgs(projectId, message));
        }

        public static void SendCommand(CommandMessage message)
        {
            if (CollaborationStarted == false || LostConnection)
            {
                return;
            }

            OnSendCommand(new CollaborationCommandMessageEventArgs(ProjectId, message));
        }

        /// <summary>
        /// The guard is checked once for the whole batch, each message is raised as its own event,
        /// and a null array throws at the foreach.
        /// </summary>
        public static void SendCommand(CommandMessage[] messages)
        {
            if (CollaborationStarted == false || LostConnection)
            {
                return;
            }

            foreach (CommandMessage message in messages)
            {
                OnSendCommand(new CollaborationCommandMessageEventArgs(ProjectId, message));
            }
        }

        public static void SaveProjectInDB(int projectId, Guid userId, string comment, bool isLogOut)
        {
            if (ProjectSaveToDBStartEventHandler != null)
            {
                ProjectSaveToDBStartEventHandler(new object(), projectId, userId, comment, isLogOut);
                // Clearing the event makes it fire once; later calls do nothing until a handler
                // subscribes again.
                ProjectSaveToDBStartEventHandler = null;
            }
        }

        /// <summary>
        /// ProjectId must be set before Instance, because the Start event carries ProjectId. The
        /// session counts as started only once the hub has started.
        /// </summary>
        public static void StartColaboration(int projectId)
        {
            ProjectId = projectId;
            Instance = true;
            // This is set only after Instance returns, so a failed hub start leaves
            // CollaborationStarted false.
            CollaborationStarted = true;
        }

        public static void FinishColaboration()
        {
            // Clearing the flag first means Send calls made by Finish handlers are dropped even
            // though Chat is still running.
            CollaborationStarted = false;
            Instance = false;
        }
    }
}
