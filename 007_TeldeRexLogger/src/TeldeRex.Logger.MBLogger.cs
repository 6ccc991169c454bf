/*
 * Wraps an NLog logger that writes Info messages to an IsolatedStorageTarget set up in the
 * constructor.
 */
using TeldeRex.Logger.Target;
using NLog;
using NLog.Config;
using NLog.Targets;
namespace TeldeRex.Logger
{
    public class MBLogger
    {
        public NLog.Logger LogInstance;
        public MBLogger()
        {
            // Resets NLog's global configuration, so each new instance reconfigures logging
            // process-wide.
            SimpleConfigurator.ConfigureForTargetLogging(new IsolatedStorageTarget(), LogLevel.Trace);
            LogInstance = LogManager.GetCurrentClassLogger();
        }
        public void SendLog(string message)  {
            LogInstance.Info(message);
        }
    }
}
