/*
 * Loads icon controls from XAML files embedded as manifest resources in this assembly. The text of
 * each resource is read once and kept in a static dictionary keyed by the full resource name.
 * Every call then parses that text again with XamlReader.Load, so callers get a new object each
 * time rather than a shared one.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Markup;
using System.Text;
using System.IO;

namespace TeldeRex.Common
{
    public class SharedResources
    {
        private const string _Prefix = "TeldeRex.Resources.Icons.";
        private const string _Extension = ".xaml";

        /// <summary>
        /// Holds only resources that were found; a missing name is looked up in the assembly again
        /// on every call.
        /// </summary>
        private static IDictionary<string, string> _IconCache = new Dictionary<string, string>();
        
        public static object GetIcon(string name)
        {
            if (name != null)
                return CreateControl(_Prefix, name);
            return null;
        }

        public static object CreateControl(string prefix, string name)
        {
            // For example, "Save" is looked up as "TeldeRex.Resources.Icons.Save.xaml".
            name = name + _Extension;
            string icon;
            if (!_IconCache.TryGetValue(prefix + name, out icon))
            {
                Assembly assembly = typeof(SharedResources).Assembly;

                using (Stream test = assembly.GetManifestResourceStream(prefix + name))
                {
                    if (test != null)
                    {
                        StringBuilder builder = new StringBuilder();
                        StreamReader reader = new StreamReader(test);

                        // ReadLine drops line breaks, so the lines are joined directly with no
                        // separator between them.
                        while (!reader.EndOfStream)
                        {
                            builder.Append(reader.ReadLine());
                        }

                        icon = builder.ToString();
                        _IconCache.Add(prefix + name, icon);
                    }
                }
            }

            // Returns null when the resource does not exist, so callers must handle a null icon.
            return icon == null ? null : XamlReader.Load(icon);
        }
    }
}
