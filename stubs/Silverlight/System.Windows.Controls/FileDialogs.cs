// Stand-in for Silverlight's file dialogs: the "user's" choice is the file set in PluginHostSettings (SaveFileName, OpenFileNames);
// none set means the user cancelled.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace System.Windows.Controls
{
    public sealed class SaveFileDialog
    {
        private string chosen;

        public SaveFileDialog()
        {
            FilterIndex = 1;
        }

        public string Filter { get; set; }

        public int FilterIndex { get; set; }

        public string DefaultExt { get; set; }

        public string DefaultFileName { get; set; }

        /// <summary>The chosen file's name without its folder.</summary>
        public string SafeFileName { get { return chosen == null ? "" : Path.GetFileName(chosen); } }

        public bool? ShowDialog()
        {
            chosen = PluginHostSettings.SaveFileName;
            if (chosen != null && DefaultExt != null && Path.GetExtension(chosen).Length == 0 && DefaultExt.StartsWith(".")) chosen += DefaultExt;
            return chosen != null;
        }

        /// <summary>Creates (or truncates) the chosen file for writing.</summary>
        public Stream OpenFile()
        {
            if (chosen == null) throw new InvalidOperationException("No file was selected.");
            return new FileStream(chosen, FileMode.Create, FileAccess.ReadWrite);
        }
    }

    public sealed class OpenFileDialog
    {
        private List<FileInfo> files = new List<FileInfo>();

        public OpenFileDialog()
        {
            FilterIndex = 1;
        }

        public string Filter { get; set; }

        public int FilterIndex { get; set; }

        public bool Multiselect { get; set; }

        public string InitialDirectory { get; set; }

        public FileInfo File { get { return files.FirstOrDefault(); } }

        public IEnumerable<FileInfo> Files { get { return files; } }

        public bool? ShowDialog()
        {
            IEnumerable<string> names = PluginHostSettings.OpenFileNames ?? new List<string>();
            files = names.Take(Multiselect ? int.MaxValue : 1).Select(n => new FileInfo(n)).ToList();
            return files.Count > 0;
        }
    }
}
