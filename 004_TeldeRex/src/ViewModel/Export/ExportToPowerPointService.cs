/*
 * Exports project screens to a PowerPoint file through a remote office-generation service. For one
 * screen, Export asks for a file, captures the selected screen as a PNG, uploads it and passes the
 * returned record id to the generator, whose bytes are written to the chosen stream. For all
 * screens, ExportAll runs ExportAllStrategy on a background task. That task switches to each
 * screen and captures it into a dictionary keyed by screen ID, then UploadPlacing uploads the
 * whole set and requests one presentation built from the upload ids in item order. Both paths
 * report through the shared tcs completion source, and both pass whether the chosen file name ends
 * in .pptx.
 */
using CommonWebService.Models.UploadFile;
using TeldeRex.ViewModel.EditorViewModel;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using Common;
using Common.Helpers.Extensions;
using CommonWebService;
using CommonWebService.Factories;
using TeldeRex.FileUploader.Helpers;
using StaticInformation = Common.StaticInformation;

namespace TeldeRex.ViewModel.Export
{
    /// <summary>
    /// Сервис для экспорта в Power Point.
    /// </summary>
    public class ExportToPowerPointService : ExportServiceBase
    {
        /// <summary>
        /// Расширение файла по умолчанию
        /// </summary>
        private const string DefaultExtention = "ppt";

        /// <summary>
        /// Фильтр
        /// </summary>
        private const string PptFilter = ".pptx";

        /// <summary>
        /// Сохранять ли в формате pptx
        /// </summary>
        private bool _isPptx;

        /// <summary>
        /// Список загруженных экранов
        /// </summary>
        private Dictionary<string, UploadFileModel> _uploadedScreenDictionary;

        /// <summary>
        /// Экспорт всех экранов.
        /// </summary>
        private void UploadPlacing()
        {
            try
            {
                // The uploads are sent as a flat list, and the dictionary keys are used only
                // afterwards to match each upload back to its screen.
                var listModels = _uploadedScreenDictionary.Select(screen => screen.Value).ToList();
                ServiceFactory.FileUploadServiceFactory.UploadFiles(listModels,
                    this,
                    (List<UploadCompleteEventArgs> list) =>
                    {
                        try
                        {
                            // Both maps are keyed by the screen's position in Items. With three
                            // screens, keys 0, 1 and 2 pair each upload id with that screen's
                            // name, so the item order reaches the generator.
                            var dictionaryId = new Dictionary<int, string>();
                            var images = new Dictionary<int, string>();

                            for (var i = 0; i < ProjectViewModel.Instance.Model.Items.Count; i++)
                            {
                                var screen = ProjectViewModel.Instance.Model.Items[i];

                                // Every item's ID must have been registered by RegisterScreen. A
                                // missing ID makes the indexer throw KeyNotFoundException, which
                                // the catch below logs and rethrows.
                                dictionaryId.Add(i, _uploadedScreenDictionary[screen.ID].UploadFileID);
                                images.Add(i, screen.Name);
                            }

                            ServiceFactory.OfficeGenerationFactory.ExportAllScreensToPowerPoint(
                                dictionaryId,
                                images,
                                StaticInformation.UserInformation.CurrentUserModel.UserId,
                                StaticInformation.UserInformation.CurrentUserModel.Name,
                                ProjectInfo.ProjectName,
                                _isPptx,
                                this,
                                e =>
                                {
                                    // A null or empty result is logged, nothing is written to the
                                    // file, which is closed, and the export ends as failed.
                                    if ((e != null) && (e.Length > 0))
                                    {
                                        using (var stream = StreamToExport)
                                        {
                                            ExportHelper.SaveFile(e, stream, true);
                                        }

                                        // The task completes only after the file has been written
                                        // and the stream disposed, so an awaiting caller sees a
                                        // finished file.
                                        tcs.SetResult(true);
                                    }
                                    else
                                    {
                                        Logger.Info(ExportHelper.ZipFailFullResult);
                                        StreamToExport.Dispose();
                                        tcs.SetResult(false);
                                    }

                                    // Forces a full collection, waits for pending finalizers and
                                    // collects again, so that objects freed by the finished
                                    // export, including any released by finalizers, are reclaimed.
                                    GC.Collect();
                                    GC.WaitForPendingFinalizers();
                                    GC.Collect();
                                });
                        }
                        catch (Exception exception)
                        {
                            Logger.ErrorException(ExportHelper.ExportFailMessage, exception);
                            throw;
                        }

                        // Drops the captured screens once the generation request has been issued.
                        // The next ExportAll recreates the dictionary in Init.
                        _uploadedScreenDictionary = null;
                    });
            }
            catch (Exception exception)
            {
                Logger.ErrorException(ExportHelper.ExportFailMessage, exception);
                throw;
            }
        }

        /// <summary>
        /// Создать диалог сохранения
        /// </summary>
        /// <returns>Диалог</returns>
        protected override SaveFileDialog CreateSaveFileDialog()
        {
            // FilterIndex 1 preselects the first entry of the resource filter.
            var sfd = new SaveFileDialog
                      {
                          DefaultExt = DefaultExtention,
                          Filter = global::Common.Assets.Resources.ApplicationStringsResources.SaveFileDialogExportScreenToPowerPointFilter,
                          FilterIndex = 1
                      };

            return sfd;
        }

        /// <summary>
        /// Создать диалог сохранения
        /// </summary>
        /// <returns>Диалог</returns>
        protected override SaveFileDialog CreateAllSaveFileDialog()
        {
            // Unlike the single-screen dialog, this one uses .pptx as the default extension and
            // sets no filter index.
            var sfd = new SaveFileDialog
                      {
                          DefaultExt = PptFilter,
                          Filter = global::Common.Assets.Resources.ApplicationStringsResources.SaveFileDialogExportScreenToPowerPointFilter,
                      };

            return sfd;
        }

        /// <summary>
        /// Стратегия экспорта
        /// </summary>
        /// <param name="stream">Поток сохранения</param>
        protected override void ExportStrategy(Stream stream)
        {
            // Captures the screen currently shown, using the same GetBytes call that
            // RegisterScreen makes for each screen.
            var bytes = GetBytes();

            // A fresh GUID name keeps each upload distinct in the temp folder.
            var model = new UploadFileModel(Guid.NewGuid() + ".png", bytes, TempFolderPath);

            ServiceFactory.FileUploadServiceFactory.UploadFile(model,
                this,
                args =>
                {
                    // args.RecordId is the server id of the uploaded PNG, and it is passed on to
                    // the generator with the selected item's name.
                    ServiceFactory.OfficeGenerationFactory.ExportScreenToPowerPoint(
                        args.RecordId,
                        StaticInformation.UserInformation.CurrentUserModel.UserId,
                        ProjectInfo.ProjectName,
                        ProjectViewModel.Instance.Model.SelectedItem.Name,
                        StaticInformation.UserInformation.CurrentUserModel.Name,
                        _isPptx,
                        this,
                        e =>
                        {
                            // The save stream is disposed after the single-screen result is
                            // written; with no result (a fault) nothing is written and the export
                            // ends as failed.
                            using (var tempStream = stream)
                            {
                                if (e != null)
                                    ExportHelper.SaveFile(e, tempStream, true);
                                // True only when the generator returned data.
                                tcs.SetResult(e != null);
                            }
                        });
                });
        }

        /// <summary>
        /// Стратегия экспорта
        /// </summary>
        /// <param name="stream">Поток сохранения</param>
        protected override void ExportAllStrategy(Stream stream)
        {
            // Init must run before any RegisterScreen call, because it creates the dictionary that
            // each capture is written to.
            Init();

            // Kept in a field because the generation callback in UploadPlacing writes to it after
            // this method has returned.
            StreamToExport = stream;

            try
            {
                foreach (var screen in ProjectViewModel.Instance.Model.Items)
                {
                    // Each screen is shown and waited for before capture, so GetBytes reads that
                    // screen's content.
                    SwitchAndWait(screen);

                    RegisterScreen();
                }
            }
            finally
            {
                // Runs in finally, so screens captured before a failure are still uploaded. It is
                // marshalled to the UI thread because this method runs on a background task.
                UI.InvokeOrExecute(UploadPlacing);
            }

            // Restores the screen that was selected before the loop.
            SwitchToOriginalScreen();
        }

        /// <summary>
        /// Инициализация
        /// </summary>
        protected override void Init()
        {
            base.Init();

            // A new dictionary per export keeps captures from a previous run out of this one.
            _uploadedScreenDictionary = new Dictionary<string, UploadFileModel>();
        }

        /// <summary>
        /// Скачать файл.
        /// </summary>
        public override Task<bool> Export()
        {
            try
            {
                Logger.Info(ExportHelper.ExportStart);

                // A new completion source per call, completed by the save callback or by the
                // branches below.
                tcs = new TaskCompletionSource<bool>();

                var sfd = CreateSaveFileDialog();

                var result = sfd.ShowDialog();

                if (result.HasValue && result.Value)
                {
                    var saveStream = sfd.OpenFile();

                    // The chosen name sets the format flag, so any name not ending in .pptx sends
                    // false.
                    _isPptx = sfd.SafeFileName.EndsWith(PptFilter);

                    ExportStrategy(saveStream);
                }
                else
                    tcs.SetResult(true);
            }
            catch (Exception exception)
            {
                Logger.Error(ExportHelper.ExportFail, exception.GetType(), exception.Message, exception.StackTrace);

                // An exception raised before the upload starts ends the export as failed.
                tcs.SetResult(false);
            }

            return tcs.Task;
        }

        /// <summary>
        /// Регистрация экранов.
        /// </summary>
        private void RegisterScreen()
        {
            // Keyed by the selected item's ID, which UploadPlacing later looks up for every item.
            var screenName = ProjectViewModel.Instance.Model.SelectedItem.ID;

            var id = Guid.NewGuid() + ".png";

            // The lookup and the capture both run on the UI thread. If a screen's ID is already
            // present, the new capture replaces the earlier one, so each ID holds exactly one
            // capture.
            UI.InvokeOrExecute(() =>
            {
                if (_uploadedScreenDictionary.ContainsKey(screenName))
                {
                    _uploadedScreenDictionary[screenName] = new UploadFileModel(id, GetBytes(), TempFolderPath);
                }
                else
                {
                    _uploadedScreenDictionary.Add(screenName, new UploadFileModel(id, GetBytes(), TempFolderPath));
                }
            });
        }

        /// <summary>
        /// Скачать все файлы
        /// </summary>
        public override async Task<bool> ExportAll()
        {
            try
            {
                Logger.Info(ExportHelper.ExportStart);

                tcs = new TaskCompletionSource<bool>();

                var sfd = CreateAllSaveFileDialog();

                var result = sfd.ShowDialog();

                if (result.HasValue && result.Value)
                {
                    var saveStream = sfd.OpenFile();

                    _isPptx = sfd.SafeFileName.EndsWith(PptFilter);

                    // The strategy runs off the UI thread, so SwitchAndWait can wait for each
                    // screen without blocking the UI. This await covers only the capture and the
                    // upload request, not the saved file.
                    await Task.Factory.StartNew(() => ExportAllStrategy(saveStream));
                }
                else
                    tcs.SetResult(true);
            }
            catch (Exception exception)
            {
                Logger.Error(ExportHelper.ExportFail, exception.GetType(), exception.Message, exception.StackTrace);

                tcs.SetResult(false);
            }

            // Completes when a save callback calls SetResult, a cancelled dialog sets true or an
            // exception sets false, not when ExportAllStrategy returns.
            return await tcs.Task;
        }
    }
}
