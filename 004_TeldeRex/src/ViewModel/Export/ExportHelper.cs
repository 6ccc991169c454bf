/*
 * Static helpers for the exporters: log texts, clearing the temporary directory in isolated
 * storage, wrapping bytes in a rewound MemoryStream, rendering the selected screen to JPEG bytes,
 * and writing bytes to a stream. GetJpegImageOfScreen clears the current selection before it
 * renders, so the capture depends on the ProjectViewModel singleton's state.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using TeldeRex.Encoder;
using System.Windows.Media.Imaging;
using TeldeRex.Models.ProjectSync;
using Common.Assets.Resources;
using System.Windows.Controls;
using NLog;
using TeldeRex.ViewModel.EditorViewModel;

namespace TeldeRex.ViewModel.Export
{
    public class ExportHelper
    {
        private static readonly NLog.Logger _log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Log texts of the exporters; ExportFail takes the exception's type, message and stack
        /// trace.
        /// </summary>
        public const string ExportStart = "Export started";
        public const string ExportFail = "Export failed: {0}, Message {1}, {2}";
        public const string ExportFailMessage = "Export failed";
        public const string ZipFailFullResult = "Export result is empty, nothing is saved";

        /// <summary>
        /// deletefileName is a search pattern, and the default "*.*" matches every file.
        /// Subdirectories are left alone, and a missing directory makes this do nothing.
        /// </summary>
        public static void DeleteTempFolder(string deletefileName = "*.*")
        {
            IsolatedStorageFile file = ProjectSyncBase.IsoStore;

            if (file.DirectoryExists(ApplicationStringsResources.IsoStoreTemporaryDirectory))
            {
                foreach (string filename in file.GetFileNames(Path.Combine(ApplicationStringsResources.IsoStoreTemporaryDirectory, deletefileName)))
                {
                    // GetFileNames returns bare names, so each one is joined to the directory
                    // again before it is deleted.
                    file.DeleteFile(Path.Combine(ApplicationStringsResources.IsoStoreTemporaryDirectory, filename));
                }
            }
        }

        public static Stream ByteArrayToStreamConverter(byte[] bytes)
        {
            Stream tempStream = new MemoryStream();
            tempStream.Write(bytes, 0, bytes.Length);
            // The stream is rewound so a reader starts at the first byte instead of the end.
            tempStream.Seek(0, SeekOrigin.Begin);
            return tempStream;
        }

        public static byte[] GetJpegImageOfScreen()
        {
            // The selection is cleared first, so the screen is rendered with nothing selected.
            ProjectViewModel.Instance.Model.SelectedItem.SelectedItem = null;
            Grid screen = ProjectViewModel.Instance.Model.MainScreen.SelectedScreen.ScreenHolder.Root;
            // A null transform renders the screen's root Grid as it is laid out.
            WriteableBitmap wb = new WriteableBitmap(screen, null);
            return JpegEncoding.Encode(wb);
        }


        /// <summary>
        /// With isClosed true, the stream is closed after writing. A failure is only logged, so the
        /// caller gets no signal and the stream stays open.
        /// </summary>
        public static void SaveFile(byte[] wb, Stream stream, bool isClosed)
        {
            try
            {
                stream.Write(wb, 0, wb.Length);
                if (isClosed)
                    stream.Close();
            }
            catch (Exception ex)
            {
                _log.ErrorException("Error save file", ex);
            }
        }
    }
}
