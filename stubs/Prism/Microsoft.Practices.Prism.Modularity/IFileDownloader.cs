// Stand-in for Prism 4's IFileDownloader and DownloadCompletedEventArgs: starts a download of a file and reports
// its content, its error or its cancellation when done.
using System;
using System.ComponentModel;
using System.IO;

namespace Microsoft.Practices.Prism.Modularity
{
    public interface IFileDownloader
    {
        event EventHandler<DownloadCompletedEventArgs> DownloadCompleted;

        void DownloadAsync(Uri uri, object userToken);
    }

    public class DownloadCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly Stream result;

        public DownloadCompletedEventArgs(Stream result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            this.result = result;
        }

        /// <summary>The downloaded content; reading it rethrows the download's error.</summary>
        public Stream Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return result;
            }
        }
    }
}
