/*
 * Keeps a linear undo/redo history of editor commands and relays commands between collaborating
 * users. _Commands holds the history and _Index points at the last applied command, with -1
 * meaning none. Local edits enter through AddCommandToHistory, which cuts off any redo branch,
 * sends the command to peers when collaboration is active, and then appends it. Commands from
 * peers arrive through the ExecuteCommandEventHandler event and are run directly without entering
 * the local history. The same constructor also hooks project saving to the database.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Command;
using TeldeRex.ViewModel.EditorViewModel;
using NLog;
using Common;
using Common.Assets.Resources;
using Common.IServices;
using Common.Services;
using TeldeRex.ViewModel.Properties;
using TeldeRex.Models.ProjectSync;
using TeldeRex.ObjectModel;

namespace TeldeRex.Common
{
    public class UndoManager
    {
        #region Ctors

        public UndoManager()
        {
            _Commands = new List<CommandBase>();
            _Index = -1;
            // Both handlers are attached to static events, so each UndoManager created receives
            // every broadcast.
            CollaborationCommon.ExecuteCommandEventHandler += ExecuteCommand;
            CollaborationCommon.ProjectSaveToDBStartEventHandler += SaveToDB;
        }

        #endregion

        #region Fields

        private List<CommandBase> _Commands;
        private int _Index;

        #endregion

        #region Public Accessors

        public bool CanUndo
        {
            // With three commands and _Index 2, undo is allowed; after three undos _Index is -1
            // and it is not.
            get { return _Index >= 0 && _Index <= _Commands.Count - 1; }
        }

        public bool CanRedo
        {
            // With three commands and _Index 1, there is one redoable command at position 2.
            get { return _Index != _Commands.Count - 1 && _Commands.Count != 0; }
        }

        #endregion

        #region Methods
        public int GetHistoryCount()
        {
            if(!CollaborationCommon.CollaborationStarted)
                return _Commands.Count;
            // During collaboration the real count is hidden and 1 is reported whatever the history
            // holds.
            return 1;
        }

        public void ClearHistory()
        {
            _Commands.Clear();
            _Index = -1;
        }

        public void AddCommandToHistory(CommandBase command)
        {
            try
            {
                // Trimming happens before sending, so if SendCommand throws, the redo entries are
                // already gone but the new command is not added; the exception is only logged.
                SynchronizeCommands();
                SendCommand(command);
                _Commands.Add(command);
                _Index++;
            }
            catch (Exception exception)
            {
                LogManager.GetCurrentClassLogger().ErrorException("UndoManager", exception);
            }
        }

        public void Undo()
        {
            if (!CanUndo)
                return;
            CommandBase command = _Commands[_Index];
            // The index moves before the command runs, so a failure inside Undo still leaves that
            // command counted as undone.
            _Index--;
            command.Undo();
        }

        public void Redo()
        {
            if (!CanRedo)
                return;
            int i = _Index + 1;
            CommandBase command = _Commands[i];
            _Index++;
            command.Redo();
        }

        /// <summary>
        /// Handles the save-start event: it serializes the current project and stores it through
        /// the service resolved from ServiceLocator, or falls back to UnexpectedSave when the
        /// connection is lost.
        /// </summary>
        public void SaveToDB(object sender, int projectId, Guid userId, string comment, bool isLogOut)
        {
            if (!CollaborationCommon.LostConnection)
            {
                ProjectViewModel.Instance.RefreshProject();
                byte[] projectSource = Serializer.ToBytes(ProjectViewModel.Instance.Project);
                IUserProjectService projectService = ServiceLocator.Current.GetInstance<IUserProjectService>();
                projectService.SaveToDB(projectId, projectSource, comment);
            }
            else
                UnexpectedSave.Save();
        }

        public void ExecuteCommand(object sender, CollaborationCommandMessageEventArgs e)
        {
            string commandType = e.Message.CommandType;
            if (CollaborationCommon.LostConnection)
                return;
            // Incoming commands clear the local selection before they are applied.
            ProjectViewModel.Instance.Model.SelectedItem.SelectedItem = null;

            if (!IsKnowCommandType(commandType))
            {
                MessageBox.Show(DialogMessageResources.UndoManager_UnknownTypeNotification);
                return;
            }
            // The message carries the full type name, so only the six names accepted above can be
            // created, each through its parameterless constructor.
            Type type = Type.GetType(commandType);
            CommandBase command = Activator.CreateInstance(type) as CommandBase;
            if (command != null)
                command.Execute(e.Message);
        }

        private void SendCommand(CommandBase command)
        {
            if (!CollaborationCommon.CollaborationStarted || CollaborationCommon.LostConnection)
                return;
            // Each branch casts to the concrete type so that the matching
            // CommandConverter.ToMessage overload is chosen; other command types are not sent.
            if (command is LayeringCommand)
                CollaborationCommon.SendCommand(CommandConverter.ToMessage((LayeringCommand)command));
            else if (command is PolyPropertyChangedCommand)
            {
                CollaborationCommon.SendCommand(CommandConverter.ToMessage((PolyPropertyChangedCommand) command));
                // After a multi-item property change is sent, the selection's groups are detached.
                ProjectViewModel.Instance.Model.SelectedItem.DetachAllGroups();
            }
            else if (command is PropertyChangedCommand)
                CollaborationCommon.SendCommand(CommandConverter.ToMessage((PropertyChangedCommand)command));
            else if (command is UIControlChangedCommand)
                CollaborationCommon.SendCommand(CommandConverter.ToMessage((UIControlChangedCommand)command));
            else if (command is AddUIControlCommand)
                CollaborationCommon.SendCommand(CommandConverter.ToMessage((AddUIControlCommand)command));
            else if (command is RemoveUIControlCommand)
                CollaborationCommon.SendCommand(CommandConverter.ToMessage((RemoveUIControlCommand)command));
        }

        private bool IsKnowCommandType(string commandType)
        {
            return commandType == "TeldeRex.Command.UIControlChangedCommand" ||
                   commandType == "TeldeRex.Command.AddUIControlCommand" ||
                   commandType == "TeldeRex.Command.RemoveUIControlCommand" ||
                   commandType == "TeldeRex.Command.LayeringCommand" ||
                   commandType == "TeldeRex.Command.PolyPropertyChangedCommand" ||
                   commandType == "TeldeRex.Command.PropertyChangedCommand";
        }

        private void SynchronizeCommands()
        {
            if (_Commands.Count == 0)
                return;
            if (_Index == _Commands.Count - 1)
                return;
            // Removes everything above _Index from the end backwards: with five commands and
            // _Index 1, entries 4, 3 and 2 are removed, leaving two.
            for (int i = _Commands.Count - 1; i > _Index; i--)
            {
                _Commands.RemoveAt(i);
            }
        }

        #endregion
    }
}
