/*
 * Reads memory sizes from WMI through a COM automation object and returns them in megabytes as a
 * Memory object. The method connects to the local root\cimv2 namespace and reads the first row of
 * two queries. If any step throws, it returns a newly constructed Memory instead.
 */
using System;
using System.Runtime.InteropServices.Automation;

namespace StatService
{
    internal static partial class StatSysInfo
    {
        public static Memory GetMemoryInfo()
        {
            // These are the numeric WMI scripting values for impersonate-level impersonation and
            // packet-level authentication.
            const int wbemImpersonationLevelImpersonate = 3;
            const int wbemAuthenticationLevelPkt = 4;

            try
            {
                var locator = AutomationFactory.CreateObject("WbemScripting.SWbemLocator");
                // The using block releases the locator when the method leaves, including when it
                // returns from inside the block.
                using (IDisposable manager = locator)
                {
                    dynamic l = locator;
                    // Security is set on the locator before ConnectServer so the connection uses
                    // these levels.
                    l.Security_.ImpersonationLevel = wbemImpersonationLevelImpersonate;
                    l.Security_.AuthenticationLevel = wbemAuthenticationLevelPkt;
                    var service = l.ConnectServer(".", "root\\cimv2");
                    const string wmiSqlLogical = "SELECT * FROM Win32_LogicalMemoryConfiguration";
                    // Only the first instance each query returns is used.
                    var memLog = service.ExecQuery(wmiSqlLogical).ItemIndex(0);
                    const string wmiSqlOs = "SELECT * FROM Win32_OperatingSystem";
                    var memOs = service.ExecQuery(wmiSqlOs).ItemIndex(0);

                    var mem = new Memory();

                    // Dividing by 1024 converts kilobytes to megabytes; 2097152 becomes 2048.
                    mem.PhysicalMb = (uint)(memLog.TotalPhysicalMemory[0] / 1024u);
                    mem.VirtualMb = (uint)(memLog.TotalVirtualMemory[0] / 1024u);
                    mem.TotalPageFileMb = (uint)(memLog.TotalPageFileSpace / 1024u);
                    mem.PageFileMb = (uint)(memOs.FreeSpaceInPagingFiles[0] / 1024u);

                    return mem;
                }
            }
            catch
            {
                // Any failure, from creating the object to reading a property, yields a new Memory
                // with its constructor defaults.
                return new Memory();
            }
        }
    }
}
