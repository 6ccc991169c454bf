/*
 * Wraps the event-based SOAP authentication client in task-returning calls for signing in, signing
 * out and loading the user. The constructor builds one binding and one client for the whole
 * instance. Each method creates a task source, attaches a Completed handler that passes the event
 * and a result selector to AsyncAwaitServiceHelper.TransferCompletion, and starts the async call
 * with the task source as its user state. It then returns that task for the caller to await.
 */
using System.ServiceModel;
using System.Threading.Tasks;
using CommonWebService.AuthenticationService;
using Common.Helpers;

namespace CommonWebService.Factories
{
    public class AuthenticationServiceFactory
    {
        private readonly BasicHttpBinding _binding;
        private readonly AuthenticationServiceSoapClient _authenticationServiceSoapClient;

        /// <summary>
        /// The message and buffer limits are Int32.MaxValue, and the open, close and receive
        /// timeouts are 20 minutes, so large replies and slow calls are allowed.
        /// </summary>
        public AuthenticationServiceFactory()
        {
            // The sign-in sends the user's password: a site served over https gets it encrypted.
            _binding = new BasicHttpBinding(System.Windows.Application.Current.Host.Source.Scheme == System.Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
                       {
                           MaxReceivedMessageSize = 2147483647,
                           MaxBufferSize = 2147483647,
                           CloseTimeout = System.TimeSpan.FromMinutes(20),
                           OpenTimeout = System.TimeSpan.FromMinutes(20),
                           ReceiveTimeout = System.TimeSpan.FromMinutes(20),

                       };
            _authenticationServiceSoapClient = new AuthenticationServiceSoapClient(_binding, new EndpointAddress(new System.Uri(System.Windows.Application.Current.Host.Source, "../Services/AuthenticationService.asmx")));
        }

        public Task<bool> LogOut(object userState)
        {
            var tcs = AsyncAwaitServiceHelper.CreateSource<bool>(null);
            // The task's value comes from whether the event carries no error.
            _authenticationServiceSoapClient.SignOutCompleted += (sender, e) => AsyncAwaitServiceHelper.TransferCompletion(tcs, e, () => e.Error == null, null);
            _authenticationServiceSoapClient.SignOutAsync(tcs);
            return tcs.Task;
        }

        public Task<string> LogIn(string userName, string password, bool keepLogged, object userState)
        {
            var tcs = AsyncAwaitServiceHelper.CreateSource<string>(null);
            // The sign-in result is converted to a string before it reaches the task.
            _authenticationServiceSoapClient.SignInCompleted += (sender, e) => AsyncAwaitServiceHelper.TransferCompletion(tcs, e, () => e.Result.ToString(), null);
            _authenticationServiceSoapClient.SignInAsync(userName, password, keepLogged, tcs);
            return tcs.Task;
        }

        public Task<string> LoadUser(object userState, string cookies)
        {
            var tcs = AsyncAwaitServiceHelper.CreateSource<string>(null);
            _authenticationServiceSoapClient.LoadUserCompleted += (sender, e) => AsyncAwaitServiceHelper.TransferCompletion(tcs, e, () => e.Result, null);
            // The cookies string is the only input sent to the service for loading the user.
            _authenticationServiceSoapClient.LoadUserAsync(cookies, tcs);
            return tcs.Task;
        }
    }
}
