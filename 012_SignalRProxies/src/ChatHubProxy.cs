/*
 * Wraps a SignalR hub connection so that server calls about a shared project reach .NET
 * subscribers as events. The constructor creates the connection and a proxy for the named hub, and
 * maps six server-to-client calls onto events, each built from an EventArgs class in this
 * namespace. Subscribers attach through lock-free add and remove accessors. Each incoming call is
 * raised synchronously through a protected virtual On method, with this proxy as sender. Outgoing
 * calls use the same proxy's Invoke and return tasks, so a caller builds the proxy, subscribes,
 * awaits Start before sending, and calls Stop to end the session.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNet.SignalR.Client.Hubs;
using Microsoft.AspNet.SignalR.Client;
using System.Threading.Tasks;

namespace SignalRProxies
{
    public class ChatHubProxy
    {
        /// <summary>
        /// hubProxyString names the server hub (HubFactory passes "ChatHub") and link is the
        /// address the connection is opened against. Nothing connects until Start is called.
        /// </summary>
        public ChatHubProxy(string hubProxyString, string link)
        {

            // Must come before the next line, because Connection only returns this field, and
            // CreateHubProxy would otherwise be called on null.
            conn = new HubConnection(link);

            // The proxy and every On registration below are set up here, so they exist before
            // Start can be called, as the SignalR client expects.
            hub = Connection.CreateHubProxy(hubProxyString);
            // The type arguments must match the number, order and types of the arguments the
            // server sends. Here projectId comes first, the same order SendCommand uses outgoing.
            // The lambda wraps the values into an args object and raises CommandRecieved.
            hub.On<string, string, string, byte[]>("CommandRecieved", (projectId, userName, type, command) => OnCommandRecieved(new CommandRecievedEventArgs(projectId, userName, type, command)));
            hub.On<string, string>("Connected", (userName, projectId) => OnConnected(new ConnectedEventArgs(userName, projectId)));
            hub.On<string, string>("Disconnected", (userName, projectId) => OnDisconnected(new DisconnectedEventArgs(userName, projectId)));
            // Parameterless server calls use the non-generic On, so ProjectSaved and
            // StartProjectSave carry an empty args object.
            hub.On("ProjectSaved", () => OnProjectSaved(new ProjectSavedEventArgs()));
            hub.On<string, string>("MessageRecieved", (userName, message) => OnMessageRecieved(new MessageRecievedEventArgs(userName, message)));
            hub.On("StartProjectSave", () => OnStartProjectSave(new StartProjectSaveEventArgs()));
        }

        /// <summary>
        /// Backing delegate for CommandRecieved; null means no subscribers. Only the accessors
        /// below write it, and only through a compare-and-swap.
        /// </summary>
        private EventHandler<CommandRecievedEventArgs> _commandRecievedOccurred;
        public event EventHandler<CommandRecievedEventArgs> CommandRecieved
        {
            // Combine builds a new delegate instead of changing the old one. The loop reads the
            // field, combines, and stores the result only if the field still holds what was read.
            // If another thread changed it in between, CompareExchange returns that newer value,
            // the check fails and the loop retries. Example: with A subscribed, adding B stores
            // A+B; with the field null, adding B stores just B.
            add
            {
                EventHandler<CommandRecievedEventArgs> oldHandler;
                EventHandler<CommandRecievedEventArgs> combinedHandler;
                EventHandler<CommandRecievedEventArgs> targetHandler;
                do
                {
                    oldHandler = _commandRecievedOccurred;
                    combinedHandler = (EventHandler<CommandRecievedEventArgs>)Delegate.Combine(oldHandler, value);
                    targetHandler = System.Threading.Interlocked.CompareExchange<EventHandler<CommandRecievedEventArgs>>(ref _commandRecievedOccurred, combinedHandler, oldHandler);
                } while (targetHandler != oldHandler);
            }
            // Delegate.Remove takes off the last occurrence of value and returns null once nothing
            // is left, which the On method reads as no subscribers. Removing a handler that was
            // never added leaves the field unchanged. Retries follow the same rule as add.
            // Example: A+B+A minus A gives A+B.
            remove
            {
                EventHandler<CommandRecievedEventArgs> oldHandler;
                EventHandler<CommandRecievedEventArgs> removedHandler;
                EventHandler<CommandRecievedEventArgs> targetHandler;
                do
                {
                    oldHandler = _commandRecievedOccurred;
                    removedHandler = (EventHandler<CommandRecievedEventArgs>)Delegate.Remove(oldHandler, value);
                    targetHandler = System.Threading.Interlocked.CompareExchange<EventHandler<CommandRecievedEventArgs>>(ref _commandRecievedOccurred, removedHandler, oldHandler);
                } while (targetHandler != oldHandler);
            }
        }
        /// <summary>
        /// With no subscribers nothing happens. Otherwise handlers run one after another on the
        /// calling thread, and an exception from one skips the ones after it and reaches the
        /// caller.
        /// </summary>
        protected virtual void OnCommandRecieved(CommandRecievedEventArgs e)
        {
            if (_commandRecievedOccurred != null)
                _commandRecievedOccurred(this, e);
        }

        /// <summary>
        /// Backing delegate for Connected, guarded by the same compare-and-swap accessors. The
        /// server call supplies userName first, then projectId.
        /// </summary>
        private EventHandler<ConnectedEventArgs> _connectedOccurred;
        public event EventHandler<ConnectedEventArgs> Connected
        {
            add
            {
                EventHandler<ConnectedEventArgs> oldHandler;
                EventHandler<ConnectedEventArgs> combinedHandler;
                EventHandler<ConnectedEventArgs> targetHandler;
                do
                {
                    oldHandler = _connectedOccurred;
                    combinedHandler = (EventHandler<ConnectedEventArgs>)Delegate.Combine(oldHandler, value);
                    targetHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ConnectedEventArgs>>(ref _connectedOccurred, combinedHandler, oldHandler);
                } while (targetHandler != oldHandler);
            }
            remove
            {
                EventHandler<ConnectedEventArgs> oldHandler;
                EventHandler<ConnectedEventArgs> removedHandler;
                EventHandler<ConnectedEventArgs> targetHandler;
                do
                {
                    oldHandler = _connectedOccurred;
                    removedHandler = (EventHandler<ConnectedEventArgs>)Delegate.Remove(oldHandler, value);
                    targetHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ConnectedEventArgs>>(ref _connectedOccurred, removedHandler, oldHandler);
                } while (targetHandler != oldHandler);
            }
        }
        /// <summary>
        /// This overload raises the event. The parameterless public OnConnected further down calls
        /// the server instead, and the private two-string overload wraps its values and comes back
        /// here.
        /// </summary>
        protected virtual void OnConnected(ConnectedEventArgs e)
        {
            if (_connectedOccurred != null)
                _connectedOccurred(this, e);
        }

        /// <summary>
        /// Backing delegate for Disconnected; arguments arrive as userName then projectId, like
        /// Connected.
        /// </summary>
        private EventHandler<DisconnectedEventArgs> _disconnectedOccurred;
        public event EventHandler<DisconnectedEventArgs> Disconnected
        {
            add
            {
                EventHandler<DisconnectedEventArgs> oldHandler;
                EventHandler<DisconnectedEventArgs> combinedHandler;
                EventHandler<DisconnectedEventArgs> targetHandler;
                do
                {
                    oldHandler = _disconnectedOccurred;
                    combinedHandler = (EventHandler<DisconnectedEventArgs>)Delegate.Combine(oldHandler, value);
                    targetHandler = System.Threading.Interlocked.CompareExchange<EventHandler<DisconnectedEventArgs>>(ref _disconnectedOccurred, combinedHandler, oldHandler);
                } while (targetHandler != oldHandler);
            }
            remove
            {
                EventHandler<DisconnectedEventArgs> oldHandler;
                EventHandler<DisconnectedEventArgs> removedHandler;
                EventHandler<DisconnectedEventArgs> targetHandler;
                do
                {
                    oldHandler = _disconnectedOccurred;
                    removedHandler = (EventHandler<DisconnectedEventArgs>)Delegate.Remove(oldHandler, value);
                    targetHandler = System.Threading.Interlocked.CompareExchange<EventHandler<DisconnectedEventArgs>>(ref _disconnectedOccurred, removedHandler, oldHandler);
                } while (targetHandler != oldHandler);
            }
        }
        protected virtual void OnDisconnected(DisconnectedEventArgs e)
        {
            if (_disconnectedOccurred != null)
                _disconnectedOccurred(this, e);
        }

        /// <summary>
        /// Backing delegate for ProjectSaved. The server call carries no data, so each raise passes
        /// a fresh empty ProjectSavedEventArgs.
        /// </summary>
        private EventHandler<ProjectSavedEventArgs> _projectSavedOccurred;
        public event EventHandler<ProjectSavedEventArgs> ProjectSaved
        {
            add
            {
                EventHandler<ProjectSavedEventArgs> oldHandler;
                EventHandler<ProjectSavedEventArgs> combinedHandler;
                EventHandler<ProjectSavedEventArgs> targetHandler;
                do
                {
                    oldHandler = _projectSavedOccurred;
                    combinedHandler = (EventHandler<ProjectSavedEventArgs>)Delegate.Combine(oldHandler, value);
                    targetHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ProjectSavedEventArgs>>(ref _projectSavedOccurred, combinedHandler, oldHandler);
                } while (targetHandler != oldHandler);
            }
            remove
            {
                EventHandler<ProjectSavedEventArgs> oldHandler;
                EventHandler<ProjectSavedEventArgs> removedHandler;
                EventHandler<ProjectSavedEventArgs> targetHandler;
                do
                {
                    oldHandler = _projectSavedOccurred;
                    removedHandler = (EventHandler<ProjectSavedEventArgs>)Delegate.Remove(oldHandler, value);
                    targetHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ProjectSavedEventArgs>>(ref _projectSavedOccurred, removedHandler, oldHandler);
                } while (targetHandler != oldHandler);
            }
        }
        protected virtual void OnProjectSaved(ProjectSavedEventArgs e)
        {
            if (_projectSavedOccurred != null)
                _projectSavedOccurred(this, e);
        }

        /// <summary>
        /// Backing delegate for MessageRecieved. The payload is the sender's userName and the
        /// message text, with no projectId.
        /// </summary>
        private EventHandler<MessageRecievedEventArgs> _messageRecievedOccurred;
        public event EventHandler<MessageRecievedEventArgs> MessageRecieved
        {
            add
            {
                EventHandler<MessageRecievedEventArgs> oldHandler;
                EventHandler<MessageRecievedEventArgs> combinedHandler;
                EventHandler<MessageRecievedEventArgs> targetHandler;
                do
                {
                    oldHandler = _messageRecievedOccurred;
                    combinedHandler = (EventHandler<MessageRecievedEventArgs>)Delegate.Combine(oldHandler, value);
                    targetHandler = System.Threading.Interlocked.CompareExchange<EventHandler<MessageRecievedEventArgs>>(ref _messageRecievedOccurred, combinedHandler, oldHandler);
                } while (targetHandler != oldHandler);
            }
            remove
            {
                EventHandler<MessageRecievedEventArgs> oldHandler;
                EventHandler<MessageRecievedEventArgs> removedHandler;
                EventHandler<MessageRecievedEventArgs> targetHandler;
                do
                {
                    oldHandler = _messageRecievedOccurred;
                    removedHandler = (EventHandler<MessageRecievedEventArgs>)Delegate.Remove(oldHandler, value);
                    targetHandler = System.Threading.Interlocked.CompareExchange<EventHandler<MessageRecievedEventArgs>>(ref _messageRecievedOccurred, removedHandler, oldHandler);
                } while (targetHandler != oldHandler);
            }
        }
        protected virtual void OnMessageRecieved(MessageRecievedEventArgs e)
        {
            if (_messageRecievedOccurred != null)
                _messageRecievedOccurred(this, e);
        }

        /// <summary>
        /// Backing delegate for StartProjectSave, another argument-free server call like
        /// ProjectSaved.
        /// </summary>
        private EventHandler<StartProjectSaveEventArgs> _startProjectSaveOccurred;
        public event EventHandler<StartProjectSaveEventArgs> StartProjectSave
        {
            add
            {
                EventHandler<StartProjectSaveEventArgs> oldHandler;
                EventHandler<StartProjectSaveEventArgs> combinedHandler;
                EventHandler<StartProjectSaveEventArgs> targetHandler;
                do
                {
                    oldHandler = _startProjectSaveOccurred;
                    combinedHandler = (EventHandler<StartProjectSaveEventArgs>)Delegate.Combine(oldHandler, value);
                    targetHandler = System.Threading.Interlocked.CompareExchange<EventHandler<StartProjectSaveEventArgs>>(ref _startProjectSaveOccurred, combinedHandler, oldHandler);
                } while (targetHandler != oldHandler);
            }
            remove
            {
                EventHandler<StartProjectSaveEventArgs> oldHandler;
                EventHandler<StartProjectSaveEventArgs> removedHandler;
                EventHandler<StartProjectSaveEventArgs> targetHandler;
                do
                {
                    oldHandler = _startProjectSaveOccurred;
                    removedHandler = (EventHandler<StartProjectSaveEventArgs>)Delegate.Remove(oldHandler, value);
                    targetHandler = System.Threading.Interlocked.CompareExchange<EventHandler<StartProjectSaveEventArgs>>(ref _startProjectSaveOccurred, removedHandler, oldHandler);
                } while (targetHandler != oldHandler);
            }
        }
        protected virtual void OnStartProjectSave(StartProjectSaveEventArgs e)
        {
            if (_startProjectSaveOccurred != null)
                _startProjectSaveOccurred(this, e);
        }

        /// <summary>
        /// Set once in the constructor and never replaced, so Start and Stop act on the connection
        /// that the hub proxy and its handlers belong to.
        /// </summary>
        private HubConnection conn;
        public HubConnection Connection
        {
            get { return conn; }
        }

        /// <summary>
        /// Proxy for the hub named in the constructor; every Invoke below goes through it.
        /// </summary>
        private IHubProxy hub;
        /// <summary>
        /// Hub invocations need a started connection, so callers await this task before using the
        /// Send and Connect methods.
        /// </summary>
        public Task Start()
        {
            return Connection.Start();
        }

        public void Stop()
        {
            Connection.Stop();
        }

        /// <summary>
        /// Calls the server hub method "OnDisconnected" and returns a task whose result is the
        /// server's reply read as a Task. The local Disconnected event is raised by the overload
        /// taking DisconnectedEventArgs, not by this one.
        /// </summary>
        public Task<Task> OnDisconnected()
        {
            return hub.Invoke<Task>("OnDisconnected");
        }

        /// <summary>
        /// Same pattern for the server's "OnReconnected"; this proxy has no matching local event.
        /// </summary>
        public Task<Task> OnReconnected()
        {
            return hub.Invoke<Task>("OnReconnected");
        }

        /// <summary>
        /// Same pattern for "OnConnected", distinct from the protected OnConnected that raises the
        /// Connected event.
        /// </summary>
        public Task<Task> OnConnected()
        {
            return hub.Invoke<Task>("OnConnected");
        }

        /// <summary>
        /// Invoke passes the arguments by position, so userName, projectId, message must stay in
        /// the order the server method declares.
        /// </summary>
        public Task SendMessageToTeam(string userName, string projectId, string message)
        {
            return hub.Invoke("SendMessageToTeam", userName, projectId, message);
        }

        /// <summary>
        /// Takes userName then projectId, the reverse of SendCommand's order, so swapping them
        /// still compiles but sends the wrong values.
        /// </summary>
        public Task ConnectToProject(string userName, string projectId)
        {
            return hub.Invoke("ConnectToProject", userName, projectId);
        }

        /// <summary>
        /// projectId comes first, mirroring the order in which CommandRecieved delivers the same
        /// fields. The byte array goes to Invoke as is, to be serialized with the call.
        /// </summary>
        public Task SendCommand(string projectId, string userName, string type, byte[] command)
        {
            return hub.Invoke("SendCommand", projectId, userName, type, command);
        }

        /// <summary>
        /// Wraps raw CommandRecieved values and raises the event through the protected overload,
        /// the same work the constructor's lambda does.
        /// </summary>
        private void OnCommandRecieved(String projectId, String userName, String type, Byte[] command)
        {
            OnCommandRecieved(new CommandRecievedEventArgs(projectId, userName, type, command));
        }

        /// <summary>
        /// Same wrapping for Connected, userName first.
        /// </summary>
        private void OnConnected(String userName, String projectId)
        {
            OnConnected(new ConnectedEventArgs(userName, projectId));
        }

        /// <summary>
        /// Same wrapping for Disconnected, userName first.
        /// </summary>
        private void OnDisconnected(String userName, String projectId)
        {
            OnDisconnected(new DisconnectedEventArgs(userName, projectId));
        }

        private void OnProjectSaved()
        {
            OnProjectSaved(new ProjectSavedEventArgs());
        }

        /// <summary>
        /// Wraps userName and message and raises MessageRecieved.
        /// </summary>
        private void OnMessageRecieved(String userName, String message)
        {
            OnMessageRecieved(new MessageRecievedEventArgs(userName, message));
        }

        private void OnStartProjectSave()
        {
            OnStartProjectSave(new StartProjectSaveEventArgs());
        }
    }
}
