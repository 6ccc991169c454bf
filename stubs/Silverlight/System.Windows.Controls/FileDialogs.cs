// Stand-in for Silverlight's file dialogs: the "user's" choice is the file set in PluginHostSettings (SaveFileName, OpenFileNames);
// none set means the user cancelled. The filter gives a saved name its extension and limits the files that can be opened.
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
            if (chosen == null) return false;
            // As the plug-in's dialog: a name with no extension, or with one that no filter lists, takes the
            // selected filter's extension; where that filter names none (*.*) or there is no filter, a name
            // typed without an extension takes DefaultExt.
            string typed = Path.GetExtension(chosen), selected = FileDialogFilter.Extensions(Filter, FilterIndex).FirstOrDefault(e => e != ".*");
            List<string> listed = FileDialogFilter.Extensions(Filter, 0);
            if (selected != null && (typed.Length == 0 || !listed.Contains(".*") && !listed.Contains(typed, StringComparer.OrdinalIgnoreCase))) chosen += selected;
            else if (selected == null && typed.Length == 0 && !string.IsNullOrEmpty(DefaultExt)) chosen += (DefaultExt.StartsWith(".") ? "" : ".") + DefaultExt;
            return true;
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
            // Only files that one of the filter's entries shows can be picked (the user may switch entries).
            List<string> offered = FileDialogFilter.Extensions(Filter, 0);
            IEnumerable<string> names = (PluginHostSettings.OpenFileNames ?? new List<string>())
                .Where(n => offered.Count == 0 || offered.Contains(".*") || offered.Contains(Path.GetExtension(n), StringComparer.OrdinalIgnoreCase));
            files = names.Take(Multiselect ? int.MaxValue : 1).Select(n => new FileInfo(n)).ToList();
            return files.Count > 0;
        }
    }

    internal static class FileDialogFilter
    {
        /// <summary>The extensions (".mbx", ".*") of a filter's patterns ("Projects (*.mbx)|*.mbx|All|*.*"): of the pattern at the 1-based index, or of all with 0.</summary>
        public static List<string> Extensions(string filter, int index)
        {
            string[] parts = (filter ?? "").Split('|');
            var extensions = new List<string>();
            for (int i = 1; i < parts.Length; i += 2)
                if (index == 0 || (i + 1) / 2 == index)
                    extensions.AddRange(parts[i].Split(';').Where(p => p.Trim().Length > 0).Select(p => Path.GetExtension(p.Trim())));
            return extensions;
        }
    }
}
