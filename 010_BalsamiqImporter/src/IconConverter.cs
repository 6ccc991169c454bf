/*
 * Provides a lazily created singleton that maps icon names to other icon names using an embedded
 * text resource. The mapping is read once, on first access to Instance, from lines of the form
 * key:value. After that, lookups are dictionary reads that fall back to "None".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Balsamiq.Importer
{
    /// <summary>
    /// Represents a converter for different icon names.
    /// </summary>
    public class IconConverter
    {
        /// <summary>
        /// Lazy defers loading the resource until the first Instance access. In its default
        /// thread-safety mode, it runs the constructor only once even under concurrent access.
        /// </summary>
        private static readonly Lazy<IconConverter> instance = new Lazy<IconConverter>(() => { return new IconConverter(); });

        /// <summary>
        /// Holds a dictionary with mappings between icon names.
        /// </summary>
        private Dictionary<string, string> iconNames = new Dictionary<string, string>();

        /// <summary>
        /// Prevents a default instance of the <see cref="IconConverter"/> class from being created.
        /// </summary>
        private IconConverter()
        {
            this.Init();
        }

        /// <summary>
        /// Gets the singleton instance of this class.
        /// </summary>
        public static IconConverter Instance
        {
            get
            {
                return instance.Value;
            }
        }

        #region Methods

        /// <summary>
        /// Initializes all default icons and their icon names. The file is loaded from a file and not filled 
        /// statically.
        /// </summary>
        private void Init()
        {
            // Clearing keeps Init correct even if it were run on an already filled dictionary.
            this.iconNames.Clear();
            // The resource name must match the embedded file exactly. If GetManifestResourceStream
            // finds nothing, the StreamReader constructor throws and Instance fails.
            using (StreamReader reader = new StreamReader(this.GetType().Assembly.GetManifestResourceStream("Balsamiq.Importer.Files.IconsMaping.txt")))
            {
                string iconNamesString = reader.ReadToEnd();

                string[] iconNamesParts = iconNamesString.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string iconName in iconNamesParts)
                {
                    // Only lines that split into exactly two non-empty parts are kept: "a:b" maps
                    // a to b, while "a:b:c" and "a:" are dropped. The first mapping seen for a key
                    // wins.
                    string[] keyValue = iconName.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    if (keyValue.Length == 2 && this.iconNames.ContainsKey(keyValue[0]) == false)
                    {
                        this.iconNames.Add(keyValue[0], keyValue[1]);
                    }
                }
            }
        }

        /// <summary>
        /// Get an icon by its name. If the name is not found, "None" is returned.
        /// </summary>
        /// <param name="name">Icon name to search for.</param>
        /// <returns>Found icon or "None".</returns>
        public string GetIcon(string name)
        {
            // Unknown names return "None"; a null name makes TryGetValue throw.
            string value = null;
            if (this.iconNames.TryGetValue(name, out value))
            {
                return value;
            }

            return "None";
        }

        #endregion Methods
    }
}
