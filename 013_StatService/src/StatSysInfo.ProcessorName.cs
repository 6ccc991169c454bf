/*
 * Reads the name of the first processor from WMI through a COM automation object, and returns null
 * if any step fails.
 */
using System.Runtime.InteropServices.Automation;


namespace StatService
{
    static partial class StatSysInfo
    {
        /// <summary>
        /// Get the name of processor
        /// </summary>
        /// <returns></returns>
        public static string GetProcessorName()
        {
            string str = null;
            try
            {
                dynamic objectFactory = AutomationFactory.CreateObject("WbemScripting.SWbemLocator");

                using (((System.IDisposable)(objectFactory)))
                {
                    // The security settings are set on the locator before ConnectServer so that
                    // the connection made from it uses them.
                    objectFactory.Security_.ImpersonationLevel = 3;
                    objectFactory.Security_.AuthenticationLevel = 4;

                    dynamic service = objectFactory.ConnectServer(".", "root\\cimv2");
                    dynamic collection = service.ExecQuery("SELECT Name FROM Win32_Processor");
                    // Only the first processor in the query result is read, so a machine with
                    // several processors reports just one name.
                    dynamic processor = collection.ItemIndex(0);
                    str = processor.Name.ToString();

                }
            }
            catch
            {
            }

            // The catch swallows every exception, so a missing COM object, a denied connection or
            // an empty result all leave str null.
            return str;
        }
    }
}
