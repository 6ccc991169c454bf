/*
 * Reads, writes, appends and deletes files in isolated storage, turning failures into a false or
 * null result instead of exceptions. The name-based overloads open a stream through TryOpen, which
 * yields null on failure, and pass it to Stream overloads that return false for a null stream, so
 * a failed open ends as false. String data is converted with UTF-8 and handed to the byte
 * overloads, which do the actual seeking, reading and writing. GetFolderFileSize adds up the
 * lengths of the named files in one folder.
 */
using System.Text;
using System.IO;
using System.IO.IsolatedStorage;

namespace StatService
{
    internal static class SoftwareStatisticsFileUtils
    {
        public static long GetFolderFileSize(string folder,
            System.Collections.Generic.IEnumerable<string> fileNames, IsolatedStorageFile storage)
        {
            // Only IsolatedStorageException is caught; when one file fails to open, the sum of the
            // files before it is returned, e.g. sizes 10 and 20 followed by a failure give 30.
            long result = 0;
            try
            {
                foreach (string fileName in fileNames)
                {
                    using (IsolatedStorageFileStream isfs = storage.OpenFile(
                        System.IO.Path.Combine(folder, fileName),
                        FileMode.Open, FileAccess.Read, FileShare.Read))
                        result += isfs.Length;
                }
            }
            catch (IsolatedStorageException) { }
            return result;
        }

        ///////////////////////////////////////////////////////////////////////
        // FILE LOADING ROUTINES

        public static bool LoadFromFile(string fileName,
            IsolatedStorageFile storage, out string data)
        {
            // TryOpen may return null; a using block on null disposes nothing, and the Stream
            // overload then reports false.
            using (IsolatedStorageFileStream iss = TryOpen(
                fileName, FileMode.Open, FileAccess.Read, FileShare.Read, storage))
            {
                return LoadFromFile(iss, out data);
            }
        }

        public static bool LoadFromFile(Stream fileStream, out string data)
        {
            data = null;
            byte[] buf;
            if (LoadFromFile(fileStream, out buf))
                try
                {
                    // A decoding failure leaves data null and falls through to return false.
                    data = Encoding.UTF8.GetString(buf, 0, buf.Length);
                    return true;
                }
                catch {}
            return false;
        }

        public static bool LoadFromFile(Stream fileStream, out byte[] data)
        {
            data = null;
            if (fileStream != null)
                try
                {
                    // The buffer is sized to the whole stream, and reading starts at position 0
                    // whatever the stream's current position.
                    data = new byte[fileStream.Length];
                    fileStream.Seek(0, SeekOrigin.Begin);
                    fileStream.Read(data, 0, data.Length);
                    return true;
                }
                catch {}
            return false;
        }

        ///////////////////////////////////////////////////////////////////////
        // FILE SAVING ROUTINES

        public static bool SaveToFile(string fileName, string data)
        {
            // FileMode.Create truncates an existing file on open, so even empty data, which skips
            // the write, leaves the file empty.
            using (IsolatedStorageFileStream iss = TryOpen(
                fileName, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                return SaveToFile(iss, data);
            }
        }        

        // alternative function with given IsolatedStorage instance
        public static bool SaveToFile(string fileName,
            IsolatedStorageFile storage, string data)
        {
            using (IsolatedStorageFileStream iss = TryOpen(
                fileName, FileMode.Create, FileAccess.Write, FileShare.Read, storage))
            {
                return SaveToFile(iss, data);
            }
        }

        public static bool SaveToFile(Stream fileStream, string data)
        {
            if (fileStream == null)
                return false;
            if (string.IsNullOrEmpty(data))
                return true;
            try
            {
                byte[] buf = Encoding.UTF8.GetBytes(data);
                return SaveToFile(fileStream, buf);
            }
            catch
            {
                return false;
            }
        }

        public static bool SaveToFile(Stream fileStream, byte[] data)
        {
            if (fileStream == null)
                return false;
            if (data == null || data.Length == 0)
                return true;
            try
            {
                // Writes from the start without shortening the stream; the name-based callers open
                // with FileMode.Create so the stream starts empty.
                fileStream.Seek(0, SeekOrigin.Begin);
                fileStream.Write(data, 0, data.Length);
                // Flush pushes buffered bytes to storage before success is reported, so a write
                // error surfaces here as false.
                fileStream.Flush();
                return true;
            }
            catch
            {
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////
        // FILE APPENDING ROUTINES

        public static bool AppendToFile(string fileName, string data)
        {
            // OpenOrCreate keeps existing content, and the byte overload seeks to the end before
            // writing.
            using (IsolatedStorageFileStream iss = TryOpen(
                fileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read))
            {
                return AppendToFile(iss, data);
            }
        }

        public static bool AppendToFile(Stream fileStream, string data)
        {
            if (fileStream == null)
                return false;
            if (string.IsNullOrEmpty(data))
                return true;
            try
            {
                byte[] buf = Encoding.UTF8.GetBytes(data);
                return AppendToFile(fileStream, buf);
            }
            catch
            {
                return false;
            }
        }

        public static bool AppendToFile(Stream fileStream, byte[] data)
        {
            if (fileStream == null)
                return false;
            if (data == null || data.Length == 0)
                return true;
            try
            {
                // Seeking to the end on each call means the current position of a reused stream
                // doesn't matter.
                fileStream.Seek(0, SeekOrigin.End);
                fileStream.Write(data, 0, data.Length);
                fileStream.Flush();
                return true;
            }
            catch
            {
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////
        // EXCEPTIONLESS FILE CALLS

        public static IsolatedStorageFileStream TryOpen(string fileName,
            FileMode fileMode, FileAccess fileAccess, FileShare fileShare)
        {
            try
            {
                // The store obtained here is disposed when this block exits, after the stream has
                // been opened from it.
                using (var storage = IsolatedStorageFile.GetUserStoreForApplication())
                    return TryOpen(fileName, fileMode, fileAccess, fileShare, storage);
            }
            catch
            {
                return null;
            }
        }

        // alternative function with given IsolatedStorage instance
        public static IsolatedStorageFileStream TryOpen(string fileName, FileMode fileMode,
            FileAccess fileAccess, FileShare fileShare, IsolatedStorageFile storage)
        {
            try
            {
                // Any exception, such as a missing file with FileMode.Open, yields null instead.
                return storage.OpenFile(fileName, fileMode, fileAccess, fileShare);
            }
            catch
            {
                return null;
            }
        }

        public static bool Delete(System.IO.IsolatedStorage.IsolatedStorageFile storage, string fileName)
        {
            try
            {
                // Returns false instead of throwing when deletion fails for any reason.
                storage.DeleteFile(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
