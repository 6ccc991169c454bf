/*
 * Describes one file to upload: an identifier, a readable stream and the path to save it under.
 * The byte-array constructor wraps the bytes in a memory stream.
 */
namespace CommonWebService.Models.UploadFile
{
    using System.IO;

    public class UploadFileModel
    {
        public string UploadFileID { get; set; }
       
        public Stream UploadFileStream { get; set; }
      
        public string UploadFilePathToSave { get; set; }


        public UploadFileModel()
        {
            // The defaults leave the identifier and path empty rather than null.
            this.UploadFileID = string.Empty;
            this.UploadFileStream = null;
            this.UploadFilePathToSave = string.Empty;
        }

        public UploadFileModel(string uploadFileID, Stream uploadFileStream, string uploadFilePathToSave)
        {
            this.UploadFileID = uploadFileID;
            this.UploadFileStream = uploadFileStream;
            this.UploadFilePathToSave = uploadFilePathToSave;
        }

        public UploadFileModel(string uploadFileID, byte[] uploadFile, string uploadFilePathToSave)
        {
            this.UploadFileID = uploadFileID;
            // A null array makes the MemoryStream constructor throw before any property past the
            // identifier is set.
            this.UploadFileStream = new MemoryStream(uploadFile);
            this.UploadFileStream.Seek(0, SeekOrigin.Begin);
            this.UploadFilePathToSave = uploadFilePathToSave;
        }
    }
}
