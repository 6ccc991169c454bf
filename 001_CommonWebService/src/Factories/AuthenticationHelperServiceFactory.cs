/*
 * Wraps a SOAP authentication-helper service client and turns its event-based async operations
 * into per-call callbacks. Each public operation stores the caller's callback in a dictionary
 * keyed by a user-state object, attaches a shared completion handler to the client, and starts the
 * async call with that same object. The completion handler finds the callback by e.UserState,
 * invokes it once and removes it. The subscriber operation works differently: it keeps a single
 * callback in a field and detaches its handler after the first completion. One client and binding
 * are created in the constructor and reused for every call.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Common;
using CommonWebService.AuthenticationHelperServiceReference;
using NLog;

namespace CommonWebService.Factories
{
    public class AuthenticationHelperServiceFactory
    {
        private readonly BasicHttpBinding _binding;
        private readonly AuthenticationHelperServiceSoapClient _authenticationHelperServiceSoapClient;
        private Action<bool> addNewSubscriberResult;

        /// <summary>
        /// Pending callbacks for one operation, keyed by the user-state object passed to the async
        /// call. Keys compare by object.Equals and GetHashCode, which is reference equality unless
        /// the sender's type overrides them. An entry lives only until its completion is delivered.
        /// </summary>
        private readonly Dictionary<object, Action<OwnerFolderSizeCompletedEventArgs>> ownerFolderSizeSubscribeList =
        new Dictionary<object, Action<OwnerFolderSizeCompletedEventArgs>>();

        private readonly Dictionary<object, Action<GetPrivateImageFileNamesCompletedEventArgs>> getPrivateImageFileNamesSubscribeList =
            new Dictionary<object, Action<GetPrivateImageFileNamesCompletedEventArgs>>();

        private readonly Dictionary<object, Action<GetAppSettingCompletedEventArgs>> getAppSettingSubscribeList =
            new Dictionary<object, Action<GetAppSettingCompletedEventArgs>>();

        private readonly Dictionary<object, Action<DeletePrivateFileCompletedEventArgs>> deletePrivateFileSubscribeList =
            new Dictionary<object, Action<DeletePrivateFileCompletedEventArgs>>();

        private readonly Dictionary<object, Action<DeletePrivateProjectFolderCompletedEventArgs>> deletePrivateFolderSubscribeList =
            new Dictionary<object, Action<DeletePrivateProjectFolderCompletedEventArgs>>();


        public AuthenticationHelperServiceFactory()
        {
            // Unsecured binding. Message and buffer limits are raised to Int32.MaxValue and open,
            // close and receive timeouts to 20 minutes, so large or slow responses fit within the
            // binding's limits.
            _binding = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = 2147483647,
                MaxBufferSize = 2147483647,
                CloseTimeout = TimeSpan.FromMinutes(20),
                OpenTimeout = TimeSpan.FromMinutes(20),
                ReceiveTimeout = TimeSpan.FromMinutes(20),

            };
            // The endpoint is resolved relative to the Silverlight application's Host.Source, so
            // the service is addressed under ../Services on the server the application was loaded
            // from.
            _authenticationHelperServiceSoapClient = new AuthenticationHelperServiceSoapClient(_binding, new EndpointAddress(new Uri(System.Windows.Application.Current.Host.Source, "../Services/AuthenticationHelperService.asmx")));
        }

        public void OwnerFolderSize(string ownerFolderPath, object sender, Action<OwnerFolderSizeCompletedEventArgs> callback)
        {
            // A null sender is replaced with a fresh object, so every call still carries a key its
            // completion can be matched against.
            var userState = sender ?? new object();
            if (callback!=null)
            {
                // If this sender already has a call pending, a new key is used so both callbacks
                // are kept; each callback still receives only the result of its own call.
                if (ownerFolderSizeSubscribeList.ContainsKey(userState))
                    userState = new object();
                ownerFolderSizeSubscribeList.Add(userState,callback);
                // The handler is attached on every call that has a callback, so it may be attached
                // several times. The ContainsKey check and the Remove in the handler still let
                // each callback run only once.
                _authenticationHelperServiceSoapClient.OwnerFolderSizeCompleted += AuthenticationHelperServiceSoapClientOwnerFolderSizeCompleted;
            }
            // Without a callback the call is still made, but no entry is registered, so its
            // completion is ignored.
            _authenticationHelperServiceSoapClient.OwnerFolderSizeAsync(ownerFolderPath, userState);
        }

        private void AuthenticationHelperServiceSoapClientOwnerFolderSizeCompleted(object sender, OwnerFolderSizeCompletedEventArgs e)
        {
            // Completions whose user state is not registered fall through silently. This covers
            // calls made without a callback and entries that were already delivered.
            if (ownerFolderSizeSubscribeList.ContainsKey(e.UserState))
            {
                // The callback runs before the entry is removed, so an exception thrown by the
                // callback leaves the entry in the dictionary.
                ownerFolderSizeSubscribeList[e.UserState].Invoke(e);
                ownerFolderSizeSubscribeList.Remove(e.UserState);
            }
        }

        /// <summary>
        /// Same registration and delivery pattern as OwnerFolderSize, with filePath as the only
        /// service argument.
        /// </summary>
        public void GetPrivateImageFileNames(string filePath, object sender, Action<GetPrivateImageFileNamesCompletedEventArgs> callback)
        {
            var userState = sender ?? new object();
            if (callback!=null)
            {
                if (getPrivateImageFileNamesSubscribeList.ContainsKey(userState))
                    userState = new object();
                getPrivateImageFileNamesSubscribeList.Add(userState,callback);
                _authenticationHelperServiceSoapClient.GetPrivateImageFileNamesCompleted += AuthenticationHelperServiceSoapClientGetPrivateImageFileNamesCompleted;
            }
            _authenticationHelperServiceSoapClient.GetPrivateImageFileNamesAsync(filePath, userState);
        }
        
        private void AuthenticationHelperServiceSoapClientGetPrivateImageFileNamesCompleted(object sender, GetPrivateImageFileNamesCompletedEventArgs e)
        {
            if (getPrivateImageFileNamesSubscribeList.ContainsKey(e.UserState))
            {
                getPrivateImageFileNamesSubscribeList[e.UserState].Invoke(e);
                getPrivateImageFileNamesSubscribeList.Remove(e.UserState);
            }
        }

        /// <summary>
        /// Same keyed-callback pattern; settingName is the only service argument.
        /// </summary>
        public void GetAppSetting(string settingName, object sender, Action<GetAppSettingCompletedEventArgs>callback)
        {
            var userState = sender ?? new object();
            if (callback!=null)
            {
                if (getAppSettingSubscribeList.ContainsKey(userState))
                    userState = new object();
                getAppSettingSubscribeList.Add(userState,callback);
                _authenticationHelperServiceSoapClient.GetAppSettingCompleted += AuthenticationHelperServiceSoapClientGetAppSettingCompleted;
            }
            _authenticationHelperServiceSoapClient.GetAppSettingAsync(settingName, userState);
        }

        private void AuthenticationHelperServiceSoapClientGetAppSettingCompleted(object sender, GetAppSettingCompletedEventArgs e)
        {
            if (getAppSettingSubscribeList.ContainsKey(e.UserState))
            {
                getAppSettingSubscribeList[e.UserState].Invoke(e);
                getAppSettingSubscribeList.Remove(e.UserState);
            }
        }


        /// <summary>
        /// Same keyed-callback pattern; folderPath and fileName are passed to the service together
        /// with the key.
        /// </summary>
        public void DeletePrivateFile(string folderPath, string fileName, object sender, Action<DeletePrivateFileCompletedEventArgs> callback)
        {
            var userState = sender ?? new object();
            if (callback!=null)
            {
                if (deletePrivateFileSubscribeList.ContainsKey(userState))
                    userState = new object();
                deletePrivateFileSubscribeList.Add(userState, callback);
                _authenticationHelperServiceSoapClient.DeletePrivateFileCompleted +=
                    AuthenticationHelperServiceSoapClientOnDeletePrivateFileCompleted;
            }
            _authenticationHelperServiceSoapClient.DeletePrivateFileAsync(folderPath, fileName, userState);
        }

        private void AuthenticationHelperServiceSoapClientOnDeletePrivateFileCompleted(object sender, DeletePrivateFileCompletedEventArgs e)
        {
            if (deletePrivateFileSubscribeList.ContainsKey(e.UserState))
            {
                deletePrivateFileSubscribeList[e.UserState].Invoke(e);
                deletePrivateFileSubscribeList.Remove(e.UserState);
            }
        }

        /// <summary>
        /// Same keyed-callback pattern, backed by the service's DeletePrivateProjectFolder
        /// operation.
        /// </summary>
        public void DeletePrivateFolder(string folderPath, object sender, Action<DeletePrivateProjectFolderCompletedEventArgs> callback)
        {
            var userState = sender ?? new object();
            if (callback!=null)
            {
                if (deletePrivateFolderSubscribeList.ContainsKey(userState))
                    userState = new object();
                deletePrivateFolderSubscribeList.Add(userState,callback);
                _authenticationHelperServiceSoapClient.DeletePrivateProjectFolderCompleted += AuthenticationHelperServiceSoapClientOnDeletePrivateProjectFolderCompleted;
            }
            _authenticationHelperServiceSoapClient.DeletePrivateProjectFolderAsync(folderPath, userState);
        }

        private void AuthenticationHelperServiceSoapClientOnDeletePrivateProjectFolderCompleted(object sender, DeletePrivateProjectFolderCompletedEventArgs e)
        {
            if (deletePrivateFolderSubscribeList.ContainsKey(e.UserState))
            {
                deletePrivateFolderSubscribeList[e.UserState].Invoke(e);
                deletePrivateFolderSubscribeList.Remove(e.UserState);
            }

        }

        /// <summary>
        /// Keeps only one pending callback, in a field rather than a keyed dictionary, and passes
        /// no user state. If a second call arrives before the first completes, it replaces the
        /// callback, and the first completion is delivered to the newest callback.
        /// </summary>
        public void AddSubscriber(string email,Guid? userId,Action<bool> callback)
        {
            addNewSubscriberResult = callback;
            _authenticationHelperServiceSoapClient.AddNewSubscriberCompleted +=
                AuthenticationHelperServiceSoapClientOnAddNewSubscriberCompleted;
            _authenticationHelperServiceSoapClient.AddNewSubscriberAsync(email,userId);
        }

        private void AuthenticationHelperServiceSoapClientOnAddNewSubscriberCompleted(object sender, AddNewSubscriberCompletedEventArgs addNewSubscriberCompletedEventArgs)
        {
            // The handler detaches itself on the first completion, so each later AddSubscriber
            // call attaches it again.
            _authenticationHelperServiceSoapClient.AddNewSubscriberCompleted -=
                AuthenticationHelperServiceSoapClientOnAddNewSubscriberCompleted;
            // The field is cleared after invoking, so any further completion of this event finds
            // null and does nothing.
            if (addNewSubscriberResult!=null)
            {
                addNewSubscriberResult.Invoke(addNewSubscriberCompletedEventArgs.Result);
                addNewSubscriberResult = null;
            }
        }
    }

}
