using System;
using System.ComponentModel;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using System.Xml;

namespace StatService
{
    /// <summary>
    /// Collects the statistics events of the application, keeps them in isolated storage and posts
    /// them as one package to the statistics server. The server answers with the tracker settings
    /// (see <see cref="TrackerSettings"/>): whether to collect, whether to send and how long to wait
    /// between connections.
    /// </summary>
    public sealed class SoftwareStatisticsTracker : ISupportInitialize, IDisposable
    {
        /// <summary>
        /// Isolated storage folder of the tracker files.
        /// </summary>
        private const string mc_folder = "StatService";

        /// <summary>
        /// Stored events, one XML fragment per event, in the order they were added.
        /// </summary>
        private const string mc_eventsFile = "events.xml";

        /// <summary>
        /// Settings text of the last server answer.
        /// </summary>
        private const string mc_settingsFile = "settings.txt";

        /// <summary>
        /// Installation key, created on the first run.
        /// </summary>
        private const string mc_installationFile = "installation.txt";

        /// <summary>
        /// 'settings' attribute of the package: the settings text the tracker holds.
        /// </summary>
        private const string mc_attrSettings = "settings";

        /// <summary>
        /// Default address of the statistics server, relative to the application package.
        /// </summary>
        private const string mc_defaultServerUrl = "../Services/StatService.ashx";

        private readonly object m_sync = new object();
        private readonly TrackerSettings m_settings = new TrackerSettings();
        private readonly SoftwareStatisticsHttpRequest m_httpRequest = new SoftwareStatisticsHttpRequest();
        private readonly string m_installationKey;
        private readonly string m_executionKey;
        private DateTime m_appStartTime;
        private bool m_initializing;
        private bool m_started;
        private bool m_sending;
        private bool m_disposed;

        /// <summary>
        /// Loads the stored settings and installation key; a new installation gets a new key.
        /// </summary>
        public SoftwareStatisticsTracker()
        {
            m_settings.Delimiter = ',';
            m_executionKey = SoftwareStatisticsUtils.CreateTimedKey();
            ProxySettings = new SoftwareStatisticsProxySettings();
            if (Application.Current != null && Application.Current.Host.Source != null)
                ServerUrl = new Uri(Application.Current.Host.Source, mc_defaultServerUrl).ToString();

            try
            {
                using (var storage = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    if (!storage.DirectoryExists(mc_folder))
                        storage.CreateDirectory(mc_folder);

                    string settings;
                    if (SoftwareStatisticsFileUtils.LoadFromFile(FilePath(mc_settingsFile), storage, out settings))
                        m_settings.SettingsString = settings;

                    if (!SoftwareStatisticsFileUtils.LoadFromFile(FilePath(mc_installationFile), storage, out m_installationKey)
                        || string.IsNullOrEmpty(m_installationKey))
                    {
                        m_installationKey = SoftwareStatisticsUtils.CreateRandomKey();
                        SoftwareStatisticsFileUtils.SaveToFile(FilePath(mc_installationFile), storage, m_installationKey);
                    }
                }
            }
            catch (IsolatedStorageException)
            {
                // Without isolated storage nothing is collected; the keys still identify this run.
                if (string.IsNullOrEmpty(m_installationKey))
                    m_installationKey = SoftwareStatisticsUtils.CreateRandomKey();
            }
        }

        /// <summary>
        /// Raised when an event could not be stored.
        /// </summary>
        public event EventHandler<TrackerErrorEventArgs> TrackerErrorEvent;

        /// <summary>
        /// Raised after each post with the package sent; ErrorText is null when the server took it.
        /// </summary>
        public event EventHandler<TrackerEventDataSentEventArgs> TrackerEventDataSentEvent;

        /// <summary>
        /// Raised when isolated storage has no room for an event.
        /// </summary>
        public event EventHandler<TrackerLowIsolatedStorageSpaceEventArgs> TrackerLowIsolatedStorageSpaceEvent;

        /// <summary>
        /// Raised when sending fails with an exception.
        /// </summary>
        public event EventHandler<TrackerExceptionEventArgs> TrackerExceptionEvent;

        /// <summary>
        /// Product key, written on the package.
        /// </summary>
        public string ProductKey { get; set; }

        /// <summary>
        /// Product package name, written on the package.
        /// </summary>
        public string ProductPackage { get; set; }

        /// <summary>
        /// Address the packages are posted to.
        /// </summary>
        public string ServerUrl { get; set; }

        /// <summary>
        /// Proxy credentials used for the post.
        /// </summary>
        public SoftwareStatisticsProxySettings ProxySettings { get; set; }

        /// <summary>
        /// Key of this installation; the same for every run.
        /// </summary>
        public string InstallationKey
        {
            get { return m_installationKey; }
        }

        /// <summary>
        /// Key of this run.
        /// </summary>
        public string ExecutionKey
        {
            get { return m_executionKey; }
        }

        /// <summary>
        /// Starts the setup; ProductKey and ProductPackage are set before <see cref="EndInit"/>.
        /// </summary>
        public void BeginInit()
        {
            m_initializing = true;
        }

        /// <summary>
        /// Ends the setup: the first call records the application start and sends what is stored.
        /// Must run on the UI thread, as the start event reads the application there.
        /// </summary>
        public void EndInit()
        {
            m_initializing = false;
            if (m_started || m_disposed)
                return;
            m_started = true;
            m_appStartTime = SoftwareStatisticsUtils.NowSec;
            StoreEvent(new SoftwareStatisticsEventAppStart(m_appStartTime, GetAppVersion()));
            if (Application.Current != null)
                Application.Current.UnhandledException += OnApplicationUnhandledException;
            StartSending(false);
        }

        /// <summary>
        /// Adds an event of the application.
        /// </summary>
        /// <param name="eventInfo">Event.</param>
        public void AddCustomEvent(SoftwareStatisticsEvent eventInfo)
        {
            if (eventInfo == null || m_disposed)
                return;
            StoreEvent(eventInfo);
            if (m_started && !m_initializing)
                StartSending(false);
        }

        /// <summary>
        /// Records the application finish and stops a post in progress; stored events go with the
        /// next run.
        /// </summary>
        public void Dispose()
        {
            if (m_disposed)
                return;
            if (m_started)
            {
                StoreEvent(new SoftwareStatisticsEventAppFinish(m_appStartTime, SoftwareStatisticsUtils.NowSec));
                if (Application.Current != null)
                    Application.Current.UnhandledException -= OnApplicationUnhandledException;
            }
            m_disposed = true;
            m_httpRequest.Cancel();
        }

        /// <summary>
        /// Records the application failure with the exception that caused it.
        /// </summary>
        private void OnApplicationUnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            var failure = new SoftwareStatisticsEventAppFailure(m_appStartTime, SoftwareStatisticsUtils.NowSec);
            if (e.ExceptionObject != null)
                failure.AddException(e.ExceptionObject.GetType().ToString(), e.ExceptionObject.Message);
            StoreEvent(failure);
        }

        private static string FilePath(string fileName)
        {
            return Path.Combine(mc_folder, fileName);
        }

        /// <summary>
        /// Version of the application assembly.
        /// </summary>
        private static string GetAppVersion()
        {
            var version = new ProductVersion();
            if (Application.Current != null)
            {
                Version v = new AssemblyName(Application.Current.GetType().Assembly.FullName).Version;
                if (v != null)
                {
                    version.Major = v.Major;
                    version.Minor = v.Minor;
                    version.Build = v.Build;
                    version.Revision = v.Revision;
                }
            }
            return version.ToString();
        }

        /// <summary>
        /// Appends the event to the stored events when the settings say to collect.
        /// </summary>
        private void StoreEvent(SoftwareStatisticsEvent eventInfo)
        {
            lock (m_sync)
                if (!m_settings.CollectData)
                    return;

            var xml = new StringBuilder();
            using (XmlWriter xmlWriter = XmlWriter.Create(xml, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment }))
                eventInfo.WriteToXml(xmlWriter, this);
            string data = xml.ToString();

            bool stored = false;
            lock (m_sync)
            {
                try
                {
                    using (var storage = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        long needed = Encoding.UTF8.GetByteCount(data);
                        if (storage.AvailableFreeSpace < needed)
                        {
                            long used = SoftwareStatisticsFileUtils.GetFolderFileSize(mc_folder,
                                new[] { mc_eventsFile, mc_settingsFile, mc_installationFile }, storage);
                            OnLowIsolatedStorageSpace(new TrackerLowIsolatedStorageSpaceEventArgs(used + needed));
                            return;
                        }
                        using (IsolatedStorageFileStream stream = SoftwareStatisticsFileUtils.TryOpen(FilePath(mc_eventsFile),
                            FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read, storage))
                            stored = SoftwareStatisticsFileUtils.AppendToFile(stream, data);
                    }
                }
                catch (IsolatedStorageException)
                {
                }
            }
            if (!stored)
                OnTrackerError(new TrackerErrorEventArgs("The statistics event '" + eventInfo.Name + "' could not be stored."));
        }

        /// <summary>
        /// Starts a post on a worker thread when none runs and the wait since the last connection
        /// is over, or at once when the server asked for the events.
        /// </summary>
        private void StartSending(bool eventsAsked)
        {
            lock (m_sync)
            {
                if (m_sending || m_disposed || string.IsNullOrEmpty(ServerUrl))
                    return;
                if (!eventsAsked && (SoftwareStatisticsUtils.NowSec - m_settings.PrevConnTime).TotalSeconds < m_settings.WaitTimeout)
                    return;
                m_sending = true;
            }
            ThreadPool.QueueUserWorkItem(o => Send());
        }

        /// <summary>
        /// Posts the package and takes the settings from the answer. The stored events go with the
        /// package only when the server asked for them; when it asks in its answer, they follow in
        /// the next post at once. Events the server took are removed from storage.
        /// </summary>
        private void Send()
        {
            TrackerEventDataSentEventArgs sent = null;
            TrackerExceptionEventArgs failure = null;
            bool eventsAsked = false;
            try
            {
                bool withEvents;
                string events = null;
                string package;
                lock (m_sync)
                {
                    withEvents = m_settings.SendData;
                    if (withEvents)
                        LoadEvents(out events);
                    package = CreatePackage(events);
                }

                byte[] answer;
                SoftwareStatisticsHttpRequestResult result = m_httpRequest.Post(ServerUrl, ProxySettings, Encoding.UTF8.GetBytes(package), out answer);
                if (result != SoftwareStatisticsHttpRequestResult.StatHttpOk)
                {
                    sent = new TrackerEventDataSentEventArgs(package, "The statistics were not sent: " + result);
                }
                else
                {
                    lock (m_sync)
                    {
                        m_settings.SettingsString = Encoding.UTF8.GetString(answer, 0, answer.Length);
                        if (m_settings.ErrorCode != 0)
                        {
                            sent = new TrackerEventDataSentEventArgs(package, "The statistics server answered with error code " + m_settings.ErrorCode + ".");
                        }
                        else
                        {
                            if (withEvents)
                                RemoveEvents(events);
                            SaveSettings();
                            sent = new TrackerEventDataSentEventArgs(package, null);
                            eventsAsked = !withEvents && m_settings.SendData;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                failure = new TrackerExceptionEventArgs(ex);
            }
            finally
            {
                lock (m_sync)
                    m_sending = false;
            }

            if (sent != null)
                OnEventDataSent(sent);
            if (failure != null)
                OnTrackerException(failure);
            if (eventsAsked)
                StartSending(true);
        }

        /// <summary>
        /// Package element with the product, the settings and the given events.
        /// </summary>
        private string CreatePackage(string events)
        {
            var xml = new StringBuilder();
            using (XmlWriter xmlWriter = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                xmlWriter.WriteStartElement(SoftwareStatisticsEvent.TagPackage);
                xmlWriter.WriteAttributeString(SoftwareStatisticsEvent.AttrProductKey, ProductKey ?? string.Empty);
                xmlWriter.WriteAttributeString(SoftwareStatisticsEvent.AttrName, ProductPackage ?? string.Empty);
                xmlWriter.WriteAttributeString(mc_attrSettings, m_settings.SettingsString);
                if (!string.IsNullOrEmpty(events))
                    xmlWriter.WriteRaw(events);
                xmlWriter.WriteEndElement();
            }
            return xml.ToString();
        }

        private bool LoadEvents(out string events)
        {
            using (var storage = IsolatedStorageFile.GetUserStoreForApplication())
                return SoftwareStatisticsFileUtils.LoadFromFile(FilePath(mc_eventsFile), storage, out events);
        }

        /// <summary>
        /// Removes the events that were sent; events stored during the post stay.
        /// </summary>
        private void RemoveEvents(string sent)
        {
            if (string.IsNullOrEmpty(sent))
                return;
            using (var storage = IsolatedStorageFile.GetUserStoreForApplication())
            {
                string events;
                if (!SoftwareStatisticsFileUtils.LoadFromFile(FilePath(mc_eventsFile), storage, out events) || !events.StartsWith(sent, StringComparison.Ordinal))
                    return;
                if (events.Length == sent.Length)
                    SoftwareStatisticsFileUtils.Delete(storage, FilePath(mc_eventsFile));
                else
                    SoftwareStatisticsFileUtils.SaveToFile(FilePath(mc_eventsFile), storage, events.Substring(sent.Length));
            }
        }

        private void SaveSettings()
        {
            using (var storage = IsolatedStorageFile.GetUserStoreForApplication())
                SoftwareStatisticsFileUtils.SaveToFile(FilePath(mc_settingsFile), storage, m_settings.SettingsString);
        }

        private void OnTrackerError(TrackerErrorEventArgs e)
        {
            EventHandler<TrackerErrorEventArgs> handler = TrackerErrorEvent;
            if (handler != null)
                handler(this, e);
        }

        private void OnEventDataSent(TrackerEventDataSentEventArgs e)
        {
            EventHandler<TrackerEventDataSentEventArgs> handler = TrackerEventDataSentEvent;
            if (handler != null)
                handler(this, e);
        }

        private void OnLowIsolatedStorageSpace(TrackerLowIsolatedStorageSpaceEventArgs e)
        {
            EventHandler<TrackerLowIsolatedStorageSpaceEventArgs> handler = TrackerLowIsolatedStorageSpaceEvent;
            if (handler != null)
                handler(this, e);
        }

        private void OnTrackerException(TrackerExceptionEventArgs e)
        {
            EventHandler<TrackerExceptionEventArgs> handler = TrackerExceptionEvent;
            if (handler != null)
                handler(this, e);
        }
    }
}
