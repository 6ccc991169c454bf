/*
 * Shares the currently open project by email with up to four comma-separated addresses typed into
 * the popup. ButtonSendClick, which the Enter key also triggers, trims and validates each address
 * and passes the list to ShareMockup. ShareMockup then takes either a single-reviewer private path
 * (AddUserToMockup) or a public path (AddUsersToMockup), and cancels with a sign-in event when a
 * limit is exceeded. _currentProject is assigned in ButtonSendClick and read by the later steps,
 * so they depend on that call running first. Every outcome ends by setting DialogResult: OK on
 * success, Cancel on refusal or exception.
 */
using Common;
using Common.StaticInformation;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.RIA.Services.Web.Enum;
using TeldeRex.Controls.ChildWindows;
using TeldeRex.Controls.Objects;
using TeldeRex.Controls.Popups;
using TeldeRex.LocalControls.Popups;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.Models;
using TeldeRex.ObjectModel;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.ViewModel.EditorViewModel;
using ProjectViewModel = TeldeRex.ViewModel.EditorViewModel.ProjectViewModel;
using Common.Assets.Resources;
using Common.IServices;
using Common.Services;

namespace TeldeRex.LocalControls
{
	public partial class ShareScreen : BasePopup
	{
		/// <summary>
		/// Private sharing allows at most this many receivers; any count above it cancels the
		/// popup.
		/// </summary>
		private const int PANELS_WITH_1_REVIEWERS = 1;

		/// <summary>
		/// Caps receivers for unauthorized users, counting both new and already shared users; it is
		/// also the second argument passed to AddUserToTeamByEmail.
		/// </summary>
		private const int PANELS_WITH_4_REVIEWERS = 4;

		/// <summary>
		/// Filled by AddUsersToMockup and sent in place of a project id when the project has not
		/// been saved yet.
		/// </summary>
		private byte[] _projectAsBytes;

		private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

		private ProjectViewModel _currentProject;

		private readonly IPaymentValidator _paymentValidator;

		private readonly IUserProjectService _userProjectService;

		private readonly IPopupService _popupService;

		private readonly ILoadersService _loaderService;

		private readonly IProjectSubscriptionService _projectSubscriptionService;


		/// <summary>
		/// Services are resolved from the service locator before InitializeComponent builds the
		/// visual tree.
		/// </summary>
		public ShareScreen()
		{
			_paymentValidator = ServiceLocator.Current.GetInstance<IPaymentValidator>();
			_userProjectService = ServiceLocator.Current.GetInstance<IUserProjectService>();
			_popupService = ServiceLocator.Current.GetInstance<IPopupService>();
			_loaderService = ServiceLocator.Current.GetInstance<ILoadersService>();
			_projectSubscriptionService = ServiceLocator.Current.GetInstance<IProjectSubscriptionService>();

			InitializeComponent();
		}


		private void ButtonSendClick(object sender, RoutedEventArgs e)
		{
			try
			{
				_currentProject = ProjectViewModel.Instance;

				if (_currentProject == null)
				{
					Log.Error("_currentProject is null! Task can't be done");

					DialogResult = global::Common.DialogResult.Cancel;

					return;
				}

				// Splitting on commas only means empty input or a trailing comma yields an empty
				// entry, which later fails the pattern. The count is checked before trimming, so
				// five entries show the max-receivers message even if some are blank.
				string[] receiversArray = Email.Text.Split(new[] { ',' });

				if (receiversArray.Length > 4)
				{
					InvalidEmail.Text = ApplicationStringsResources.ShareScreenSharedMaxReceivers;
					InvalidEmail.Visibility = Visibility.Visible;
					return;
				}

				bool correctEmails = true;
				var correctedReceivers = new List<string>();
				foreach (string receiver in receiversArray)
				{
					// Each entry is trimmed, validated and kept trimmed; the trimmed entries are
					// what ShareMockup receives.
					string correctedMail = receiver;

					// Only space characters are stripped; tabs or other whitespace stay and make
					// the entry fail validation.
					while (correctedMail.StartsWith(" "))
					{
						correctedMail = correctedMail.Remove(0, 1);
					}

					while (correctedMail.EndsWith(" "))
					{
						correctedMail = correctedMail.Remove(correctedMail.Length - 1, 1);
					}

					// One bad entry marks the whole list invalid, but the loop still visits every
					// entry.
					if (!ReceiverMatchPattern(correctedMail))
					{
						correctEmails = false;
					}
					correctedReceivers.Add(correctedMail);
				}

				if (correctEmails)
				{
					ShareMockup(correctedReceivers);
				}
				else
				{
					InvalidEmail.Text = ApplicationStringsResources.ShareScreenSharedInvalidEmail;
					InvalidEmail.Visibility = Visibility.Visible;
				}
			}
			catch (Exception ex)
			{
				// Any exception cancels the popup rather than leaving it open.
				Log.Error("Error during share process {0} {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
				DialogResult = global::Common.DialogResult.Cancel;
			}
		}

		private void ShareMockup(IList<string> receiversList)
		{
			try
			{
				_loaderService.ShowTeldeRexLoader(false);

				// A null IsChecked (indeterminate state) falls through to the public-share path.
				if (projectPrivate.IsChecked.HasValue)
				{
					if (projectPrivate.IsChecked.Value)
					{
						// Private sharing takes exactly one reviewer here; more than one cancels
						// the popup and routes the user to the sign-in window with the purchase
						// message instead of adding anyone.
						if (receiversList.Count() > PANELS_WITH_1_REVIEWERS)
						{
							DialogResult = global::Common.DialogResult.Cancel;
							Messenger.Current.GetEvent<ShowSignInWindowEvent>().Publish(DialogMessageResources.PrivateShareBuyMessage);
						}
						else
						{
							AddUserToMockup(receiversList.First());
						}

						return;
					}
				}

				// Authorized users skip this limit. For example, 2 new receivers plus 3 existing
				// shared users gives 5, which exceeds 4 and cancels.
				if (!UserInformation.CurrentUserModel.IsAuthorized)
				{
					int userCount = receiversList.Count;
					if (_currentProject.Project.SharedUserCount.HasValue)
					{
						userCount += _currentProject.Project.SharedUserCount.Value;
					}

					if (userCount > PANELS_WITH_4_REVIEWERS)
					{
						DialogResult = global::Common.DialogResult.Cancel;
						Messenger.Current.GetEvent<ShowSignInWindowEvent>().Publish(DialogMessageResources.PublicShareMaxReceiversLimitation);
						return;
					}
				}

				AddUsersToMockup(receiversList);
			}
			catch (Exception ex)
			{
				Log.ErrorException("Error while adding users to project", ex);
				DialogResult = global::Common.DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Receives a single address, the first of the list, for the private path.
		/// </summary>
		private async void AddUserToMockup(string receiversList)
		{
			// The reviewer-count check runs before any team change; a false result cancels and
			// shows the reviewer-limit message.
			var validationReviewers = await _paymentValidator.ValidateReviewersCount(UserInformation.CurrentUserModel.UserId);

			if (!validationReviewers)
			{
				DialogResult = global::Common.DialogResult.Cancel;
				_popupService.ShowValidationmessage(PaymentValidationResult.ProjectReviewerLimitationError);
				return;
			}

			try
			{
				var projInfo = ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadedProjectInformation;

				// Adds the address to the team of the project currently held by the load service.
				RequestResult<TeamUserDTO> resultPm2 = await ServiceLocator.Current.GetInstance<IProjectSubscriptionService>().AddUserToTeamByEmail(receiversList, PANELS_WITH_4_REVIEWERS, projInfo.ProjectID);

				// A missing payload is treated the same as an unsuccessful request.
				if (resultPm2.Result == null || !resultPm2.Successful)
				{
					DialogResult = global::Common.DialogResult.Cancel;
					return;
				}

				// OK is set before the notification is awaited, so the result is fixed even if
				// showing the notification throws.
				DialogResult = global::Common.DialogResult.OK;

				// A temporary user gets the new-user email message; an existing user gets the
				// role-change message.
				if (resultPm2.Result.IsTempUser)
				{
					await _popupService.ShowNotificationWindow(
							DialogMessageResources.NotificationChildWindowDialogNewUserEmailSentMessage,
							DialogMessageResources.NotificationChildWindowTitle);
				}
				else
				{
					await _popupService.ShowNotificationWindow(
						DialogMessageResources.NotificationChildWindowDialogChangeReviewerRoleMessage,
						DialogMessageResources.NotificationChildWindowTitle);
				}

				Log.Debug("Show notification finished");
			}
			catch (Exception ex)
			{
				Log.ErrorException("Error ocured during sending email to notification", ex);
				DialogResult = global::Common.DialogResult.Cancel;
			}
		}

		private async void AddUsersToMockup(IList<string> receiversList)
		{
			try
			{
				// The project is refreshed before serializing so the bytes reflect its current
				// state.
				_currentProject.RefreshProject();
				_projectAsBytes = Serializer.ToBytes(_currentProject.Project);
				int projectId = _currentProject.ProjectId;
				// A project id of 0 means the project has no saved id, so the serialized bytes are
				// sent instead of an id.
				bool needToSaveProject = projectId == 0;

				// All three conditions must hold to refuse: the owner is set, the current user id
				// is non-empty, and they differ. A project with no owner passes.
				if (_currentProject.Project.OwnerId != null && UserInformation.CurrentUserModel.UserId != Guid.Empty &&
				    _currentProject.Project.OwnerId != UserInformation.CurrentUserModel.UserId.ToString())
				{
				    DialogResult = global::Common.DialogResult.Cancel;

				    await _popupService.ShowNotificationWindow(
				        DialogMessageResources.NotificationChildWindowPrivateProjectShare,
				        DialogMessageResources.NotificationChildWindowTitle);

				    return;
				}

				// The typed name wins; otherwise an authorized user's profile name is used;
				// otherwise the name stays empty.
				string senderName = string.Empty;
				if (string.IsNullOrEmpty(NameTextBox.Text))
				{
					if (UserInformation.CurrentUserModel.IsAuthorized)
					{
						senderName = UserInformation.CurrentUserModel.Name;
					}
				}
				else
				{
					senderName = NameTextBox.Text;
				}

				RequestResult<string> result;
				if (needToSaveProject)
				{
					result = await _projectSubscriptionService.ShareMockup(senderName, Comment.Text, receiversList, _projectAsBytes);
				}
				else
				{
					result = await _projectSubscriptionService.ShareMockup(senderName, Comment.Text, receiversList, projectId);
				}

				// Success needs both a successful request and a non-empty returned string.
				DialogResult = result.Successful && !string.IsNullOrEmpty(result.Result) ? global::Common.DialogResult.OK : global::Common.DialogResult.Cancel;

			}
			catch (Exception ex)
			{
				Log.ErrorException("Error ocured during sending email to notification", ex);
				DialogResult = global::Common.DialogResult.Cancel;
			}
		}

		private void ButtonCancelClick(object sender, RoutedEventArgs e)
		{
			DialogResult = global::Common.DialogResult.Cancel;
		}

		private static bool ReceiverMatchPattern(string email)
		{
			return email != null && System.Text.RegularExpressions.Regex.IsMatch(email,
			@"^([0-9a-zA-Z]([-\.\w]*[0-9a-zA-Z])?@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$");
		}

		/// <summary>
		/// Hides the error as soon as the user returns to the email field.
		/// </summary>
		private void EmailGotFocus(object sender, RoutedEventArgs e)
		{
			InvalidEmail.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Enter passes null sender and args, which ButtonSendClick never reads.
		/// </summary>
		private void ChildWindowKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				DialogResult = global::Common.DialogResult.Cancel;
			}

			if (e.Key == Key.Enter)
			{
				ButtonSendClick(null, null);
			}
		}

		/// <summary>
		/// Unauthorized users cannot pick private sharing. The choice reverts to public, the popup
		/// cancels, and a sign-in prompt is published.
		/// </summary>
		private void ProjectPrivateChecked(object sender, RoutedEventArgs e)
		{
			if (UserInformation.CurrentUserModel.IsAuthorized)
			{
				return;
			}

			projectPublic.IsChecked = true;
			DialogResult = global::Common.DialogResult.Cancel;
			Messenger.Current.GetEvent<ShowSignInWindowEvent>().Publish(DialogMessageResources.PrivateShareLimitation);
		}

		public override void Close()
		{
			// Closes the loader that ShareMockup opened, so it does not stay up after the popup
			// closes.
			_loaderService.CloseTeldeRexLoader(false);
			base.Close();
		}
	}
}
