/*
 * Handles client-side sign-in, social sign-in, restoring a session from a cookie, sign-up and
 * password change. User records come from IUserModelService, which is resolved from the
 * ServiceLocator on each access. Successful paths end in FinishAuthentication, which fills the
 * static UserInformation.CurrentUserModel. When running in the browser it can also open a server
 * login and write the session cookie. Failure paths call Logout, which only removes that cookie.
 * Sign-up and password change report through callbacks rather than returned tasks.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using CommonWebService;
using Common;
using Common.Assets.Resources;
using Common.Helpers;
using Common.IServices;
using Common.Services;
using Common.StaticInformation;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Helpers;
using TeldeRex.RIA.Services.Web.DTO;
using NLog;

namespace TeldeRex.Services
{
	public class MembershipService : IMembershipService
	{
		#region Fields

		/// <summary>
		/// Not cached: each access asks the container again, so the instance the container
		/// currently holds is the one used.
		/// </summary>
		private IUserModelService UserService { get { return ServiceLocator.Current.GetInstance<IUserModelService>(); } }
		private ILoadProjectService ProjectService { get { return ServiceLocator.Current.GetInstance<ILoadProjectService>(); } }
		/// <summary>
		/// Assigned once in the static constructor and shared by every instance.
		/// </summary>
		private readonly static NLog.Logger _logger;
		/// <summary>
		/// Built in the constructor and used by both sign-in methods; CreateUser makes its own
		/// separate instance instead.
		/// </summary>
		private MemberShipExtention.ValidateService _validateService;

		#endregion

		#region Properties

		public byte MinPasswordLength
		{
			get { return 4; }
		}

		#endregion

		#region Methods

		#region Authentication

		/// <summary>
		/// Unlike ValidateSocialUser, this does not call FinishAuthentication, so it neither sets
		/// the current user model nor writes a cookie. A null user only clears the cookie.
		/// </summary>
		public async Task<UserDTO> ValidateUser(string userName, string password)
		{
			var user = await _validateService.ValidateSignInUser(userName, password);
			if (user == null)
				Logout();

			return user;
		}

		/// <summary>
		/// Passes saveUser as true, so in the browser a server login and cookie write follow, with
		/// no password supplied.
		/// </summary>
		public async Task<bool> ValidateSocialUser(string code, bool keepMeLogged)
		{
			var userResult = await _validateService.ValifateSocialUser(code);
			var user = userResult.Result;
			if (user != null)
				return await FinishAuthentication(user, keepMeLogged, true);

			Logout();
			return false;
		}

		/// <summary>
		/// Runs cookie, then server LoadUser, then GetUserByLogin, then FinishAuthentication with
		/// keepMeLogged true and saveUser false. Every failing step, including any exception, logs
		/// out and returns false.
		/// </summary>
		public async Task<bool> LoadUserFromSession()
		{
			try
			{
				// The exception is caught below, so out-of-browser mode also ends with logout and
				// false.
				if (AppInfo.IsOOB)
					throw new NotSupportedException(ApplicationStringsResources.IsOOBCannotUseExceptionMessage);

				string userName = CookiesHelper.Read(ApplicationStringsResources.CookiesName);

				if (String.IsNullOrEmpty(userName))
				{
					Logout();
					return false;
				}

				// An empty reply from the server is handled exactly like a missing cookie.
				userName = await ServiceFactory.AuthenticationServiceFactory.LoadUser(this, userName);

				if (String.IsNullOrEmpty(userName))
				{
					Logout();
					return false;
				}

				var userResult = await UserService.GetUserByLogin(userName, true, true);

				if (userResult != null && userResult.Successful && userResult.Result != null)
					return await FinishAuthentication(userResult.Result, true, false);
				else
				{
					Logout();
					return false;
				}
			}
			catch (Exception ex)
			{
				_logger.ErrorException("Error loading user from session", ex);
				Logout();
				return false;
			}
		}

		/// <summary>
		/// The user name as the account spells it; null when there is no such user.
		/// </summary>
		public async Task<string> GetCanonicalUsername(string userName)
		{
			var userResult = await UserService.GetUserByLogin(userName, false);
			return userResult.Successful && userResult.Result != null ? userResult.Result.UserName : null;
		}

		/// <summary>
		/// Name and email are checked first. Only Success goes on to CreateUserTask, which answers
		/// through the same callback; any other status goes straight to the caller.
		/// </summary>
		public void CreateUser(string userName, string password, string email, bool isSubscribed, Action<MembershipCreateStatus> callback)
		{
			var validate = new MemberShipExtention.ValidateService();
			validate.ValidateSignUpUserData(userName, email,
				res =>
				{
					if (res == MembershipCreateStatus.Success)
						CreateUserTask(userName, password, email, isSubscribed, callback);
					else
						callback(res);
				});
		}

		/// <summary>
		/// The new password is stored (as its hash) only when the old one matches the account's.
		/// </summary>
		async public void ChangePassword(string userName, string oldPassword, string newPassword, Action<bool> callback)
		{
			try
			{
				var userResult = await UserService.GetUserByLogin(userName, false);
				var user = userResult.Result;
				// A failed lookup, a missing user or a wrong old password all report false without
				// saving.
				if (!userResult.Successful || user == null || !PasswordHash.ValidatePassword(oldPassword, user.UserPassword))
				{
					callback(false);
					return;
				}

				user.UserPassword = PasswordHash.CreateHash(newPassword);
				var saveResult = await ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx.SaveUserChanges(user).ToRequestResult();
				// Reports true only when the request succeeded and the save itself returned true.
				callback(saveResult.Successful && saveResult.Result);
			}
			catch (Exception ex)
			{
				_logger.ErrorException("Change password Error", ex);
				callback(false);
			}
		}

		/// <summary>
		/// Refreshes the signed-in user's model from the server without logging in again. If the
		/// lookup fails, nothing changes.
		/// </summary>
		async public void UpdateUser(string userName)
		{
			var userResult = await UserService.GetUserByLogin(userName, true, true);

			if (userResult.Successful && userResult.Result != null)
				await FinishAuthentication(userResult.Result, true, false);
		}

		async public Task<bool> FinishAuthentication(UserDTO user, bool keepMeLogged, bool saveUser, string password = null)
		{

			// Replaces the shared current user for the whole application before any server call is
			// made.
			UserInformation.CurrentUserModel = user.ToLoggedUserModel();
			UserInformation.CurrentUserModel.IsAuthorized = true;
			ProjectService.LoadedProjectInformation.MaxSxreensCount = UserInformation.CurrentUserModel.MaxScreensInProject;

			// The server login call and cookie write happen only when saveUser is true and the app
			// runs in the browser; restoring from a cookie and refreshing the signed-in user pass
			// false so the existing login and cookie are kept. The server opens a login only for
			// the user's password.
			if (saveUser && !Application.Current.IsRunningOutOfBrowser)
			{
				var login = await ServiceFactory.AuthenticationServiceFactory.LogIn(user.UserName, password, keepMeLogged, this);
				if (!String.IsNullOrEmpty(login))
				{
					if(!AppInfo.IsOOB)
						CookiesHelper.Write(ApplicationStringsResources.CookiesName, login, keepMeLogged ? 360 : 0);
					return true;
				}
				else
				{
					Logout();
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Clears only the cookie; UserInformation.CurrentUserModel is left as it was.
		/// </summary>
		private void Logout()
		{
			if (!Application.Current.IsRunningOutOfBrowser)
			{
				CookiesHelper.Delete(ApplicationStringsResources.CookiesName);
			}
		}

		#endregion

		/// <summary>
		/// Being async void, it cannot be awaited, so every outcome reaches the caller through the
		/// callback. Both a failed result and an exception map to Unknown.
		/// </summary>
		async private void CreateUserTask(string userName, string password, string email, bool isSubscribed, Action<MembershipCreateStatus> callback)
		{
			try
			{
				var task = await UserService.CreateNewuser(userName, PasswordHash.CreateHash(password), email, isSubscribed, true);

				if (task.Successful && task.Result != null)
				{
					if (isSubscribed)
						ServiceFactory.AuthenticationHelperServiceFactory.AddSubscriber(task.Result.Email, task.Result.UserId, b => { });

					callback(MembershipCreateStatus.Success);
					return;
				}

				_logger.Error("Create user Error");
				callback(MembershipCreateStatus.Unknown);
			}
			catch (Exception ex)
			{
				_logger.ErrorException("Create user Error", ex);
				callback(MembershipCreateStatus.Unknown);
			}
		}

		#endregion

		#region Constructor

		public MembershipService()
		{
			_validateService = new MemberShipExtention.ValidateService();
		}

		static MembershipService()
		{
			_logger = LogManager.GetCurrentClassLogger();
		}

		#endregion
    }
}
