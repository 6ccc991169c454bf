/*
 * Lists the project's subversions and lets the user delete one, load one into the editor, or load
 * one as the head, and turns the project change log into a list of timed messages. Deletion goes
 * through the subscription service, and the list is edited only inside the service callback once
 * the call reports success. Both load commands first switch to the editor page, then await the
 * editor view model's Initialized task, and only then ask the service to load the subversion by
 * its SessionID. The list and the change log are both read from Project.Settings on every access.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Common;
using Common.IServices;
using Common.Services;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Helpers;
using TeldeRex.ObjectModel.ProjectEnums;
using TeldeRex.ViewModel.EditorViewModel;

namespace TeldeRex.ViewModel.DashboardViewModel
{
    /// <summary>
    /// подверсии проекта
    /// </summary>
    public class SubversionViewModel : ProjectBaseViewModel
    {
        /// <summary>
        /// Resolved once through the service locator when the view model is built, and shared by
        /// the delete and both load commands.
        /// </summary>
        private readonly IProjectSubscriptionService _projectSubscriptionService;
        public SubversionViewModel()
        {
            _projectSubscriptionService = ServiceLocator.Current.GetInstance<IProjectSubscriptionService>();
        }

        #region Команды

        #region удаление

        /// <summary>
        /// Удаить подверсию
        /// </summary>
        private DelegateCommand<int?> _removeSubVersionCommand;

        /// <summary>
        /// Удаить подверсию
        /// </summary>
        public DelegateCommand<int?> RemoveSubVersionCommand
        {
            get
            {
                // The command is created on first access and the same instance is returned
                // afterwards, so bindings always see one command object.
                return _removeSubVersionCommand ??
                       (_removeSubVersionCommand = new DelegateCommand<int?>(RemoveSubVersionExecute));
            }
        }

        /// <summary>
        /// Кэлбэк удаления версии проекта
        /// </summary>
        /// <param name="obj">версия проекта.</param>
        private void RemoveSubVersionExecute(int? obj)
        {
            try
            {
                // A null parameter is ignored, so the command does nothing when no subversion id
                // is bound.
                if (obj == null) return;
                // The result arrives in the callback. The list changes only when the call
                // succeeded and the service also returned true, so a failed or refused delete
                // leaves the list untouched.
                _projectSubscriptionService.DeleteSubVersionBySubVerID(obj.Value,
                    e =>
                    {
                        if (e.Successful && e.Result)
                        {
                            // First needs an entry with the same SessionID to be present.
                            // SubversionList returns Project.Settings.Subversions itself, so this
                            // removes the entry from the project settings collection.
                            SubversionList.Remove(SubversionList.First(n => n.SessionID == obj.Value));
                            OnPropertyChanged("SubversionList");
                            Logger.Debug("Версия проекта удалена");
                        }
                    });

            }
            catch (Exception exception)
            {
                Logger.Error("{0}: {1} {2}", exception.GetType(), exception.Message, exception.StackTrace);
            }
        }
        #endregion

        #region загрузка

        /// <summary>
        /// Загрузка подверсии
        /// </summary>
        private DelegateCommand<CollaborationSessionModel> _loadSubVersionCommand;

        /// <summary>
        /// Загрузка подверсии
        /// </summary>
        public DelegateCommand<CollaborationSessionModel> LoadSubVersionCommand
        {
            get
            {
                return _loadSubVersionCommand ??
                       (_loadSubVersionCommand = new DelegateCommand<CollaborationSessionModel>(LoadSubVersionExecute));
            }
        }

        /// <summary>
        /// Кэлбэк загрузки
        /// </summary>
        /// <param name="obj">Подверсия.</param>
        private async void LoadSubVersionExecute(CollaborationSessionModel obj)
        {
            try
            {
                if (obj == null) return;
                // The page is switched before the await because Initialized completes only when
                // the editor page's loaded command runs. Until that page is shown and loaded, the
                // await below does not finish.
                MainPagePageSelector.SelectPage(MockupPages.EditorMainPage);
                await MainPageViewModel.Instance.EditorMainPageViewModel.Initialized;
                // Passes false as the second argument. MakeHeadExecute differs only in passing
                // true, which its log message reports as loading the subversion as the head.
                _projectSubscriptionService.LoadSubVersionBySubVerID(obj.SessionID, false, null);
                Logger.Debug("Подверсия загружена в качестве основной");
            }
            catch (Exception exception)
            {
                Logger.Error("{0}: {1} {2}", exception.GetType(), exception.Message, exception.StackTrace);
            }
        }
        #endregion

        #region установка в голову
        /// <summary>
        /// Установить в голову
        /// </summary>
        private DelegateCommand<CollaborationSessionModel> _makeHeadCommand;
        /// <summary>
        /// Установить в голову
        /// </summary>
        public DelegateCommand<CollaborationSessionModel> MakeHeadCommand
        {
            get { return _makeHeadCommand ?? (_makeHeadCommand = new DelegateCommand<CollaborationSessionModel>(MakeHeadExecute)); }
        }
        /// <summary>
        /// Кэлбэк
        /// </summary>
        /// <param name="obj">Подверсия.</param>
        private async void MakeHeadExecute(CollaborationSessionModel obj)
        {
            try
            {
                if (obj == null) return;
                MainPagePageSelector.SelectPage(MockupPages.EditorMainPage);
                await MainPageViewModel.Instance.EditorMainPageViewModel.Initialized;
                // Same sequence as LoadSubVersionExecute, but with true as the second argument to
                // the service.
                _projectSubscriptionService.LoadSubVersionBySubVerID(obj.SessionID, true, null);
                Logger.Debug("Подверсия загружена в качестве головы");
            }
            catch (Exception exception)
            {
                Logger.Error("{0}: {1} {2}", exception.GetType(), exception.Message, exception.StackTrace);
            }
        }

        #endregion

        #endregion

        #region касательства

        /// <summary>
        /// Список подверсий
        /// </summary>
        public ObservableCollection<CollaborationSessionModel> SubversionList
        {
            get
            {
                // Returns the settings collection itself, not a copy, so removals made here are
                // visible to anything else holding Project.Settings.
                return Project.Settings.Subversions;
            }
        }

        /// <summary>
        /// Список последних изменений в проекте.
        /// </summary>
        public List<ChangeMessage> LastChanges
        {
            get
            {
                // Rebuilt from the current change log on every read, so each binding refresh
                // parses the whole log again.
                return GetChangesOfSubversion(Project.Settings.ChangeLog);
            }
        }

        /// <summary>
        /// Разбор журнала изменений на сообщения
        /// </summary>
        /// <param name="changeLog">Журнал изменений.</param>
        /// <returns>Список сообщений.</returns>
        private List<ChangeMessage> GetChangesOfSubversion(string changeLog)
        {
            // A null or empty log gives an empty list rather than null.
            if (string.IsNullOrEmpty(changeLog))
            {
                return new List<ChangeMessage>();
            }

            // The log is split on '\n' only, so a line that ended with "\r\n" keeps its '\r' at
            // the end of Message.
            var lines = changeLog.Split('\n').ToList();
            // Lines of 11 characters or fewer are dropped. For longer lines, Remove(10) keeps the
            // first 10 characters as Time and Remove(0, 10) keeps the rest as Message. For
            // example, "0123456789 done" gives Time "0123456789" and Message " done".
            return (from logMessage in lines
                    where !string.IsNullOrEmpty(logMessage) && logMessage.Length > 11
                    let time = logMessage.Remove(10)
                    let message = logMessage.Remove(0, 10)
                    select new ChangeMessage { Time = time, Message = message }).ToList();
        }
        #endregion

    }
}
