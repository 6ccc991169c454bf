/*
 * Exports screen captures into the files chosen in its two save dialogs: one capture written
 * straight to the file, or every project screen as a separate entry of a zip archive. For the
 * archive, ExportAllStrategy switches to each screen, takes its bytes from GetBytes on the UI
 * thread, and writes them as a new entry. Its finally block disposes the zip stream and completes
 * tcs on the UI thread, whether or not every screen succeeded.
 */
using System;
using System.IO;
using System.Windows.Controls;
using Common.Assets.Resources;
using ICSharpCode.SharpZipLib.Zip;
using Common.Helpers.Extensions;
using TeldeRex.ViewModel.EditorViewModel;

namespace TeldeRex.ViewModel.Export
{
    public class ExportToPngService:ExportServiceBase
    {
        protected override SaveFileDialog CreateSaveFileDialog()
        {
            // FilterIndex counts from 1, so 1 preselects the first filter.
            SaveFileDialog dialog = new SaveFileDialog
                                        {
                                            DefaultExt = ApplicationStringsResources.saveFileDialogPngExt,
                                            Filter = ApplicationStringsResources.saveFileDialogPNGFilter,
                                            FilterIndex = 1
                                        };
            return dialog;
        }

        protected override SaveFileDialog CreateAllSaveFileDialog()
        {
            SaveFileDialog dialog = new SaveFileDialog
                                        {
                                            DefaultExt = ApplicationStringsResources.SaveFileDialogExportAllScreensToPngDefaultExt,
                                            Filter = ApplicationStringsResources.SaveFileDialogExportAllScreensToPngFilter,
                                            FilterIndex = 1
                                        };
            return dialog;
        }

        protected async override void ExportAllStrategy(Stream stream)
        {
            Init();
            
            // Disposing the zip stream finishes the archive, and by default also closes the
            // underlying file stream, so StreamToExport is the only object that needs disposing.
            ZipOutputStream zipStream = new ZipOutputStream(stream);
            StreamToExport = zipStream;
            bool exported = false;

            try
            {
                // Levels run from 0 to 9; level 1 favours speed over size.
                zipStream.SetLevel(1);

                foreach (var model in ProjectViewModel.Instance.Model.Items)
                {
                    SwitchAndWait(model);

                    // Waits on this worker thread: after an await the loop would go on on the UI
                    // thread, which the next SwitchAndWait would then block.
                    byte[] bytes = UI.InvokeOrExecute(GetBytes).Result;
                    // The name comes from SelectedItem rather than model, so it reflects whichever
                    // item is selected after SwitchAndWait(model).
                    ZipEntry ze = new ZipEntry(string.Format(ApplicationStringsResources.ExportAllScreensToZipFileFormatPattern, ProjectViewModel.Instance.Model.SelectedItem.Name));

                    // Starting a new entry closes the previous one.
                    zipStream.PutNextEntry(ze);
                    zipStream.Write(bytes, 0, bytes.Length);
                }
                // Set only after every screen has been written.
                exported = true;
            }
            catch (Exception exception)
            {
                Logger.Error("{0}, Message {1}, {2}", exception.GetType(), exception.Message, exception.StackTrace);
            }

            finally 
            {
                // Disposal and completion run on the UI thread even when a capture fails, so the
                // awaiting ExportAll always returns, with false after a failure.
                UI.InvokeOrExecute(() =>
                {
                    StreamToExport.Dispose();
                    tcs.SetResult(exported);
                });
            }

            // Also reached after a failure, because the catch logs the exception and does not
            // rethrow it.
            SwitchToOriginalScreen();
        }

        protected override void ExportStrategy(Stream stream)
        {
            // Disposes the stream after the single write, including when the capture throws.
            using (stream)
            {
                byte[] bytes = GetBytes();
                stream.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
