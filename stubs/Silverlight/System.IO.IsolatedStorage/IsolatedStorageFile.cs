// Stand-in for Silverlight's isolated store: the application's files in one folder of this machine
// (PluginHostSettings.IsolatedStorageFolder, else "TeldeRex/IsolatedStorage/<host program>" in the user's local application
// data, so the plug-in host and a test run keep apart, as .NET's store for each application does), with the
// quota the host gives (PluginHostSettings.IsolatedStorageQuota, unlimited by default) and the user's answer to a request
// for more (PluginHostSettings.MessageBoxResult).
using System.Linq;
using System.Windows;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageFile : IDisposable
    {
        private readonly string root;

        private IsolatedStorageFile(string root)
        {
            this.root = root;
            Directory.CreateDirectory(root);
        }

        public static IsolatedStorageFile GetUserStoreForApplication()
        {
            return new IsolatedStorageFile(PluginHostSettings.IsolatedStorageFolder ??
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "TeldeRex", "IsolatedStorage",
                    Reflection.Assembly.GetEntryAssembly().GetName().Name));
        }

        public long Quota { get { return PluginHostSettings.IsolatedStorageQuota; } }

        public long UsedSize { get { return new DirectoryInfo(root).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length); } }

        public long AvailableFreeSpace { get { return Quota - UsedSize; } }

        /// <summary>Asks the user for the larger quota; the host's MessageBoxResult answers (OK or Yes agrees).</summary>
        public bool IncreaseQuotaTo(long newQuotaSize)
        {
            if (newQuotaSize <= Quota) throw new ArgumentOutOfRangeException("newQuotaSize");
            if (PluginHostSettings.MessageBoxResult != MessageBoxResult.OK && PluginHostSettings.MessageBoxResult != MessageBoxResult.Yes) return false;
            PluginHostSettings.IsolatedStorageQuota = newQuotaSize;
            return true;
        }

        internal string FullPath(string path)
        {
            string full = Path.GetFullPath(Path.Combine(root, path ?? ""));
            if (!full.StartsWith(Path.GetFullPath(root), StringComparison.Ordinal)) throw new IsolatedStorageException("Path outside the isolated store: " + path);
            return full;
        }

        public bool FileExists(string path) { return File.Exists(FullPath(path)); }

        public bool DirectoryExists(string path) { return Directory.Exists(FullPath(path)); }

        public void CreateDirectory(string dir) { Directory.CreateDirectory(FullPath(dir)); }

        public void DeleteFile(string file) { File.Delete(FullPath(file)); }

        public void DeleteDirectory(string dir) { Directory.Delete(FullPath(dir)); }

        public IsolatedStorageFileStream CreateFile(string path) { return new IsolatedStorageFileStream(path, FileMode.Create, this); }

        public IsolatedStorageFileStream OpenFile(string path, FileMode mode) { return new IsolatedStorageFileStream(path, mode, this); }

        public IsolatedStorageFileStream OpenFile(string path, FileMode mode, FileAccess access) { return new IsolatedStorageFileStream(path, mode, access, this); }

        public IsolatedStorageFileStream OpenFile(string path, FileMode mode, FileAccess access, FileShare share) { return new IsolatedStorageFileStream(path, mode, access, share, this); }

        /// <summary>The names (no folder) of the files matching the pattern's last part in the pattern's folder.</summary>
        public string[] GetFileNames(string searchPattern)
        {
            string dir = FullPath(Path.GetDirectoryName(searchPattern));
            return Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(searchPattern)).Select(Path.GetFileName).ToArray() : new string[0];
        }

        public string[] GetDirectoryNames() { return Directory.GetDirectories(root).Select(Path.GetFileName).ToArray(); }

        public void Dispose()
        {
        }
    }

    public class IsolatedStorageFileStream : FileStream
    {
        public IsolatedStorageFileStream(string path, FileMode mode, IsolatedStorageFile isf)
            : this(path, mode, mode == FileMode.Append ? FileAccess.Write : FileAccess.ReadWrite, isf)
        {
        }

        public IsolatedStorageFileStream(string path, FileMode mode, FileAccess access, IsolatedStorageFile isf)
            : this(path, mode, access, FileShare.ReadWrite, isf)
        {
        }

        public IsolatedStorageFileStream(string path, FileMode mode, FileAccess access, FileShare share, IsolatedStorageFile isf)
            : base((isf ?? IsolatedStorageFile.GetUserStoreForApplication()).FullPath(path), mode, access, share)
        {
        }
    }

    public class IsolatedStorageException : Exception
    {
        public IsolatedStorageException(string message)
            : base(message)
        {
        }
    }
}
