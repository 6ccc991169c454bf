namespace TeldeRex.FileUploader
{
    using System;
    using System.IO;
    using System.Net.Http;
    using System.Windows;

    using TeldeRex.FileUploader.Helpers;

    /// <summary>
    /// Uploads one file to the upload handler in chunks. Each chunk is a POST of raw bytes to the
    /// handler with the file name, the folder to save under, the chunk's offset and whether it is the
    /// last one in the query string; the handler answers the last chunk with the path it saved the
    /// file under. Progress is raised after each chunk and completion once at the end, success or
    /// not.
    /// </summary>
    public class FileUploader
    {
        private const int ChunkSize = 512 * 1024;

        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// Address of the upload handler, relative to the address the application was loaded from.
        /// </summary>
        public static string HandlerPath = "../Services/FileUpload.ashx";

        public Stream File { get; set; }

        public string RecordId { get; set; }

        public string SaveFilePath { get; set; }

        public FileUploadStatus Status { get; private set; }

        public event UploadCompleteEventHandler UploadCompletedEvent;

        public event ProgressChangedEventHandler UploadProgressChanged;

        /// <summary>
        /// Starts the upload and returns at once; the events follow on the caller's
        /// synchronization context when it has one.
        /// </summary>
        public void OnUpload()
        {
            this.Status = FileUploadStatus.Uploading;
            this.Upload();
        }

        private async void Upload()
        {
            string filePath = null;
            try
            {
                var handler = new Uri(Application.Current.Host.Source, HandlerPath);
                long total = this.File.Length - this.File.Position;
                long offset = 0;
                var buffer = new byte[ChunkSize];
                bool last;
                do
                {
                    int read = 0, n;
                    while (read < buffer.Length && (n = this.File.Read(buffer, read, buffer.Length - read)) > 0)
                    {
                        read += n;
                    }

                    last = offset + read >= total;
                    var address = string.Format(
                        "{0}?fileName={1}&path={2}&offset={3}&last={4}",
                        handler,
                        Uri.EscapeDataString(this.RecordId ?? string.Empty),
                        Uri.EscapeDataString(this.SaveFilePath ?? string.Empty),
                        offset,
                        last);
                    using (var response = await Client.PostAsync(address, new ByteArrayContent(buffer, 0, read)))
                    {
                        response.EnsureSuccessStatusCode();
                        filePath = await response.Content.ReadAsStringAsync();
                    }

                    offset += read;
                    if (this.UploadProgressChanged != null)
                    {
                        this.UploadProgressChanged(this, new UploadProgressChangedEventArgs(offset, total));
                    }
                }
                while (!last);

                this.Status = FileUploadStatus.Complete;
            }
            catch (Exception)
            {
                filePath = null;
                this.Status = FileUploadStatus.Error;
            }

            if (this.UploadCompletedEvent != null)
            {
                this.UploadCompletedEvent(this, new UploadCompleteEventArgs(this.RecordId, filePath, this.Status.ToString()));
            }
        }
    }
}
