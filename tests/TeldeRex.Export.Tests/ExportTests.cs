/*
 * Drives the editor's export, save and load menu items end to end and checks the files they
 * produce. ExportFixture builds one editor page for the whole test class: an isolated store
 * folder, the registered services, a list of every popup shown, a project of three screens and a
 * temporary output folder. Each test sets the user's permissions, then calls Export, which points
 * the save dialog at a file in that folder and picks a menu item. Pump then runs the dispatcher
 * queue until the file or a popup appears. ReadZip and PageCount answer null or -1 while a file
 * cannot be read yet, so Pump keeps polling. Tests share and change the fixture's project.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls.Primitives;
using Common.Assets.Resources;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.IServices;
using Common.StaticInformation;
using Microsoft.Practices.ServiceLocation;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using Sdcb.SimdCodecs.Png;
using TeldeRex.Dialogs;
using TeldeRex.Models;
using TeldeRex.Models.PaymentValidation;
using TeldeRex.Services;
using TeldeRex.View.EditorView;
using TeldeRex.ViewModel.EditorViewModel;
using VELDATIX.Controls;
using Xunit;

namespace TeldeRex.Export.Tests
{
    /// <summary>
    /// The editor page with the services the bootstrapper registers and a project of three screens; the save
    /// dialog "chooses" a file of a temporary folder (the plug-in host's setting).
    /// </summary>
    public sealed class ExportFixture : IDisposable
    {
        /// <summary>
        /// Order matters: the store folder is set before the services are registered, the root page
        /// exists before the empty project loads, and Pump waits until the project view model and a
        /// selected screen exist before screens are added.
        /// </summary>
        public ExportFixture()
        {
            // A store of its own: the test projects run at once, and the others' images and sessions would join the saves.
            PluginHostSettings.IsolatedStorageFolder = Directory.CreateTempSubdirectory("export-store").FullName;
            // The instance is not kept in a field; the code below reaches it through
            // Application.Current.
            new Application();
            // The services the bootstrapper registers.
            TeldeRex.Tests.Shared.BootstrapperServices.Register();
            // Every popup raised through the messenger is recorded here so tests can find and
            // click it; entries leave only through Answer or a test's Clear.
            Messenger.Current.GetEvent<ShowPopupEvent>().Subscribe(popup => Popups.Add(popup), true);

            UserInformation.CurrentUserModel.IsAuthorized = true;
            // A limit of 10 leaves room for the three screens added below.
            UserInformation.CurrentUserModel.MaxScreensInProject = 10;
            Application.Current.RootVisual = new EditorMainPageView { DataContext = new EditorMainPageViewModel() };
            ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadEmptyProject();
            Pump(() => ProjectViewModel.Instance != null && Screens.SelectedItem != null);
            // Each pass adds one screen and runs the queue once, since Pump with a condition that
            // is always true returns after a single pass.
            while (Screens.Items.Count < 3)
            {
                Screens.AddCommand.Execute(null);
                Pump(() => true);
            }
            Folder = Directory.CreateTempSubdirectory("export").FullName;
        }

        public List<FrameworkElement> Popups { get; } = new List<FrameworkElement>();

        public string Folder { get; private set; }

        /// <summary>
        /// Reads ProjectViewModel.Instance on every call, so after a reload the tests see the
        /// current project rather than the first one.
        /// </summary>
        public ScreensViewModel Screens
        {
            get { return ProjectViewModel.Instance.Model; }
        }

        /// <summary>Runs queued work on this thread until done holds (at most 20 s); returns done's last answer.</summary>
        public static bool Pump(Func<bool> done)
        {
            // Queued work is processed on the calling thread, so the dispatcher is bound to it
            // before each pump.
            Deployment.Current.Dispatcher.Thread = Thread.CurrentThread;
            var until = DateTime.UtcNow.AddSeconds(20);
            do
            {
                // The queue is processed before done is checked, so at least one pass always runs.
                Deployment.Current.Dispatcher.ProcessQueue();
                if (done())
                    return true;
                Thread.Sleep(10);
            } while (DateTime.UtcNow < until);
            // False on timeout, after about 2000 passes of 10 ms; callers usually assert the
            // result.
            return false;
        }

        /// <summary>Answers the save dialog with this file, then picks the menu item as the menu bar does.</summary>
        public string Export(string menuItem, string fileName)
        {
            string file = Path.Combine(Folder, fileName);
            // Set before the menu item is picked, because the export asks the save dialog for its
            // file name.
            PluginHostSettings.SaveFileName = file;
            Deployment.Current.Dispatcher.Thread = Thread.CurrentThread;
            MainPageExtansions.SelectionChangedCommandExecute(new MenuBarItem { Name = menuItem });
            // Returns the path at once; the file may be written only after later pumps.
            return file;
        }

        /// <summary>Waits for the popup of this kind and clicks its button, as the user answers it.</summary>
        public void Answer<T>(string button) where T : FrameworkElement
        {
            // Fails if no popup of type T appears within Pump's 20 s.
            Assert.True(Pump(() => Popups.OfType<T>().Any()));
            var popup = Popups.OfType<T>().Last();
            // The answered popup is removed, so a second Answer of the same type waits for a new
            // popup instead of clicking this one again.
            Popups.Remove(popup);
            ((ButtonBase)popup.FindName(button)).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
        }

        public void Dispose()
        {
            // Both folders are deleted recursively, with every export file in them.
            Directory.Delete(Folder, true);
            Directory.Delete(PluginHostSettings.IsolatedStorageFolder, true);
        }
    }

    public class ExportTests : IClassFixture<ExportFixture>
    {
        private readonly ExportFixture export;

        public ExportTests(ExportFixture export)
        {
            this.export = export;
        }

        private static void AssertPng(byte[] png)
        {
            byte[] rgba;
            int width, height;
            // A full RGBA decode, so a truncated or malformed PNG fails here, and the size must be
            // positive.
            Assert.True(PngImageDecoder.TryDecodeRgba8(png, out rgba, out width, out height));
            Assert.True(width > 0 && height > 0);
        }

        /// <summary>The zip's entries once the archive is finished, or null while it is still being written.</summary>
        private static Dictionary<string, byte[]> ReadZip(string file)
        {
            // Opening or reading fails while the archive is missing or half written; any exception
            // gives null so the caller's Pump tries again.
            try
            {
                using (var zip = ZipFile.OpenRead(file))
                {
                    return zip.Entries.ToDictionary(e => e.FullName, e =>
                    {
                        var bytes = new MemoryStream();
                        using (var entry = e.Open()) entry.CopyTo(bytes);
                        return bytes.ToArray();
                    });
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static int PageCount(string file)
        {
            try
            {
                // Any failure gives -1, which never equals a screen count, so Pump keeps waiting.
                return PdfReader.Open(file, PdfDocumentOpenMode.Import).PageCount;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        [Fact]
        public void Selected_screen_exported_to_png_gives_a_png_file()
        {
            string file = export.Export("FileExportSelectedToPNGMenuBarItem", "screen.png");

            Assert.True(ExportFixture.Pump(() => File.Exists(file) && new FileInfo(file).Length > 0));
            AssertPng(File.ReadAllBytes(file));
        }

        [Fact]
        public void All_screens_exported_to_png_give_a_zip_with_one_png_per_screen_each_time()
        {
            UserInformation.CurrentUserModel.AllowExport = true;
            var selected = export.Screens.SelectedItem;
            // Expected entry names follow the order of Items, and Assert.Equal compares the zip's
            // keys in order.
            var names = export.Screens.Items.Select(s => s.Name + ".png").ToList();

            // The second run checks that each "export all" completes its own task.
            foreach (var zipName in new[] { "all.zip", "again.zip" })
            {
                string file = export.Export("FileExportAllToPNGMenuBarItem", zipName);
                Dictionary<string, byte[]> entries = null;

                Assert.True(ExportFixture.Pump(() => (entries = ReadZip(file)) != null && entries.Count == names.Count));
                Assert.Equal(names, entries.Keys);
                foreach (var png in entries.Values)
                    AssertPng(png);
                // The export leaves the screen that was selected before it started selected again.
                Assert.True(ExportFixture.Pump(() => export.Screens.SelectedItem == selected));
            }
        }

        [Fact]
        public void Project_saved_to_a_local_file_in_each_offered_format_loads_back_and_exports_every_screen()
        {
            UserInformation.CurrentUserModel.AllowLocalLoad = true;
            UserInformation.CurrentUserModel.AllowExport = true;
            var names = export.Screens.Items.Select(s => s.Name).ToList();
            // A dialog filter alternates description and pattern, so odd indexes are the patterns:
            // "A|*.x|B|*.y" gives "*.x" and "*.y", and TrimStart('*') below gives ".x" and ".y".
            var offered = ApplicationStringsResources.SaveFileDialogFilter.Split('|').Where((part, i) => i % 2 == 1).ToList();
            // The load dialog must offer the same patterns in the same order, or a saved format
            // might not load back.
            Assert.Equal(offered, ApplicationStringsResources.OpenFileDialogFilter.Split('|').Where((part, i) => i % 2 == 1));

            foreach (var extension in offered.Select(pattern => pattern.TrimStart('*')))
            {
                string file = export.Export("FileLocalSaveMenuBarItem", "project" + extension);
                // The save ends with a notification popup, answered before the file size is
                // checked.
                export.Answer<NotificationChildWindow>("OKButton");
                Assert.True(new FileInfo(file).Length > 0);

                // Resetting to a one-screen project first means the name check below can only pass
                // if the load replaced it.
                ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadEmptyProject();
                Assert.True(ExportFixture.Pump(() => export.Screens.Items.Count == 1));
                // The open dialog answers with the file just saved.
                PluginHostSettings.OpenFileNames = new List<string> { file };
                MainPageExtansions.SelectionChangedCommandExecute(new MenuBarItem { Name = "FileLocalLoadMenuBarItem" });
                // "Close the current project?", then the offer to upload the local project.
                export.Answer<ConfirmationDialog>("OKButton");
                export.Answer<ConfirmationDialog>("CancelButton");

                // The loaded project has the saved screens' names in the same order.
                Assert.Equal(names, export.Screens.Items.Select(s => s.Name));
            }

            // Only the first screen was shown since the load, and it is the selected one.
            Assert.Same(export.Screens.Items[0], export.Screens.SelectedItem);
            // Exporting after the reload checks that the loaded screens render too, not only the
            // ones created in this session.
            string zip = export.Export("FileExportAllToPNGMenuBarItem", "loaded.zip");
            Dictionary<string, byte[]> entries = null;
            Assert.True(ExportFixture.Pump(() => (entries = ReadZip(zip)) != null && entries.Count == names.Count));
            string pdf = export.Export("FileExportAllScreensToPdfMenuBarItem", "loaded.pdf");
            // The PDF export first asks for the page orientation; OK is accepted here.
            export.Answer<ConfirmationDialog>("OKButton");
            Assert.True(ExportFixture.Pump(() => PageCount(pdf) == names.Count));
        }

        [Fact]
        public void All_screens_of_a_one_screen_project_exported_to_png_give_a_zip_of_that_screen()
        {
            UserInformation.CurrentUserModel.AllowExport = true;
            ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadEmptyProject();
            Assert.True(ExportFixture.Pump(() => export.Screens.Items.Count == 1));

            string file = export.Export("FileExportAllToPNGMenuBarItem", "one.zip");
            Dictionary<string, byte[]> entries = null;

            Assert.True(ExportFixture.Pump(() => (entries = ReadZip(file)) != null && entries.Count == 1));
            // Restores three screens, since the other tests share this fixture's project.
            while (export.Screens.Items.Count < 3)
            {
                export.Screens.AddCommand.Execute(null);
                ExportFixture.Pump(() => true);
            }
        }

        [Fact]
        public void All_screens_exported_to_pdf_give_one_page_per_screen()
        {
            UserInformation.CurrentUserModel.AllowExport = true;

            string file = export.Export("FileExportAllScreensToPdfMenuBarItem", "all.pdf");
            // The popup asks for the page orientation.
            Assert.True(ExportFixture.Pump(() => export.Popups.OfType<ConfirmationDialog>().Any()));
            var orientation = export.Popups.OfType<ConfirmationDialog>().Last();
            ((ButtonBase)orientation.FindName("OKButton")).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
            // Clear drops every recorded popup, not just the answered one, so later Answer calls
            // start from an empty list.
            export.Popups.Clear();

            Assert.True(ExportFixture.Pump(() => PageCount(file) == export.Screens.Items.Count));
        }

        [Fact]
        public void Selected_screen_narrower_than_the_page_is_drawn_at_its_own_size_in_the_pdf()
        {
            UserInformation.CurrentUserModel.AllowExport = true;

            string file = export.Export("FileExportSelectedToPDFMenuBarItem", "screen.pdf");
            // The orientation popup: Cancel gives portrait.
            export.Answer<ConfirmationDialog>("CancelButton");
            Assert.True(ExportFixture.Pump(() => PageCount(file) == 1));

            var page = PdfReader.Open(file, PdfDocumentOpenMode.Import).Pages[0];
            // The page must hold exactly one image XObject; its dictionary gives the pixel size.
            var image = (PdfDictionary)((PdfReference)page.Resources.Elements.GetDictionary("/XObject").Elements.Values.Single()).Value;
            int pixelWidth = image.Elements.GetInteger("/Width");
            // The upper bound keeps the image at least 50 points narrower than the page.
            Assert.InRange(pixelWidth, 1, page.Width.Point - 50);
            // The image's drawing matrix: its first number is the width it is drawn at.
            var draw = ContentReader.ReadContent(page).OfType<COperator>().Single(op => op.OpCode.OpCodeName == OpCodeName.cm);
            // Its first operand equals the pixel width, so a 400-pixel image is drawn 400 points
            // wide, at one point per pixel.
            Assert.Equal(pixelWidth.ToString(), draw.Operands[0].ToString());
        }

        [Fact]
        public void Export_is_refused_when_the_plan_does_not_allow_it()
        {
            UserInformation.CurrentUserModel.AllowExport = false;

            string file = export.Export("FileExportAllScreensToPdfMenuBarItem", "refused.pdf");
            // The result is not asserted; Single below fails unless exactly one refusal popup was
            // recorded.
            ExportFixture.Pump(() => export.Popups.OfType<PaymentNotificationWindow>().Any());

            // The refused export must not create the file.
            Assert.False(File.Exists(file));
            var refusal = export.Popups.OfType<PaymentNotificationWindow>().Single();
            // The refusal is given Cancel as its result before the recorded popups are cleared.
            refusal.DialogResult = global::Common.DialogResult.Cancel;
            export.Popups.Clear();
        }
    }
}
