/*
 * A child window that shows the application's isolated-storage files as a two-level tree, with
 * directories at the top and the files found under each directory below them. The user checks
 * files, OK copies their paths into listBox1, and button1 deletes every path listed there.
 * GetFiles must be called before the tree shows anything, because the constructor leaves treeview2
 * unbound, and OK must run before button1 for the list to hold anything. State passes between
 * these steps through the static tvColl and the list box items.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TeldeRex.Dialogs
{
    public partial class IsoFileExplorerDialog : ChildWindow
    {
        /// <summary>
        /// One node type serves both levels: a directory node holds its file nodes in ChildNodes, a
        /// file node keeps an empty ChildNodes, and ParentName holds the node's own name at either
        /// level.
        /// </summary>
        public class FileCollection
        {
            private bool _isSelected;

            private string _parentName;

            private ObservableCollection<FileCollection> _childNodes;

            public string ParentName
            {
                get
                {
                    return this._parentName;
                }
                set
                {
                    this._parentName = value;
                }
            }
            public ObservableCollection<FileCollection> ChildNodes
            {
				get
                {
                    return this._childNodes;
                }
				set
                {
                    this._childNodes = value;
                }
            }
            public bool IsSelected
            {
                get
                {
                    return this._isSelected;
                }
                // The setter only stores a changed value; it raises no change notification.
                set
				{
					if (this._isSelected != value)
					{
						this._isSelected = value;
					}
                }
            }
            /// <summary>
            /// Every node starts with an empty ChildNodes; the public constructor chains here.
            /// </summary>
            private FileCollection()
            {
                this.ChildNodes = new ObservableCollection<FileCollection>();
            }
            public FileCollection(string parentName) : this()
            {
                this.ParentName = parentName;
            }
        }
        private const string ImagesDirectoryName = "Images";
        /// <summary>
        /// Static, so every dialog instance shares it; GetFiles clears and refills it.
        /// </summary>
        public static ObservableCollection<FileCollection> tvColl = new ObservableCollection<FileCollection>();
        public IsoFileExplorerDialog()
        {
            this.InitializeComponent();
            this.treeview2.DataContext = null;
        }
        public void GetFiles()
        {
            // Opens the store scoped to the current user and application.
            IsolatedStorageFile useriso = IsolatedStorageFile.GetUserStoreForApplication();
            string[] fileDirs = useriso.GetDirectoryNames();
            // Cleared first so repeated calls do not duplicate entries; since tvColl is static,
            // this also empties the tree of any other dialog bound to it.
            tvColl.Clear();
            foreach (string dir in fileDirs)
            {
                FileCollection fc = new FileCollection(dir);
                // Only top-level directories are scanned, and the file names come back without
                // their directory part, so OK must rebuild the path the same way.
                string[] filenames = useriso.GetFileNames(Path.Combine(dir, TeldeRex.StringProtection.ResourceStringLoader.GetString(54378)));
                foreach (string fileName in filenames)
                {
                    fc.ChildNodes.Add(new FileCollection(fileName));
                }
                tvColl.Add(fc);
            }
            // Bound only after the collection is filled.
            this.treeview2.DataContext = tvColl;
        }
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Rebuilds the pending delete list from checked children only; each entry is the
            // directory name joined to its file subfolder and the file name.
            this.listBox1.Items.Clear();
            foreach (FileCollection current in tvColl)
            {
                foreach (FileCollection child in current.ChildNodes)
                {
                    if (child.IsSelected)
                    {
                        // For directory "A" and checked file "b", the entry is
                        // Path.Combine(Path.Combine("A", S), "b"), where S is the same loaded
                        // string used in GetFiles.
                        this.listBox1.Items.Add(Path.Combine(Path.Combine(current.ParentName, TeldeRex.StringProtection.ResourceStringLoader.GetString(54378)), child.ParentName));
                    }
                }
            }
        }
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a ChildWindow closes it.
            base.DialogResult = new bool?(false);
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            IsolatedStorageFile useriso = IsolatedStorageFile.GetUserStoreForApplication();
            // Deletes exactly the paths gathered by the last OK click; the list is not cleared
            // afterward, so a second click tries the same paths again, and if one delete throws,
            // the later entries are not attempted.
            foreach (string fileName in this.listBox1.Items)
            {
                useriso.DeleteFile(fileName);
            }
        }
	}
}
