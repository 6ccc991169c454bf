using System.IO;
using System.Runtime.CompilerServices;
using NLog;

namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Writes an info line naming the calling class and member.
    /// </summary>
    public static class LogUtils
    {
        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        public static void LogInfo([CallerFilePath] string callerFile = "", [CallerMemberName] string callerMember = "")
        {
            Logger.Info("{0}.{1}", Path.GetFileNameWithoutExtension(callerFile), callerMember);
        }
    }
}
