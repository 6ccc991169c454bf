/*
 * Sets up NLog with the isolated-storage target at trace level, writes one trace line and reads
 * the target's default file back to find it. The GUID makes the message unique, so the check still
 * works if the file holds lines from earlier runs.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using NLog;
using NLog.Config;
using TeldeRex.Logger.Target;
using Xunit;

namespace Common.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void LogEventConfiguredAsAppDoesIsWrittenAsLineToIsolatedStorage()
        {
            // The configuration App.ApplySettingsForLoggins makes.
            SimpleConfigurator.ConfigureForTargetLogging(new IsolatedStorageTarget(), LogLevel.Trace);
            string message = "test line " + Guid.NewGuid();

            LogManager.GetLogger("LoggerTests").Trace(message);

            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var reader = new StreamReader(store.OpenFile(IsolatedStorageTarget.DefaultFileName, FileMode.Open, FileAccess.Read)))
            {
                // Splitting on '\n' and trimming '\r' accepts either line ending. EndsWith allows
                // any layout text the target writes before the message.
                string[] lines = reader.ReadToEnd().Split('\n');
                Assert.Contains(lines, l => l.TrimEnd('\r').EndsWith(message));
            }
        }
    }
}
