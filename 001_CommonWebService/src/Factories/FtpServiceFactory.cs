/*
 * Uploads project backups to an FTP server, downloads them again and checks FTP credentials
 * through one generated service client. Results go to caller-supplied callbacks, which are stored
 * in three dictionaries keyed by the user state object sent with each async call. Each Completed
 * handler looks up the entry whose key matches the event's UserState, invokes it, and removes it.
 * Backups longer than PACK_LENGTH bytes are sent as numbered chunks. A per-upload handler reports
 * success only after every chunk index has been acknowledged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using Common;
using CommonWebService.TeldeRexFtpService;
using NLog;

namespace CommonWebService.Factories
{
    public class FTPServiceFactory
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Chunk size in bytes. Data of exactly this length or shorter goes in a single
        /// SaveFileOnFTP call.
        /// </summary>
        private const int PACK_LENGTH = 16000;
        private readonly BasicHttpBinding binding;
        private readonly TeldeRexFTPServiceClient client;



        /// <summary>
        /// Pending save callbacks. Each entry is removed once its callback has run.
        /// </summary>
        private readonly Dictionary<object, Action<string>> saveBackupOnFTPSubscribeList =
            new Dictionary<object, Action<string>>();

        private readonly Dictionary<object, Action<string>> loadBackupFromFTPSubscribeList =
            new Dictionary<object, Action<string>>();

        private readonly Dictionary<object, Action<bool>> testFTPSubscribeList =
            new Dictionary<object, Action<bool>>();

        /// <summary>
        /// The service address is resolved one folder above the application's source, under
        /// Services.
        /// </summary>
        public FTPServiceFactory()
        {

            // The FTP login and password go with each call: a site served over https gets them encrypted.
            binding = new BasicHttpBinding(System.Windows.Application.Current.Host.Source.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None) { MaxReceivedMessageSize = 2147483647, MaxBufferSize = 2147483647 };
            client = new TeldeRexFTPServiceClient(binding, new EndpointAddress(new Uri(System.Windows.Application.Current.Host.Source, "../Services/TeldeRexFTPService.svc")));
        }

        public void SaveBackupOnFTP(int projectId, byte[] data, string projectName, string login,
                                    string password, string adress, object sender, Action<string> callback)
        {
            // The same id goes with every chunk of this upload.
            var id = Guid.NewGuid();
            // A null sender is replaced by a new object, so the dictionary key and the event's
            // UserState can still be matched by reference.
            var userState = sender ?? new object();

            if (data.Length > PACK_LENGTH)
            {
                // For example, 40000 bytes gives 2 full chunks (indices 0 and 1), 3 flags, and an
                // 8000-byte remainder sent as index 2. For exactly 32000 bytes the remainder is
                // empty but is still sent as index 2.
                var countFilesPack = data.Length / PACK_LENGTH;
                var compl = new bool[countFilesPack + 1];
                if (callback != null)
                {
                    // A sender that already has a pending save gets a fresh key. Without this, Add
                    // would throw on the duplicate key.
                    if (saveBackupOnFTPSubscribeList.ContainsKey(userState))
                        userState = new object();
                    saveBackupOnFTPSubscribeList.Add(userState, callback);
                }
                for (int i = 0; i < countFilesPack; i++)
                {
                    // Chunk i covers bytes from i*16000 up to, but not including, (i+1)*16000.
                    var imgBytes = data.Skip(i * PACK_LENGTH).Take(PACK_LENGTH).ToArray();
                    client.SaveBigFileOnFTPAsync(id, projectName, i, imgBytes, data.Length, login, password, adress, userState);
                }

                var imgBytesPart =
                    data.Skip(countFilesPack * PACK_LENGTH).Take(data.Count() - countFilesPack * PACK_LENGTH).ToArray();

                // The handler is declared as null first so the lambda can refer to itself when
                // unsubscribing.
                EventHandler<SaveBigFileOnFTPCompletedEventArgs> handler = null;
                handler =
                    (s, e) =>
                    {
                        // The event fires for every chunk call made on the shared client.
                        // Comparing UserState by reference keeps this handler to its own upload.
                        if (e.UserState != userState) return;
                        if (e.Error == null)
                        {
                            // e.Result is taken as the index of the chunk that finished and marks
                            // its flag.
                            compl[e.Result] = true;
                        }
                        if (e.Error == null && callback != null)
                        {
                            logger.Info("SaveBackupOnFTP | Completed successfully");
                            // The callback runs only when every flag is set. Removing it
                            // afterwards stops it from running again.
                            if (compl.All(c => c) && saveBackupOnFTPSubscribeList.ContainsKey(e.UserState))
                            {
                                saveBackupOnFTPSubscribeList[e.UserState]("Completed");
                                saveBackupOnFTPSubscribeList.Remove(e.UserState);
                            }
                        }
                        else if (e.Error != null)
                        {
                            logger.Error("SaveBackupOnFTP | Error {0} Data {1}", e.Error.Message, e.Error.Data);

                            // The first failing chunk passes the error text to the callback and
                            // removes it, so later failures find no entry.
                            if (saveBackupOnFTPSubscribeList.ContainsKey(e.UserState))
                            {
                                saveBackupOnFTPSubscribeList[e.UserState]("Error | Message " + e.Error.Message + " Data " + e.Error.Data);
                                saveBackupOnFTPSubscribeList.Remove(e.UserState);
                            }

                        }
                        // The handler detaches after an error or once all chunks are acknowledged.
                        if (e.Error != null || compl.All(c => c))
                        {
                            client.SaveBigFileOnFTPCompleted -= handler;
                        }
                    };
                client.SaveBigFileOnFTPCompleted += handler;


                // The remainder goes last, with index countFilesPack, which fills the final flag
                // slot.
                client.SaveBigFileOnFTPAsync(id, projectName, countFilesPack, imgBytesPart, data.Length, login, password, adress, userState);
            }
            else
            {
                if (callback != null)
                {
                    if (saveBackupOnFTPSubscribeList.ContainsKey(userState))
                        userState = new object();
                    saveBackupOnFTPSubscribeList.Add(userState, callback);
                    // This handler is attached only when there is a callback to report to.
                    client.SaveFileOnFTPCompleted += ClientSaveFileOnFTPCompleted;
                }
                // Without a callback the file is still uploaded, but no result is reported.
                client.SaveFileOnFTPAsync(Guid.NewGuid(), projectName, data, login, password, adress, userState);
            }

        }

        /// <summary>
        /// Events whose UserState has no pending entry are ignored.
        /// </summary>
        private void ClientSaveFileOnFTPCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (saveBackupOnFTPSubscribeList.ContainsKey(e.UserState))
            {
                if (e.Error == null)
                {
                    logger.Info("SaveBackupOnFTP | Completed successfully");
                    saveBackupOnFTPSubscribeList[e.UserState]("Completed");
                    saveBackupOnFTPSubscribeList.Remove(e.UserState);
                }
                else
                {
                    logger.Error("SaveBackupOnFTP | Error {0} Data {1}", e.Error.Message, e.Error.Data);
                    saveBackupOnFTPSubscribeList[e.UserState]("Error | Message " + e.Error.Message + " Data " + e.Error.Data); saveBackupOnFTPSubscribeList.Remove(e.UserState);
                }
            }
        }

        /// <summary>
        /// Uses the same key scheme as saving. The callback gets the service's result string, or
        /// the text Error on failure.
        /// </summary>
        public void LoadBackupFromFTP(int projectId, string fileName, string login, string password, string adress, object sender, Action<string> callback)
        {
            logger.Debug("LoadBackupFromFTP | Started");
            var userState = sender ?? new object();
            if (callback != null)
            {
                if (loadBackupFromFTPSubscribeList.ContainsKey(userState))
                    userState = new object();
                loadBackupFromFTPSubscribeList.Add(userState, callback);
                client.GetFileFromFTPCompleted += ClientGetFileFromFTPCompleted;
            }
            client.GetFileFromFTPAsync(fileName, login, password, adress, userState);
        }

        private void ClientGetFileFromFTPCompleted(object sender, GetFileFromFTPCompletedEventArgs e)
        {
            logger.Debug("client_GetFileFromFTPCompleted | ");
            if (loadBackupFromFTPSubscribeList.ContainsKey(e.UserState))
            {
                if (e.Error != null)
                {
                    logger.Error("client_GetFileFromFTPCompleted | Message {0} Data {1}",
                       e.Error.Message, e.Error.Data);

                    // The error message and data are only logged. The callback sees just the word
                    // Error.
                    loadBackupFromFTPSubscribeList[e.UserState]("Error");
                }
                else
                {
                    logger.Info("client_TestFtpCompleted | FTP  success");
                    loadBackupFromFTPSubscribeList[e.UserState](e.Result);
                }
                // The entry is removed in both cases, so each callback runs at most once.
                loadBackupFromFTPSubscribeList.Remove(e.UserState);
            }
        }

        /// <summary>
        /// The callback gets true when the check finishes without an error, and false otherwise.
        /// </summary>
        public void TestFTP(string ftpUserLogin, string ftpUserPassword, string ftpAdress, object sender, Action<bool> callback)
        {
            logger.Debug("TestFTP | FTP check success");
            var userState = sender ?? new object();
            if (callback != null)
            {
                if (testFTPSubscribeList.ContainsKey(userState))
                    userState = new object();
                testFTPSubscribeList.Add(userState, callback);
                client.TestFtpCompleted += ClientTestFtpCompleted;
            }
            client.TestFtpAsync(ftpUserLogin, ftpUserPassword, ftpAdress, userState);
        }

        private void ClientTestFtpCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (testFTPSubscribeList.ContainsKey(e.UserState))
            {
                if (e.Error == null)
                {
                    logger.Info("client_TestFtpCompleted | FTP check success");
                    testFTPSubscribeList[e.UserState](true);
                }
                else
                {
                    testFTPSubscribeList[e.UserState](false);
                    logger.Error("client_TestFtpCompleted | Error {0} Data {1}", e.Error.Message, e.Error.Data);

                }
                // The entry is removed after success or failure, so a later call can reuse the
                // same sender as its key.
                testFTPSubscribeList.Remove(e.UserState);
            }
        }

    }
}
