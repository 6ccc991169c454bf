/*
 * Uploads files through FileUploader and reports completion through callbacks, either per file or
 * once per batch. UploadFile builds an uploader from one model, forwards its completion event to
 * the callback and starts it. Any exception during setup or start is logged and reported as a null
 * result. UploadFiles calls UploadFile for each model and collects every per-file result into one
 * list. It invokes the batch callback once, when the list holds as many entries as there were
 * models.
 */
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
                // The callback runs from the uploader's completion event, not from this method,
                // once OnUpload has started the upload.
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
                // A failure while creating or starting the uploader is reported as a null
                // argument, so callbacks must accept null.
                if (callback != null)
                {
                    callback(null);
                }
            }

        }

        public void UploadFiles(List<UploadFileModel> fileModels, object sender, Action<List<UploadCompleteEventArgs>> callback)
        {
            // Local copy of the callback, set to null once it fires, so the batch result is
            // delivered at most once on either the completion or the error path.
            Action<List<UploadCompleteEventArgs>> batchAction = callback;
            try
            {
                filesUploadCompleteAction = callback;
                if (fileModels != null && fileModels.Any())
                {
                    // Each batch gets its own list, and the lambdas capture the local reference. A
                    // later UploadFiles call that replaces the field therefore does not mix its
                    // results into this batch.
                    uploadCompleteEventArgses = new List<UploadCompleteEventArgs>();
                    List<UploadCompleteEventArgs> batchEventArgses = uploadCompleteEventArgses;

                    foreach (UploadFileModel fileModel in fileModels)
                    {
                        logger.Info("UploadFiles | {0}", fileModel.UploadFileID);
                        UploadFile(fileModel, null, args =>
                        {
                            // args is null when UploadFile failed for that file; such nulls are
                            // still added and count toward the batch total.
                            logger.Info("UploadFiles complete | {0}", args != null ? (object)args.RecordId : null);
                            bool batchComplete;
                            // The add and the count check happen together under the lock, so two
                            // completions on different threads cannot both see or both miss the
                            // full count.
                            lock (batchEventArgses)
                            {
                                batchEventArgses.Add(args);
                                // Example: with three models the batch completes on the third
                                // result, whatever order the files finish in. The list passed on
                                // has three entries, some possibly null.
                                batchComplete = batchEventArgses.Count == fileModels.Count;
                            }
                            if (batchComplete)
                            {
                                Action<List<UploadCompleteEventArgs>> action = batchAction;
                                batchAction = null;
                                if (action != null)
                                {
                                    action(batchEventArgses);
                                }
                                CleanFields();
                            }
                        });
                    }
                }
                else
                {
                    // Null or empty input is handled by the catch below, so the callback receives
                    // null.
                    throw new ArgumentException("fileModels");
                }
            }
            catch (Exception e)
            {
                logger.Error("UploadFile error type: {0},/n/r error message: {1}, /n/r stack trace: {2}", e.GetType(), e.Message, e.StackTrace);

                Action<List<UploadCompleteEventArgs>> action = batchAction;
                batchAction = null;
                if (action != null)
                {
                    action(null);
                }
                // Resets the shared fields after the batch is delivered or has failed.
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
