using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net;
using System.Windows;
using Microsoft.Practices.Prism.Modularity;

namespace TeldeRex
{
    /// <summary>
    /// Module file downloader that keeps a copy of each downloaded file in isolated storage and
    /// gives that copy when the file cannot be downloaded, so modules still load out of browser
    /// without a connection.
    /// </summary>
    public class CachingFileDownloader : IFileDownloader
    {
        public event EventHandler<DownloadCompletedEventArgs> DownloadCompleted;

        /// <summary>
        /// A relative address is taken beside the application's own file, and the result is
        /// reported on the UI thread.
        /// </summary>
        public void DownloadAsync(Uri uri, object userToken)
        {
            var client = new WebClient();
            if (!uri.IsAbsoluteUri)
            {
                client.BaseAddress = System.Windows.Application.Current.Host.Source.ToString();
            }

            client.OpenReadCompleted += (sender, e) =>
            {
                string fileName = Path.GetFileName(uri.OriginalString);
                Stream result = null;
                Exception error = e.Error;

                if (error == null && !e.Cancelled)
                {
                    result = KeepCopy(fileName, e.Result);
                }
                else if ((result = ReadCopy(fileName)) != null)
                {
                    error = null;
                }

                var args = new DownloadCompletedEventArgs(result, error, e.Cancelled && result == null, userToken);
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    if (DownloadCompleted != null)
                    {
                        DownloadCompleted(this, args);
                    }
                });
            };
            client.OpenReadAsync(uri, userToken);
        }

        private static Stream KeepCopy(string fileName, Stream downloaded)
        {
            var copy = new MemoryStream();
            downloaded.CopyTo(copy);

            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var file = store.OpenFile(fileName, FileMode.Create, FileAccess.Write))
            {
                copy.WriteTo(file);
            }

            copy.Position = 0;
            return copy;
        }

        private static Stream ReadCopy(string fileName)
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (!store.FileExists(fileName))
                {
                    return null;
                }

                var copy = new MemoryStream();
                using (var file = store.OpenFile(fileName, FileMode.Open, FileAccess.Read))
                {
                    file.CopyTo(copy);
                }

                copy.Position = 0;
                return copy;
            }
        }
    }
}
