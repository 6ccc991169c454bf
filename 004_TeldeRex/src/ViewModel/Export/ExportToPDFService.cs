/*
 * Exports the editor's screens as PDF pages, one JPEG capture of a screen per page. Export
 * captures the selected screen into a one-page document, while ExportAll hands the chosen file to
 * ExportAllStrategy on a worker task. That worker switches to each project screen, draws each
 * capture on the UI thread, and leaves saving and closing to Finish. Both entry points ask a
 * confirmation popup whose positive answer sets isLandscape, which PrepareImage reads for every
 * page. Each call replaces tcs and returns its awaited result.
 */
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Common;
using Common.Assets.Resources;
using Common.Helpers.Extensions;
using Common.IServices;
using TeldeRex.Encoder;
using TeldeRex.ViewModel.EditorViewModel;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using Microsoft.Practices.ServiceLocation;
using System.Threading.Tasks;

namespace TeldeRex.ViewModel.Export
{
    public class ExportToPDFService : ExportServiceBase
    {
        /// <summary>
        /// Margin in points on every side, so a page 612 points wide leaves 562 for the image.
        /// </summary>
        private const double PageMarginSize = 25;
        private const double ExportFontSize = 14;
        /// <summary>
        /// The footer is placed at these offsets back from the bottom-right corner: a 612 by 792
        /// page puts it at x 362, y 762.
        /// </summary>
        private const double AddSiteInformationToXOffsetSize = 250;
        private const double AddSiteInformationToYOffsetSize = 30;

        /// <summary>
        /// Set by Export or ExportAll before any page is built, so all pages of one export share
        /// one orientation.
        /// </summary>
        private bool isLandscape;

        /// <summary>
        /// Runs once before the type is first used, so every XFont that PrepareImage creates is
        /// resolved through PdfFontResolver.
        /// </summary>
        static ExportToPDFService()
        {
            GlobalFontSettings.FontResolver = new PdfFontResolver();
        }

        private IPopupService GetPopupService()
        {
            return ServiceLocator.Current.GetInstance<IPopupService>();
        }

        /// <summary>
        /// Adds one page to the document and draws the JPEG image at the top-left margin, shrunk to
        /// the page width when wider, with a footer string near the bottom-right corner.
        /// </summary>
        private void PrepareImage(byte[] bytes, PdfDocument document)
        {
            PdfPage page = document.AddPage();
            page.Orientation = isLandscape ? PageOrientation.Landscape : PageOrientation.Portrait;

            // Disposing gfx at the end of the block ends drawing on this page.
            using (XGraphics gfx = XGraphics.FromPdfPage(page))
            {
                XImage image;
                using (MemoryStream imageSource = new MemoryStream())
                {
                    imageSource.Write(bytes, 0, bytes.Length);
                    // Rewinding to 0 lets FromStream read the bytes just written; otherwise it
                    // would start at the end of the stream.
                    imageSource.Position = 0;
                    image = XImage.FromStream(imageSource);
                }

                // Pixel sizes are compared directly with page points, so at ratio 1 one pixel is
                // drawn as one point.
                int width = image.PixelWidth;
                int height = image.PixelHeight;
                double ratio = 1;
                double consideredArea = page.Width - (2 * PageMarginSize);

                // Images wider than the area shrink to fit: 1124 px on 562 gives ratio 0.5.
                // Narrower images keep ratio 1, e.g. 281 px is drawn 281 wide, never growing to
                // fill the width.
                if (width > consideredArea)
                {
                    ratio = consideredArea / width;
                }
                else
                {
                    ratio = 1;
                }

                // The casts truncate, so 600.9 becomes 600.
                width = (int)(width * ratio);
                height = (int)(height * ratio);

                gfx.DrawImage(image, new XRect(PageMarginSize, PageMarginSize, width, height));

                // Unicode encoding lets the footer text use characters outside a single-byte
                // encoding.
                XPdfFontOptions options = new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode, PdfFontEmbedding.Default);

                XFont font = new XFont(ApplicationStrings.PdfFontCalibri, ExportFontSize, XFontStyleEx.Bold, options);

                gfx.DrawString(ApplicationStrings.PdfTextGeneratedWith, font, XBrushes.Black, page.Width - AddSiteInformationToXOffsetSize, page.Height - AddSiteInformationToYOffsetSize);
            }
        }

        protected override SaveFileDialog CreateSaveFileDialog()
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = ApplicationStringsResources.SaveFileDialogExportScreenToPdfFilter };
            return dialog;
        }

        protected override SaveFileDialog CreateAllSaveFileDialog()
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = ApplicationStringsResources.SaveFileDialogExportScreenToPdfFilter };
            return dialog;
        }

        protected override byte[] GetBytes()
        {
            // Renders the selected screen's root element, a UI object, so ExportAllStrategy calls
            // this through UI.InvokeOrExecute.
            WriteableBitmap bitmap = new WriteableBitmap(ProjectViewModel.Instance.Model.MainScreen.SelectedScreen.ScreenHolder.Root, null);
            return JpegEncoding.Encode(bitmap);
        }

        protected async override void ExportAllStrategy(Stream stream)
        {
            Init();

            // Kept in the shared field so that Finish, queued later on the UI thread, can save to
            // it and dispose it.
            StreamToExport = stream;
            PdfDocument document = new PdfDocument();
            // Becomes true only after every screen has been drawn, and Finish saves the document
            // only then.
            bool exported = false;

            try
            {
                foreach (ScreenViewModel model in ProjectViewModel.Instance.Model.Items)
                {
                    SwitchAndWait(model);
                    // Capture and page drawing touch UI elements, so they run on the UI thread;
                    // this worker waits for them, so a failure of either ends the loop here.
                    UI.InvokeOrExecute(() => { PrepareImage(GetBytes(), document); return true; }).Wait();
                }
                exported = true;
            }
            catch (Exception exception)
            {
                ExportBase.Logger.Error(
                    ApplicationStringsResources.ExceptionDuringExportFormat,
                    exception.GetType(),
                    exception.Message,
                    exception.StackTrace);
            }
            finally
            {
                // Runs even when a screen fails, so the stream is closed and tcs completes, with
                // false and nothing saved after a failure; otherwise the awaiting ExportAll would
                // never return.
                UI.InvokeOrExecute(() => Finish(document, exported));
            }

            // Also reached after a failed screen, because the catch logs the exception and
            // swallows it.
            SwitchToOriginalScreen();
        }

        /// <summary>
        /// Disposes the export stream in every case and sets the result inside the using block,
        /// after any save. tcs is single-use, so a second SetResult on the same source would throw.
        /// </summary>
        private void Finish(PdfDocument document, bool exported)
        {
            using (StreamToExport)
            {
                if (exported)
                    document.Save(StreamToExport);
                this.tcs.SetResult(exported);
            }
        }

        protected override void ExportStrategy(Stream stream)
        {
            using (stream)
            {
                byte[] bytes = GetBytes();
                
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        public async override Task<bool> Export()
        {
            try
            {
                ExportBase.Logger.Info(ApplicationStringsResources.ExportSequenceStarted);
                // A fresh source for each call keeps an earlier export's result out of this one;
                // Finish and the catch below complete this same field.
                this.tcs = new TaskCompletionSource<bool>();

                SaveFileDialog dialog = CreateSaveFileDialog();
                bool? showDialogResult = dialog.ShowDialog();

                // The loader is closed so the popup can be seen, then shown again once the answer
                // arrives.
                ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
                
                DialogResult result = await GetPopupService().ConfirmationChildWindowShow(
                    ApplicationStringsResources.ConfirmationTitleAdditionalInformation,
                    ApplicationStringsResources.ConfirmationMessageAdditionalInformation,
                    ApplicationStringsResources.ConfirmationOkText,
                    ApplicationStringsResources.ConfirmationCancelText,
                    this);
                
                ServiceLocator.Current.GetInstance<ILoadersService>().ShowTeldeRexLoader(false);
                
                // Only a positive answer gives landscape; any other answer gives portrait.
                isLandscape = result == DialogResult.Positive;

                // A null or false result means the dialog was cancelled: nothing is written, and
                // the result is still true.
                if (showDialogResult.HasValue && showDialogResult.Value)
                {
                    // The using block closes the chosen file after Save, and also when drawing
                    // fails.
                    using (Stream saveStream = dialog.OpenFile())
                    {
                        PdfDocument document = new PdfDocument();
                        PrepareImage(GetBytes(), document);
                        document.Save(saveStream);
                    }
                }

                this.tcs.SetResult(true);
            }

            catch (Exception exception)
            {
                ExportBase.Logger.Error(
                    ApplicationStringsResources.ExceptionDuringExportFormat,
                    exception.GetType(),
                    exception.Message,
                    exception.StackTrace);
                // Reached only when the failure happens before SetResult(true), the last step of
                // the try, so the source is completed once.
                this.tcs.SetResult(false);
            }

            // The result is already set here, so this await finishes at once.
            return await this.tcs.Task;
        }

        public async override Task<bool> ExportAll()
        {
            try
            {
                ExportBase.Logger.Info(ApplicationStringsResources.ExportSequenceStarted);
                this.tcs = new TaskCompletionSource<bool>();

                SaveFileDialog dialogSave = CreateAllSaveFileDialog();
                bool? showDialogResultSave = dialogSave.ShowDialog();

                ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
                DialogResult result = await GetPopupService().ConfirmationChildWindowShow(
                            ApplicationStringsResources.ConfirmationTitleAdditionalInformation,
                            ApplicationStringsResources.ConfirmationMessageAdditionalInformation,
                            ApplicationStringsResources.ConfirmationOkText,
                            ApplicationStringsResources.ConfirmationCancelText,
                            this);
                
                isLandscape = result == DialogResult.Positive;
                
                ServiceLocator.Current.GetInstance<ILoadersService>().ShowTeldeRexLoader(false);
                if (showDialogResultSave.HasValue && showDialogResultSave.Value)
                {
                    // Not disposed here: ownership passes to ExportAllStrategy, whose Finish
                    // disposes it.
                    Stream saveStream = dialogSave.OpenFile();
                    // Runs the loop off the UI thread, so its blocking waits for UI work cannot
                    // deadlock. ExportAllStrategy returns void, so this await only covers the
                    // synchronous run, and the outcome comes from tcs.
                    await Task.Factory.StartNew(() => ExportAllStrategy(saveStream));
                }
                else
                {
                    // Nothing to export: a cancelled dialog reports true, as in Export.
                    this.tcs.SetResult(true);
                }
            }

            catch (Exception exception)
            {
                ExportBase.Logger.Error(
                    ApplicationStringsResources.ExceptionDuringExportFormat,
                    exception.GetType(),
                    exception.Message,
                    exception.StackTrace);
                this.tcs.SetResult(false);
            }

            // Waits until Finish or the catch above has set the result.
            return await this.tcs.Task;
        }
    }
}
