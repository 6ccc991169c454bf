/*
 * Loads a project from a stream the caller supplies. The file name's extension decides whether the
 * stream is a plain project file or a zip archive. For a zip, the project entry is copied into
 * isolated storage under the default project name, and other entries with relative names go into
 * the image directory. The saved copy is then read as the project. loadedFileStram is the stream
 * that LoadCompleteFile reads: the input stream for a plain file, or the isolated-storage copy
 * after unzipping. The whole load runs synchronously inside the constructor.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using Common;
using Common.Assets.Resources;
using ICSharpCode.SharpZipLib.Zip;

namespace TeldeRex.Services.LoadProjectServiceLoadExtensions
{
    public class LoadFromFileSystem : LoadProjectServiceLoadExtensionsBase
    {
        #region Properties

        /// <summary>
        /// The caller's stream. ProcessFile's using block disposes it once the load returns.
        /// </summary>
        private readonly Stream fileStream;
        /// <summary>
        /// Starts as fileStream and is replaced by the isolated-storage file when a zip holds a
        /// project entry.
        /// </summary>
        private Stream loadedFileStram;
        #endregion

        #region Ctor

        public LoadFromFileSystem(string fileName, Stream stream)
            :base()
        {
            fileStream = stream;
            ProjectName = fileName;
            CurrentLoadProjectType = CurrentLoadProjectType.FileSystem;
            ProcessFile();
        }
        #endregion
        
        #region LoadFile Methods

        private void ProcessFile()
        {
            try
            {
                Logger.Info("Load From FileSystem: FileName {0}", ProjectName);
                // A null stream, an unreadable stream or an empty name falls through to the
                // ArgumentNullException below, which the catch reports as a failed load.
                if (fileStream != null && fileStream.CanRead && !string.IsNullOrEmpty(ProjectName))
                {
                    using (fileStream)
                    {
                        loadedFileStram = fileStream;
                        // Only the name is lowercased before the suffix test. A name matching
                        // neither extension returns without calling LoadComplete.
                        if (ProjectName.ToLower().EndsWith(UserFilePathsResources.TeldeRexExtension))
                        {
                            LoadCompleteFile();
                        }
                        else if (ProjectName.ToLower().EndsWith(UserFilePathsResources.TeldeRexZipExtension))
                        {
                            LoadCompleteFileZip();
                        }
                    }
                    return;
                }

                throw new ArgumentNullException();
            }
            catch (Exception ex)
            {
                Logger.Error("Error:{0} , Message: {1} , Stack Trace: {2}", ex.GetType(), ex.Message, ex.StackTrace);
                LoadComplete(false, ex);
            }
        }

        private void LoadCompleteFileZip()
        {
            try
            {
                // Entries are read in sequence from the same stream. For each entry, Read returns
                // 0 at that entry's end, which is what stops ReadEntryBytes.
                ZipInputStream zipped = new ZipInputStream(fileStream);
                var isolatedStorage = IsolatedStorageFile.GetUserStoreForApplication();
                ZipEntry entry;
                do
                {
                    entry = zipped.GetNextEntry();
                    if (entry != null)
                    {
                        // Every entry is read to its end, including entries that are written
                        // nowhere.
                        var file = ReadEntryBytes(zipped);

                        // This suffix test is on the raw entry name, with no lowercasing.
                        if (entry.Name.EndsWith(UserFilePathsResources.TeldeRexExtension))
                        {
                            string clientPath = ApplicationStringsResources.IsoStoreDirectoryPath;
                            if (!isolatedStorage.DirectoryExists(clientPath))
                            {
                                isolatedStorage.CreateDirectory(clientPath);
                            }
                            clientPath = Path.Combine(clientPath, ApplicationStringsResources.DefaultProjectName);

                            // This path is the same directory and default name that
                            // LoadPrevouseSession reads, so the unzipped project also becomes the
                            // stored previous session.
                            if (isolatedStorage.FileExists(clientPath))
                            {
                                isolatedStorage.DeleteFile(clientPath);
                            }

                            var local = isolatedStorage.CreateFile(clientPath);
                            local.Write(file, 0, file.Length);
                            // Rewinds so LoadCompleteFile reads from the start. The stream stays
                            // open until LoadCompleteFile closes it. If the archive has more than
                            // one project entry, the last one written is loaded.
                            local.Seek(0, SeekOrigin.Begin);
                            loadedFileStram = local;
                        }
                        else if (IsRelativeEntryName(entry.Name))
                        {
                            string directoryPath = ApplicationStringsResources.ChildWindowImageCollectionValueEditorImagesDirectoryPath;
                            if (!isolatedStorage.DirectoryExists(directoryPath))
                            {
                                isolatedStorage.CreateDirectory(directoryPath);
                            }
                            directoryPath = Path.Combine(directoryPath, entry.Name);
                            using (var local = isolatedStorage.CreateFile(directoryPath))
                            {
                                local.Write(file, 0, file.Length);
                            }
                        }
                    }
                } while (entry != null);

                // Runs whether or not a project entry was found. Without one, loadedFileStram is
                // still the original zip stream.
                LoadCompleteFile();
            }
            catch (Exception ex)
            {
                Logger.Error("Error:{0} , Message: {1} , Stack Trace: {2}", ex.GetType(), ex.Message, ex.StackTrace);
                LoadComplete(false, ex);
            }
        }

        /// <summary>
        /// Reads the current entry of the stream to its end.
        /// </summary>
        private static byte[] ReadEntryBytes(Stream stream)
        {
            using (var memory = new MemoryStream())
            {
                // Copies in 4096-byte chunks. For example, a 10,000-byte entry reads 4096, 4096
                // and 1808 bytes, and the following 0 ends the loop.
                var buffer = new byte[4096];
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    memory.Write(buffer, 0, read);
                }
                return memory.ToArray();
            }
        }

        /// <summary>
        /// For example, "img/a.png" gives true, "../a.png" and "a/../../b" give false because of a
        /// ".." segment, and "/a.png" gives false because it is rooted.
        /// </summary>
        private static bool IsRelativeEntryName(string name)
        {
            if (string.IsNullOrEmpty(name) || Path.IsPathRooted(name))
            {
                return false;
            }
            foreach (var part in name.Split('/', '\\'))
            {
                if (part == "..")
                {
                    return false;
                }
            }
            return true;
        }

        private void LoadCompleteFile()
        {
            try
            {
                StreamReader streamReader = new StreamReader(loadedFileStram);
                string fileText = string.Empty;
                // ReadToEnd leaves EndOfStream true, so the body runs at most once. An empty
                // stream leaves fileText empty.
                while (!streamReader.EndOfStream)
                {
                    fileText = streamReader.ReadToEnd();
                }
                streamReader.Close();
                // SetProjectData throws when the text deserializes to null, and the catch below
                // turns that into a failed load.
                SetProjectData(fileText);
                loadedFileStram.Close();
                if (ProjectData != null)
                {
                    LoadComplete(true, null);
                }

                Logger.Info("Loading data completed from FileSystem");
            }
            catch (Exception ex)
            {
                Logger.Error("Error:{0} , Message: {1} , Stack Trace: {2}", ex.GetType(), ex.Message, ex.StackTrace);
                LoadComplete(false, ex);
            }
        }
        #endregion
    }
}
