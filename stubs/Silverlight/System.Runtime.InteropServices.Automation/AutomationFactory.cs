// Stand-in for Silverlight's COM automation: there is no COM here, so it is never available.
namespace System.Runtime.InteropServices.Automation
{
    public static class AutomationFactory
    {
        public static bool IsAvailable
        {
            get { return false; }
        }

        public static dynamic CreateObject(string progID)
        {
            throw new NotSupportedException("COM automation is not available: " + progID);
        }
    }
}
