/*
 * Exports the selected screen, or every screen of the project, as a Word document. A screen is
 * rendered to PNG bytes and uploaded as a file. The upload's record id goes to an
 * office-generation service, and the document bytes it returns are written to the stream opened
 * from a save dialog. Export and ExportAll each make a new completion source, which the service
 * callbacks complete, so the returned task ends only after the file is written or the export
 * fails. For ExportAll, each screen is selected in turn and its image is stored in fileIds under
 * the screen ID; all images are then uploaded together and paired with screen names by their index
 * in Items.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using CommonWebService;
using CommonWebService.Factories;
using CommonWebService.Models.UploadFile;
using Common;
using Common.StaticInformation;
using TeldeRex.Helpers;
using TeldeRex.ViewModel.EditorViewModel;
using Common.Services;
using Common.Assets.Resources;
using Common.Helpers.Extensions;
using TeldeRex.FileUploader.Helpers;

#endregion Usings

namespace TeldeRex.ViewModel.Export
{
    public class ExportToWordService : ExportServiceBase
    {
        #region Constants

        /// <summary>
        /// Default extension for both save dialogs; the ".docx" constant below is instead the
        /// suffix for the uploaded image file names.
        /// </summary>
        private const string DocFileExtention = "doc";
        private const string DocxFileExtention = ".docx";

        #endregion Constants

        #region Fields

        /// <summary>
        /// True when the chosen file name ends with ".docx". It is set before either strategy runs
        /// and passed to both generation calls.
        /// </summary>
        private bool isDesignerStructure;
        /// <summary>
        /// Maps a screen ID to the upload model holding that screen's image. Init recreates it,
        /// ExportAllStep fills it, and ExcuteBackgroundThread reads it and then sets it to null.
        /// </summary>
        private Dictionary<string, UploadFileModel> fileIds;

        #endregion Fields


        #region Methods

        /// <summary>
        /// Dialog for a single-screen export; FilterIndex 1 preselects the first entry of the
        /// filter string.
        /// </summary>
        protected override SaveFileDialog CreateSaveFileDialog()
        {
            return new SaveFileDialog()
            {
                DefaultExt = DocFileExtention,
                Filter = ApplicationStringsResources.SaveFileDialogExportScreenToWordFilter,
                FilterIndex = 1,
            };
        }

        protected override SaveFileDialog CreateAllSaveFileDialog()
        {
            return new SaveFileDialog()
            {
                DefaultExt = DocFileExtention,
                Filter = ApplicationStringsResources.SaveFileDialogExportScreenToWordFilter
            };
        }

        /// <summary>
        /// Renders the selected screen's root element into a bitmap, with no transform, and encodes
        /// it through ScreenToPng. ExportAllStep calls it inside UI.InvokeOrExecute because the
        /// export-all loop runs on a background task.
        /// </summary>
        protected override byte[] GetBytes()
        {
            return ScreenToPng.GetBuffer(new WriteableBitmap(ProjectViewModel.Instance.Model.MainScreen.SelectedScreen.ScreenHolder.Root, null), true);
        }

        /// <summary>
        /// Runs on the task started by ExportAll. Init resets fileIds before the loop, and the
        /// stream is kept in StreamToExport for the generation callback that comes much later.
        /// </summary>
        protected override void ExportAllStrategy(Stream stream)
        {
            this.Init();
            StreamToExport = stream;
            try
            {
                foreach (var screen in ProjectViewModel.Instance.Model.Items)
                {
                    // Selecting the screen first is required because ExportAllStep reads
                    // SelectedItem to decide which screen it captures.
                    SwitchAndWait(screen);
                    ExportAllStep();    
                }
                
            }
            finally
            {
                // In a finally block, so the upload of the captured images starts even when a
                // screen step throws.
                UI.InvokeOrExecute(ExcuteBackgroundThread);
            }
            SwitchToOriginalScreen();
        }

        protected override void ExportStrategy(Stream stream)
        {
            var info = GetBytes();

            // A new Guid name keeps each uploaded image distinct on the server.
            var uploadModel = new UploadFileModel(Guid.NewGuid() + DocxFileExtention, info, TempFolderPath);

            // The upload callback's RecordId tells the generation service which uploaded image to
            // place in the document.
            ServiceFactory.FileUploadServiceFactory.UploadFile(uploadModel, this, args =>
            {
                ServiceFactory.OfficeGenerationFactory.ExportScreenToWord(
                    args.RecordId,
                    UserInformation.CurrentUserModel.UserId,
                    ProjectInfo.ProjectName,
                    ProjectViewModel.Instance.Model.SelectedItem.Name,
                    UserInformation.CurrentUserModel.Name,
                    isDesignerStructure, 
                    this, 
                    (e) =>
                    {
                        // The stream from the dialog is disposed here, after the document bytes
                        // are written; a null result (a fault) writes nothing and ends the export
                        // as failed.
                        using (stream)
                        {
                            if (e != null)
                                ExportHelper.SaveFile(e, stream, true);
                            this.tcs.SetResult(e != null);
                        }
                    });
            });
        }

        protected override void Init()
        {
            // A new dictionary for each export-all, so that images from an earlier run are not
            // uploaded again.
            fileIds = new Dictionary<string, UploadFileModel>();
            
            base.Init();
        }

        public override Task<bool> Export()
        {
            try
            {
                Logger.Info("---- Export begin ----");
                // A new completion source is made for each call. The upload callbacks complete it
                // later, so the returned task finishes only once the file is saved (at once on Cancel).
                this.tcs = new TaskCompletionSource<bool>();
                var saveFileDialog1 = CreateSaveFileDialog();

                if (saveFileDialog1.ShowDialog() == true)
                {
                    var saveStream = saveFileDialog1.OpenFile();

                    // For example, "plan.docx" gives true and "plan.doc" gives false.
                    isDesignerStructure = saveFileDialog1.SafeFileName.EndsWith(".docx") ? true : false;

                    // ExportStrategy completes tcs only from its service callback, so the returned
                    // task is still pending at this point.
                    ExportStrategy(saveStream);
                }
                else
                    this.tcs.SetResult(true);
            }
            catch (Exception e)
            {
                Logger.Error("Export failed. {0}: {1} {2}", e.GetType(), e.Message, e.StackTrace);
                // A failure while opening the file or starting the upload ends the task with
                // false.
                this.tcs.SetResult(false);
            }
            return this.tcs.Task;
        }

        public override async Task<bool> ExportAll()
        {
            try
            {
                Logger.Info("---- Export begin ----");
                tcs = new TaskCompletionSource<bool>();
                var saveFileDialog1 = CreateAllSaveFileDialog();

                if (saveFileDialog1.ShowDialog() == true)
                {
                    var saveStream = saveFileDialog1.OpenFile();

                    isDesignerStructure = saveFileDialog1.SafeFileName.EndsWith(".docx") ? true : false;

                    // Waits only for the capture loop; the document is written later, in the
                    // generation callback, which is why the line below awaits tcs.
                    await Task.Factory.StartNew(() => ExportAllStrategy(saveStream));
                }
                else
                    this.tcs.SetResult(true);
            }
            catch (Exception e)
            {
                Logger.Error("Export failed. {0}: {1} {2}", e.GetType(), e.Message, e.StackTrace);
                this.tcs.SetResult(false);
            }
            return await this.tcs.Task;
        }

        /// <summary>
        /// Called through UI.InvokeOrExecute from ExportAllStrategy. It uploads every captured
        /// image in one request and builds the document in the upload callback.
        /// </summary>
        private void ExcuteBackgroundThread()
        {
            try
            {
                Logger.Info("Preparation of image structure from multiple screens to the single document.");
                ServiceFactory.FileUploadServiceFactory.UploadFiles(fileIds.Select(screen => screen.Value).ToList(), this,
                                                     list =>
                                                     {
                                                         try
                                                         {
                                                             var screenNames = new Dictionary<int, string>();
                                                             var screenIds = new Dictionary<int, string>();

                                                             // The index i keys both dictionaries, which pairs
                                                             // names with images by position. Example: Items [A,
                                                             // B] gives screenIds {0: A's upload id, 1: B's} and
                                                             // screenNames {0: "A", 1: "B"}.
                                                             for (var i = 0; i < ProjectViewModel.Instance.Model.Items.Count; i++)
                                                             {
                                                                 var screen = ProjectViewModel.Instance.Model.Items[i];
                                                                 // Every screen in Items needs an entry from
                                                                 // ExportAllStep; a missing key throws and is logged
                                                                 // below.
                                                                 screenIds.Add(i, fileIds[screen.ID].UploadFileID);
                                                                 screenNames.Add(i, screen.Name);
                                                             }

                                                             ServiceFactory.OfficeGenerationFactory.ExportAllScreensToWord(
                                                                 screenIds,
                                                                 screenNames,
                                                                 UserInformation.CurrentUserModel.UserId,
                                                                 UserInformation.CurrentUserModel.Name,
                                                                 ProjectInfo.ProjectName,
                                                                 isDesignerStructure,
                                                                 this,
                                                                 (result) =>
                                                                 {
                                                                     // A null or empty document is not saved, the file is
                                                                     // closed and the export ends as failed.
                                                                     if (result != null && result.Length > 0)
                                                                     {
                                                                         // The using statement disposes the export stream
                                                                         // once the document bytes are written.
                                                                         using (var fileStream = StreamToExport)
                                                                         {
                                                                             ExportHelper.SaveFile(result, fileStream, true);
                                                                         }
                                                                         this.tcs.SetResult(true);
                                                                     }
                                                                     else
                                                                     {
                                                                         StreamToExport.Dispose();
                                                                         this.tcs.SetResult(false);
                                                                     }
                                                                 });
                                                         }
                                                         catch (Exception ex)
                                                         {
                                                             Logger.ErrorException("Generation of the document from all screens failed", ex);
                                                             // The exception is logged here and then rethrown to
                                                             // the caller of the callback.
                                                             throw;
                                                         }
                                                         // Runs as soon as the generation request is sent,
                                                         // before its result callback arrives.
                                                         fileIds = null;
                                                     });
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Generated document is incorrect", ex);
                throw;
            }
        }

        private void ExportAllStep()
        {
            try
            {
                // Despite the variable name, this is the screen ID, the same key that
                // ExcuteBackgroundThread looks up.
                var screenName = ProjectViewModel.Instance.Model.SelectedItem.ID;
                var id = Guid.NewGuid() + DocxFileExtention;
                // The bitmap must be taken on the UI thread because this step runs on the
                // background export task.
                UI.InvokeOrExecute(() =>
                {
                    // A screen ID seen again replaces the earlier image, since Add would throw on
                    // a duplicate key.
                    if (fileIds.ContainsKey(screenName))
                    {
                        fileIds[screenName] = new UploadFileModel(id, GetBytes(), TempFolderPath);
                        return;
                    }

                    fileIds.Add(screenName, new UploadFileModel(id, GetBytes(), TempFolderPath));

                });
            }
            catch (Exception)
            {
                // Rethrows unchanged, so a failed capture leaves the loop and goes on to the
                // finally block in ExportAllStrategy.
                throw;
            }
        }

        #endregion Methods
    }
}
