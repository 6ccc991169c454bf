/*
 * Loads XAML markup stored as embedded .txt resources in this assembly and parses it into objects.
 * It keeps each resource's text in a static cache keyed by path plus name, so the stream is read
 * only once for each resource that exists.
 */
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Markup;

namespace TeldeRex.Helpers{
    class DevHelper
    {
        private const string ResourcesPath = "TeldeRex.Resources.";
        private static System.Collections.Generic.IDictionary<string, string> _xamlCache;
        public static object LoadXaml(string fileName)
        {
            // A null name yields null without touching the cache.
            return fileName != null ? LoadXaml("TeldeRex.Resources.", fileName) : null;
        }
        public static object LoadXaml(string pathToViews, string fileName)
        {
            string s;
            // Only found resources are cached, so a missing one is looked up again on every call.
            if (!_xamlCache.TryGetValue(pathToViews + fileName, out s))
            {
                Assembly assembly = typeof(DevHelper).Assembly;
                using (System.IO.Stream manifestResourceStream = assembly.GetManifestResourceStream(pathToViews + fileName + ".txt"))
                {
                    if (manifestResourceStream != null)
                    {
                        StringBuilder stringBuilder = new StringBuilder();
                        System.IO.StreamReader reader = new System.IO.StreamReader(manifestResourceStream);
                        // Lines are joined without separators, since ReadLine drops line breaks.
                        while (!reader.EndOfStream)
                            stringBuilder.Append(reader.ReadLine());
                        s = stringBuilder.ToString();
                        _xamlCache.Add(pathToViews + fileName, s);
                    }
                }
            }
            // s stays null when the resource is missing, giving null. Otherwise each call parses a
            // new object tree from the cached text.
            if (s != null)
                return XamlReader.Load(s);
            return null;
        }
        static DevHelper()
        {
            _xamlCache = new System.Collections.Generic.Dictionary<string, string>();
        }
    }
}
