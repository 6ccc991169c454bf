/*
 * Reads the current clock speed of the first processor in MHz through WMI, which it reaches as a
 * COM automation object, and returns 0 if any step fails.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Runtime.InteropServices.Automation;

namespace StatService
{
    static partial class StatSysInfo
    {
        public static int GetProcessorMHz()
        {
            int _mhz = 0;
            try {
                dynamic wmi = AutomationFactory.CreateObject("WbemScripting.SWbemLocator");

                using (wmi) {
                    // In the WMI scripting constants, 3 is impersonate and 4 is packet-level
                    // authentication.
                    wmi.Security_.ImpersonationLevel = 3;
                    wmi.Security_.AuthenticationLevel = 4;

                    var service = wmi.ConnectServer(".", "root\\cimv2");
                    var objs = service.ExecQuery("SELECT CurrentClockSpeed FROM Win32_Processor");
                    // Only the first processor is read, so a machine with several reports that
                    // one's speed.
                    var obj = objs.ItemIndex(0);
                    _mhz = Convert.ToInt32(obj.CurrentClockSpeed.ToString());
                }
            } catch {
                // Missing COM support, a failed query or an empty result all end here.
                _mhz = 0;
            }
            return _mhz;
        }
    }
}
