// Stand-in for Silverlight's MessageBox: records the text and answers with PluginHostSettings.MessageBoxResult.
namespace System.Windows
{
    public enum MessageBoxButton
    {
        OK = 0,
        OKCancel = 1
    }

    public enum MessageBoxResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Yes = 6,
        No = 7
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, "", MessageBoxButton.OK);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            lock (PluginHostSettings.MessageBoxes) PluginHostSettings.MessageBoxes.Add(string.IsNullOrEmpty(caption) ? messageBoxText : caption + ": " + messageBoxText);
            MessageBoxResult answer = PluginHostSettings.MessageBoxResult;
            if (button == MessageBoxButton.OK) return MessageBoxResult.OK;
            return answer == MessageBoxResult.OK || answer == MessageBoxResult.Yes ? MessageBoxResult.OK : MessageBoxResult.Cancel;
        }
    }

    public static class Clipboard
    {
        /// <summary>
        /// These methods make no access check, where Silverlight throws SecurityException when
        /// clipboard access is refused; here they only read and write
        /// PluginHostSettings.ClipboardText.
        /// </summary>
        public static bool ContainsText()
        {
            return !string.IsNullOrEmpty(PluginHostSettings.ClipboardText);
        }

        public static string GetText()
        {
            return PluginHostSettings.ClipboardText ?? "";
        }

        public static void SetText(string text)
        {
            if (text == null) throw new ArgumentNullException("text");
            PluginHostSettings.ClipboardText = text;
        }
    }
}
