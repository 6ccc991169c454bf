using System;
using System.IO;
using System.IO.IsolatedStorage;
using NLog;
using NLog.Targets;
namespace TeldeRex.Logger.Target
{
    /// <summary>
    /// NLog target that writes each log event as one line to a log file in the
    /// application's isolated storage.
    /// </summary>
    [Target("IsolatedStorage")]
    public class IsolatedStorageTarget : TargetWithLayout
    {
        public const string DefaultFileName = "TeldeRex.log";

        public IsolatedStorageTarget()
        {
            FileName = DefaultFileName;
        }

        public string FileName { get; set; }

        protected override void Write(LogEventInfo logEvent)
        {
            string line = Layout.Render(logEvent);
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = store.OpenFile(FileName, FileMode.Append, FileAccess.Write))
            using (var writer = new StreamWriter(stream))
            {
                writer.WriteLine(line);
            }
        }
    }
}
