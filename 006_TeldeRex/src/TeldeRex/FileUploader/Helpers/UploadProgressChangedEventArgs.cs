namespace TeldeRex.FileUploader.Helpers
{
    using System;

    /// <summary>
    /// Passed after each chunk: how many bytes have been sent out of the file's total.
    /// </summary>
    public class UploadProgressChangedEventArgs : EventArgs
    {
        public UploadProgressChangedEventArgs(long bytesUploaded, long totalBytes)
        {
            this.BytesUploaded = bytesUploaded;
            this.TotalBytes = totalBytes;
        }

        public long BytesUploaded { get; private set; }

        public long TotalBytes { get; private set; }

        public int ProgressPercentage
        {
            get { return this.TotalBytes == 0 ? 100 : (int)(this.BytesUploaded * 100 / this.TotalBytes); }
        }
    }
}
