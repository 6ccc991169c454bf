// Stand-in for the program's database and file store: what the server holds for its run. Each area adds its own part
// of this class in its file (Accounts.cs: users, logins, subscribers); files go under DataFolder. Whoever reads or
// changes the store locks it.
using System.IO;

namespace Server
{
    public sealed partial class Store
    {
        public Store(string dataFolder)
        {
            DataFolder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(DataFolder);
        }

        /// <summary>The folder the server keeps its files in.</summary>
        public string DataFolder { get; private set; }
    }
}
