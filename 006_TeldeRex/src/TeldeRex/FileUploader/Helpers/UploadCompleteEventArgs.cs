namespace TeldeRex.FileUploader.Helpers
{
    using System;

    /// <summary>
    /// Passed when an upload finishes: the record id it ran with, the path the upload handler saved
    /// the file under (null when it failed) and the final status by name.
    /// </summary>
    public class UploadCompleteEventArgs : EventArgs
    {
        public UploadCompleteEventArgs(string recordId, string filePath, string status)
        {
            this.RecordId = recordId;
            this.FilePath = filePath;
            this.Status = status;
        }

        public string RecordId { get; private set; }

        public string FilePath { get; private set; }

        public string Status { get; private set; }
    }
}
