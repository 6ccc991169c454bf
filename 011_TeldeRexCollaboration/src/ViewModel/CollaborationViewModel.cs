/*
 * Relays collaborative edits between this editor and a hub connection and keeps a history of what
 * arrived. Outgoing screen and control messages are serialized to bytes with SharpSerializer and
 * sent through CollaborationCommon.Chat under their runtime type name. Incoming bytes reach
 * InnerCommand, are deserialized, recorded in HistoryList and replayed through CollaborationCommon
 * on the dispatcher. The static Start event sets up a session and attaches the receive handler.
 * The Finish event detaches it and saves the project with a comment built from the history, so
 * Start must have run before Finish.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Polenter.Serialization;
using Polenter.Serialization.Advanced;
using Polenter.Serialization.Advanced.Serializing;
using Microsoft.Practices.ServiceLocation;
using Common;
using Common.baseModel;
using Common.IServices;
using Common.Helpers.Extensions;
using Common.Models;
using Common.Services;
using StaticInformation = Common.StaticInformation;

namespace TeldeRex.Collaboration.ViewModel
{
    public class CollaborationViewModel : BaseModel
    {
        /// <summary>
        /// Built once in the constructor and shared by sending and receiving, so both directions
        /// write and read type names through the same converter.
        /// </summary>
        private readonly SharpSerializer _serializer;

        public Guid RunId { get; set; }

        /// <summary>
        /// Received messages in arrival order. Entries are added only inside dispatcher callbacks,
        /// and CreateComment reads the list when the session finishes.
        /// </summary>
        private ObservableCollection<History.HistoryBase> _historyList;
        public ObservableCollection<History.HistoryBase> HistoryList
        {
            get { return _historyList; }
            set
            {
                if (_historyList != value)
                {
                    _historyList = value;
                    OnPropertyChanged("HistoryList");
                }
            }
        }

        /// <summary>
        /// Captured at construction. Received messages are passed through it before HistoryList
        /// changes or a command is replayed.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        
        /// <summary>
        /// Set by StartCollaboration. FinishCollaboration reads its ProjectID, so it must be
        /// assigned before the Finish event fires.
        /// </summary>
        private ProjectInfoModel _currentProject;

        private Enums.CollaborationStatus _collaborationStatus;

        public Enums.CollaborationStatus CollaborationStatus
        {
            get { return _collaborationStatus; }
            set
            {
                if (_collaborationStatus != value)
                {
                    _collaborationStatus = value;
                    OnPropertyChanged("CollaborationStatus");
                }
            }
        }

        /// <summary>
        /// Starts collapsed. StartCollaboration makes it visible only when the current user is
        /// authorized.
        /// </summary>
        private Visibility _collaborationVisibility = Visibility.Collapsed;
        public Visibility CollaborationVisibility
        {
            get { return _collaborationVisibility; }
            set
            {
                if (_collaborationVisibility != value)
                {
                    _collaborationVisibility = value;
                    OnPropertyChanged("CollaborationVisibility");
                }
            }
        }

        /// <summary>
        /// Subscribes to CollaborationCommon's static events. Start and Finish bound the session,
        /// and the two send events turn local edits into outgoing hub messages.
        /// </summary>
        public CollaborationViewModel()
        {
            _serializer = new SharpSerializer(new SharpSerializerBinarySettings { AdvancedSettings = { TypeNameConverter = new MessageTypeNameConverter() } });
            HistoryList = new ObservableCollection<History.HistoryBase>();

            _dispatcher = Deployment.Current.Dispatcher;

            CollaborationCommon.Start += StartCollaboration;
            CollaborationCommon.Finish += ReleaseProject;
            CollaborationCommon.SendCommandEventHandler += (e, o) => SendCommandToHubServer(o.ProjectId, o.Message);
            // The screen event delivers loose values. They are packed into a ScreenMessage so the
            // receiving side can rebuild the same ExecuteScreenCommand call from one object.
            CollaborationCommon.SendScreenCommandEventHandler += (e, projectId, screenId, screenName, command, order, linkId, duplicatedScreenId) =>
            {
                ScreenMessage message = new ScreenMessage()
                                            {
                                                Command = command,
                                                ScreenId = screenId,
                                                ScreenName = screenName,
                                                Order = order,
                                                LinkId = linkId,
                                                DuplicatedScreenId = duplicatedScreenId
                                            };

                SendCommandToHubServer(projectId, message);
            };
        }

        /// <summary>
        /// The project id goes out as text and the runtime type name as the message kind.
        /// InnerCommand on the receiving side matches that name and parses the id back to an int.
        /// </summary>
        private void SendCommandToHubServer<T>(int projectId, T message)
        {
            byte[] buffer;

            using (var stream = new MemoryStream())
            {
                _serializer.Serialize(message, stream);
                stream.Position = 0;

                buffer = stream.ToArray();          
            }
        
            CollaborationCommon.Chat.SendCommand(projectId.ToString(), StaticInformation.UserInformation.CurrentUserModel.Name, message.GetType().Name, buffer);
        }

        /// <summary>
        /// Only the two message kinds are handled. Any other type name is ignored, and a project id
        /// that is not an integer makes Int32.Parse throw.
        /// </summary>
        void InnerCommand(object sender, SignalRProxies.CommandRecievedEventArgs e)
        {
            if (e.Type == typeof(CommandMessage).Name)
            {
                CommandMessageReceived(Int32.Parse(e.ProjectId), e.Command);
                return;
            }

            if (e.Type == typeof(ScreenMessage).Name)
            {
                ScreenMessageReceived(Int32.Parse(e.ProjectId), e.Command);
            }
        }

        /// <summary>
        /// If the bytes do not deserialize to a ScreenMessage, nothing is logged or replayed.
        /// </summary>
        private void ScreenMessageReceived(int projectId, byte[] buffer)
        {
            ScreenMessage message;
            using (var stream = new MemoryStream(buffer))
            {
                var deserializedMessage = _serializer.Deserialize(stream);
                message = deserializedMessage as ScreenMessage;
            }

            if (message == null)
                return;

            // The description is built here, before the dispatcher hop. Received is the local
            // arrival time, not the time the sender made the edit.
            var hCommand = new History.HistoryScreen()
            {
                ProjectId = projectId,
                ScreenId = message.ScreenId,
                ScreenName = message.ScreenName,
                Command = message.Command,
                Order = message.Order,
                LinkId = message.LinkId,
                DuplicatedScreenId = message.DuplicatedScreenId,
                Received = DateTime.Now,
                Description = SetDecription(message)
            };

            // Adding the entry and replaying the edit share one callback, so the history entry is
            // always recorded together with the change it describes.
            _dispatcher.InvokeOrExecute(() =>
                                            {
                                                HistoryList.Add(hCommand);
                                                CollaborationCommon.ExecuteScreenCommand(projectId,
                                                                                         message.ScreenId,
                                                                                         message.ScreenName,
                                                                                         message.Command,
                                                                                         message.Order,
                                                                                         message.LinkId,
                                                                                         message.DuplicatedScreenId);
                                            });
        }

        /// <summary>
        /// Mirrors ScreenMessageReceived for control commands, except that ExecuteCommand receives
        /// the whole deserialized message.
        /// </summary>
        private void CommandMessageReceived(int projectId, byte[] buffer)
        {
            CommandMessage message;
            using (var stream = new MemoryStream(buffer))
            {
                var deserializedMessage = _serializer.Deserialize(stream);
                message = deserializedMessage as CommandMessage;
            }

            if (message == null)
                return;

            var hCommand = new History.HistoryControl
            {
                ProjectId = projectId,
                ScreenId = message.ScreenId,
                CommandType = message.CommandType,
                Command = message.Command,
                ControlId = message.ControlId,
                Type = message.Type,
                ControlName = message.ControlName,
                Received = DateTime.Now,
                Description = SetDecription(message)
            };

            _dispatcher.InvokeOrExecute(() =>
                  {
                      HistoryList.Add(hCommand);
                      CollaborationCommon.ExecuteCommand(projectId, message);
                  });
        }

        /// <summary>
        /// Each session gets a fresh RunId. Chat must already exist here, and every Start adds one
        /// more InnerCommand subscription, which FinishCollaboration removes one at a time.
        /// </summary>
        private void StartCollaboration(object sender, CollaborationStartEventArgs e)
        {
            RunId = Guid.NewGuid();
            CollaborationVisibility = StaticInformation.UserInformation.CurrentUserModel.IsAuthorized 
                ? Visibility.Visible 
                : Visibility.Collapsed;

            _currentProject = ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadedProjectInformation;

            CollaborationCommon.Chat.CommandRecieved += InnerCommand;
        }

        /// <summary>
        /// The null check guards only the unsubscribe. The save still runs, with a comment built
        /// from the whole HistoryList, which is not cleared here.
        /// </summary>
        private void FinishCollaboration()
        {
            if (CollaborationCommon.Chat != null)
                CollaborationCommon.Chat.CommandRecieved -= InnerCommand;

            CollaborationCommon.SaveProjectInDB(_currentProject.ProjectID, StaticInformation.UserInformation.CurrentUserModel.UserId, CreateComment(), true);
        }

        public void ReleaseProject(object sender, EventArgs e)
        {
            FinishCollaboration();
        }

        /// <summary>
        /// Builds one comment string from the history. A control entry adds a line only when it is
        /// first or directly follows a screen entry, so a run of control entries yields one line.
        /// Nothing is added for controls if the list holds a single entry. Example with [screen,
        /// control, control, screen]: screen line, control line, nothing, screen line. Each line
        /// carries today's date, not the entry's Received time.
        /// </summary>
        public string CreateComment()
        {
            string comment = "";
            foreach (var historyCommand in HistoryList)
            {
                if (historyCommand.GetType() == typeof (History.HistoryControl) && HistoryList.Count > 1)
                {
                    if (HistoryList.IndexOf(historyCommand) > 0)
                    {
                        if (HistoryList[HistoryList.IndexOf(historyCommand) - 1].GetType() ==
                            typeof (History.HistoryScreen))
                            comment += DateTime.Now.ToShortDateString() + " Изменен контрол, на экране.";
                    }
                    else
                    {
                        comment += DateTime.Now.ToShortDateString() + " Изменен контрол, на экране.";
                    }
                }
                if (historyCommand.GetType() == typeof (History.HistoryScreen))
                {
                    comment += DateTime.Now.ToShortDateString() + " Дэйсмэй -" +
                               historyCommand.Description + ",";
                }
            }
            return comment;
        }

        /// <summary>
        /// Commands outside the five cases give an empty description. For ChangedIndex, Order is
        /// zero-based and shown plus one, so Order 2 appears as position 3, formatted invariantly.
        /// </summary>
        public string SetDecription(ScreenMessage message)
        {
            string msg = "";
            switch (message.Command)
            {
                case "AddScreen":
                    msg = "Добавлен экран \"" + message.ScreenName + "\"";
                    break;
                case "RemoveScreen":
                    msg = "Удален экран \"" + message.ScreenName + "\"";
                    break;
                case "ChangeTitleScreen":
                    msg = "Переименован экран \"" + message.ScreenName + "\"";
                    break;
                case "CopyScreen":
                    msg = "Создана копия экрана \"" + message.ScreenName + "\"";
                    break;
                case "ChangedIndex":
                    msg = "\"" + message.ScreenName + "\"" + " на позицию " + (message.Order + 1).ToString(CultureInfo.InvariantCulture);
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Returns an empty string when ControlName is null or CommandType is not one of the listed
        /// cases. The control name is cut to its last dot-separated segment, so
        /// "Screen1.Panel.Button" becomes "Button".
        /// </summary>
        public string SetDecription(CommandMessage message)
        {
            string msg = "";
            if (message.ControlName != null)
            {
                switch (message.CommandType)
                {
                    case "ModelPropertySource":
                        // Expects Type to hold two integers separated by a space. "3 1" picks the
                        // first wording because 3 > 1, while "1 3" or equal values pick the
                        // second.
                        var type = message.Type.Split(' ');
                        msg = (Convert.ToInt32(type[0]) > Convert.ToInt32(type[1])
                                   ? "Поднялся "
                                   : "Опустился ") + message.ControlName.Split('.').Last();
                        break;
                    case "AddControl":
                        msg = "Добавлен контрол " + message.ControlName.Split('.').Last();
                        break;
                    case "RemoveControl":
                        msg = "Удален контрол " + message.ControlName.Split('.').Last();
                        break;
                    case "ChangeSizePosition":
                        msg = "Изменен размер контрола " + message.ControlName.Split('.').Last();
                        break;
                    case "ChangeParentControl":
                        msg = "Перемещен контрол " + message.ControlName.Split('.').Last();
                        break;

                }
            }
            return msg;
        }

        /// <summary>
        /// Names the messages as the serializer's own converter does, and finds a type only for the two messages the hub
        /// carries, so the bytes of a command can make no other object.
        /// </summary>
        private sealed class MessageTypeNameConverter : ITypeNameConverter
        {
            /// <summary>
            /// The library's own converter supplies every name. Outgoing names and the names
            /// compared against on the way in come from the same source, so they stay consistent.
            /// </summary>
            private readonly TypeNameConverter _names = new TypeNameConverter();

            public string ConvertToTypeName(Type type)
            {
                return _names.ConvertToTypeName(type);
            }

            public Type ConvertToType(string typeName)
            {
                if (typeName == _names.ConvertToTypeName(typeof(ScreenMessage)))
                    return typeof(ScreenMessage);
                if (typeName == _names.ConvertToTypeName(typeof(CommandMessage)))
                    return typeof(CommandMessage);
                return null;
            }
        }
    }
}
