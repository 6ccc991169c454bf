/*
 * Backs a project overview on the dashboard. It reads counts and limits from the project's
 * settings and the current pricing plan, turns the project's change log into time/message pairs,
 * and exposes commands to delete, archive or branch the project. Services are resolved from the
 * service locator in the constructor, which also asks the pricing plan service for the current
 * user's plan that the limit getters later read. Delete and archive first show an OK/Cancel
 * confirmation, then hand the project to the dashboard view model reached through
 * MainPageViewModel.Instance. Creating a subversion calls the subscription service with CreateCb,
 * which adds the new version to the same collection that SubversionList returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;

using Common;
using Common.Assets.Resources;
using Common.IServices;
using Common.MessageAggregator;
using Common.Services;
using Common.StaticInformation;
using TeldeRex.Helpers;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.RIA.Services.Web.Enum;
using Common.Models;



namespace TeldeRex.ViewModel.DashboardViewModel
{
    /// <summary>
    /// Every project-based getter reads Project.Settings, so Project must be assigned before any of
    /// them is evaluated.
    /// </summary>
    public class OverviewViewModel : ProjectBaseViewModel
    {
        #region Private members

        private readonly IProjectSubscriptionService projectSubscriptionService;
        private readonly IPricingPlanService pricingPlanService;
        private readonly ILoadProjectService loadProjectService;
        private DelegateCommand removeProjectCommand;
        private DelegateCommand archiveProjectCommand;
        private DelegateCommand createSubVersionCommand;
        /// <summary>
        /// User-scoped isolated store whose Quota, in bytes, drives MaxStorage.
        /// </summary>
        private readonly IsolatedStorageFile storageFile;

        #endregion

        

        #region Constructors

        public OverviewViewModel()
        {
            projectSubscriptionService = ServiceLocator.Current.GetInstance<IProjectSubscriptionService>();
            pricingPlanService = ServiceLocator.Current.GetInstance<IPricingPlanService>();
            loadProjectService = ServiceLocator.Current.GetInstance<ILoadProjectService>();
            // Requests the current user's plan; the Max...Count getters read CurrentPricePlan and
            // return "1" while it is null or has no features.
            pricingPlanService.GetCurrentPricingPlan(UserInformation.CurrentUserModel.UserId);
            storageFile = IsolatedStorageFile.GetUserStoreForApplication();
        }

        #endregion

        #region Properties

        public ObservableCollection<CollaborationSessionModel> SubversionList
        {
            get { return Project.Settings.Subversions; }
        }

        public string MaxUsersCount
        {
            get
            {
                if (pricingPlanService.CurrentPricePlan != null && pricingPlanService.CurrentPricePlan.PricingPlanFeatureList.Count > 0)
                {
                    // Takes the first feature with ID 10 and returns its value as the stored text,
                    // without parsing it.
                    return pricingPlanService.CurrentPricePlan.PricingPlanFeatureList.First(e => e.PricingFeatureID == 10).FeatureValue;
                }
                else
                {
                    return "1";
                }

            }
        }

        public int CountUserInTeam 
        {
            get { return Project.Settings.TeamUserList.Count; }
        }

        public string MaxReviewersCount
        {
            get
            {
                if (pricingPlanService.CurrentPricePlan != null && pricingPlanService.CurrentPricePlan.PricingPlanFeatureList.Count > 0)
                {
                    // Same lookup as MaxUsersCount but for the feature with ID 8.
                    return pricingPlanService.CurrentPricePlan.PricingPlanFeatureList.First(e => e.PricingFeatureID == 8).FeatureValue;
                }
                else
                {
                    return "1";
                }

            }
        }

        public int CountReviewersInTeam
        {
            get { return Project.Settings.TeamReviewerList.Count; }
        }
       
        public List<UserModel> TeamUsers
        {
            get { return Project.Settings.TeamList; }
        }

        public string MaxStorage
        {
            get
            {
                  // Quota is in bytes, and dividing twice by 1024 gives megabytes, e.g.
                  // 2,147,483,648 bytes gives 2048 MB.
                  var quota = (storageFile.Quota / 1024.00) / 1024.00;
                  // The cast drops the fraction before the comparison, so a value such as 1024.5
                  // MB stays in megabytes, while 2048 MB passes and is shown as "2 GB".
                  if ((long) quota > 1024)
                  {
                      quota = quota / 1024.00;
                      var rounded = Math.Round(quota, 2);
                      return rounded.ToString(CultureInfo.InvariantCulture) + " GB";
                  }
                  else
                  {
                      // Invariant culture keeps a dot as the decimal separator whatever the UI
                      // culture, e.g. a 104,857,600-byte quota shows "100 MB".
                      return Math.Round(quota, 2).ToString(CultureInfo.InvariantCulture) + " MB";
                  }
            }
        }

        public string CurentSize
        {
            get { return "0"; }
        }

        public int CountScreens
        {
            get { return Project.Settings.ScreensCount; }
        }

        public int MaxScreens 
        {
            get { return Project.Settings.MaxScreensCount; }
        }

        public List<ChangeMessage> LastChanges 
        {
            // The log is parsed again on every read, so each evaluation yields a new list.
            get { return FormatHistory(Project.Settings.ChangeLog); }
        }

        #endregion

        #region Commands

        public DelegateCommand RemoveProjectCommand
        {
            // Created on first access and cached, so bindings always get the same command
            // instance.
            get { return removeProjectCommand ?? (removeProjectCommand = new DelegateCommand(ExecuteRemoveProject)); }
        }

        private async void ExecuteRemoveProject()
        {
            try
            {
                var result = await ConfirmationWindowShow(DialogMessageResources.ConfirmationWindowDeleteProjectContent,
                                                          DialogMessageResources.ConfirmationWindowDeleteProjectTitle);
                
                // Cancel ends here. Any other result is passed on as whether it was OK, and the
                // handler acts only on true.
                if (result != DialogResult.Cancel)
                {
                  HandleRemoveProjectDialogResult(result == global::Common.DialogResult.OK);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0}: {1}\n{2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }
        
        public DelegateCommand ArchiveProjectCommand
        {
            get { return archiveProjectCommand ?? (archiveProjectCommand = new DelegateCommand(ExecuteArchiveProject)); }
        }

        private async void ExecuteArchiveProject()
        {
            try
            {
                // Users without archive permission get a payment validation message instead of a
                // confirmation dialog.
                if (UserInformation.CurrentUserModel.AllowArchivation)
                {
                    var result = await ConfirmationWindowShow(DialogMessageResources.ConfirmationWindowArchiveNotificationTitle,
                                                              DialogMessageResources.ConfirmationWindowArchiveNotificationContent);
                    if (result != DialogResult.Cancel)
                    {
                        HandleArchiveProjectDialogResult(result == global::Common.DialogResult.OK);
                    }
                }
                else
                {
                    PopupService.ShowValidationmessage(PaymentValidationResult.ArchivMaximumCountExceeded);
                }


            }
            catch (Exception ex)
            {
                Logger.ErrorException("Failed to archive project", ex);
            }
        }

        public DelegateCommand CreateSubversionCommand
        {
            get { return createSubVersionCommand ?? (createSubVersionCommand = new DelegateCommand(ExecuteCreateSubversion)); }
        }

        private void ExecuteCreateSubversion()
        {

            var projectInfo = loadProjectService.LoadedProjectInformation;
            // Only a private project that is the currently loaded one, with the same ID as this
            // overview's project, may be branched; anything else gets a read-only notice.
            if (projectInfo.IsPrivate && projectInfo.ProjectID == Project.ProjectID)
            {
                // The outcome arrives asynchronously in CreateCb.
                projectSubscriptionService.CreateSubVersion(Project.ProjectID, CreateCb);
            }
            else
            {
                NotificationWindowShow("This version is read only. You can not modify this version. Please switch to your own project.", "Access denyed");
            }
        }

        #endregion 
       
        #region Support methods

        private void HandleRemoveProjectDialogResult(bool? result)
        {
            try
            {
                // Null or false, meaning anything but OK, leaves the project untouched.
                if (result != true)
                {
                    return;
                }
                // The deletion is done by the dashboard view model reached through the main page
                // singleton, with this overview's Project passed in.
                var viewModel = MainPageViewModel.Instance.DashboardMainPageViewModel.DashboardViewModel;
                viewModel.DeleteProject(Project);
            }
            catch (Exception ex)
            {
                Logger.Error("{0}: {1}\n{2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        private void HandleArchiveProjectDialogResult(bool? result)
        {
            try
            {
                if (result != true)
                {
                    return;
                }

                // Archiving is delegated the same way as deletion, to the dashboard view model.
                var viewModel = MainPageViewModel.Instance.DashboardMainPageViewModel.DashboardViewModel;
                viewModel.ArchiveProject(Project);
            }
            catch (Exception ex)
            {
                Logger.Error("{0}: {1}\n{2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Splits the log on '\n', so the first ten characters of each line become Time and the
        /// rest Message, e.g. "0123456789 edited" gives Time "0123456789" and Message " edited".
        /// Lines of eleven characters or fewer are dropped, including the empty one after a
        /// trailing newline, and a null or empty log yields an empty list.
        /// </summary>
        private List<ChangeMessage> FormatHistory(string historyText )
        {
            if (string.IsNullOrEmpty(historyText))
                return new List<ChangeMessage>();

            var l = historyText.Split('\n').ToList();
            var formatedMessageList = l
                .Where(b => !string.IsNullOrEmpty(b) && b.Length > 11).Select(s => new
                {
                    logMessage = s,
                    time = s.Remove(10)
                }).Select(x => new
                {
                    axe = x,
                    message = x.logMessage.Remove(0, 10)
                }).Select(e => new ChangeMessage
                {
                    Time = e.axe.time,
                    Message = e.message
                }).ToList();

            return formatedMessageList;
        }
        
        #region PopupService

        private void NotificationWindowShow(string message, string title)
        {
            PopupService.ShowNotificationWindow(message, title);
        }

        private Task<global::Common.DialogResult> ConfirmationWindowShow(string message, string title)
        {
            // Builds an OK/Cancel message from the text and title and returns a task that
            // completes with the button chosen, passing this view model along to the popup
            // service.
            return PopupService.ConfirmationChildWindowShow(MessageFactory.Create(message, title, ButtonPattern.OkCancel), this);
        }


        #endregion

        #region  CallBacks
      
        private void CreateCb(RequestResult<SubVersionDTO> e)
        {
            // Both success and a non-null result are needed; if either is missing, the generic
            // save error is shown.
            if (e.Successful && e.Result != null)
            {
                // Adding to the ObservableCollection that SubversionList exposes notifies bound
                // views of the new version.
                Project.Settings.Subversions.Add(DTOConverter.ToCollaborationSessionModel(e.Result));
                NotificationWindowShow("New version well created", "Версия сохраненна");
            }
            else
            {
                NotificationWindowShow(ErrorResources.NotificationChildWindowSaveError,ErrorResources.NotificationChildWindowErrorTitle );
            }
        }
        #endregion

    }

    #region helpers

    /// <summary>
    /// Value type for one parsed log line, with Time kept as the leading ten characters of text,
    /// not parsed into a date.
    /// </summary>
    public struct ChangeMessage
    {
        public string Time { get; set; }
        public string Message { get; set; }
    }

    #endregion

}
