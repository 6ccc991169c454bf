using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CommonWebService.Models.UploadFile;
using TeldeRex.FileUploader;
using TeldeRex.FileUploader.Helpers;
using NLog;

namespace CommonWebService.Factories
{
    public class FileUploadServiceFactory
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private Action<List<UploadCompleteEventArgs>> filesUploadCompleteAction;

        private List<UploadCompleteEventArgs> uploadCompleteEventArgses;

        public FileUploadServiceFactory()
        {
            logger.Info("FileUploadServiceFactory | constructor");
        }

        public void UploadFile(UploadFileModel fileModel, object sender, Action<UploadCompleteEventArgs> callback)
        {
            FileUploader fileUploader = null;
            try
            {
                fileUploader = new FileUploader
                {
                    File = fileModel.UploadFileStream,
                    RecordId = fileModel.UploadFileID,
                    SaveFilePath = fileModel.UploadFilePathToSave
                };
                fileUploader.UploadCompletedEvent += (o, args) =>
                {
                    if (callback != null)
                    {
                        callback(args);
                    }
                };
                fileUploader.OnUpload();
            }
            catch (Exception e)
            {
                logger.ErrorException("UploadFile error", e);
                if (callback != null)
                {
                    callback(null);
                }
            }

        }

        public void UploadFiles(List<UploadFileModel> fileModels, object sender, Action<List<UploadCompleteEventArgs>> callback)
        {
            try
            {
                filesUploadCompleteAction = callback;
                if (fileModels != null && fileModels.Any())
                {
                    uploadCompleteEventArgses = new List<UploadCompleteEventArgs>();

                    foreach (UploadFileModel fileModel in fileModels)
                    {
                        logger.Info("UploadFiles | {0}", fileModel.UploadFileID);
                        UploadFile(fileModel, null, args =>
                        {
                            logger.Info("UploadFiles complete | {0}", args.RecordId);
                            uploadCompleteEventArgses.Add(args);
                            if (uploadCompleteEventArgses.Count == fileModels.Count)
                            {
                                if (filesUploadCompleteAction != null)
                                {
                                    filesUploadCompleteAction(uploadCompleteEventArgses);
                                }
                                CleanFields();
                            }
                        });
                    }
                }
                else
                {
                    throw new ArgumentException("fileModels");
                }
            }
            catch (Exception e)
            {
                logger.Error("UploadFile error type: {0},/n/r error message: {1}, /n/r stack trace: {2}", e.GetType(), e.Message, e.StackTrace);

                if (filesUploadCompleteAction != null)
                {
                    filesUploadCompleteAction(null);
                }
                CleanFields();
            }
        }

        private void CleanFields()
        {
            filesUploadCompleteAction = null;
            uploadCompleteEventArgses = null;
        }

    }
}
