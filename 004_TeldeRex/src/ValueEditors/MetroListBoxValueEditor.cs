/*
 * Button-style value editor that makes sure the isolated-storage image directory exists when it is
 * created and, on click, opens an image collection window built from the cover-flow images of the
 * view model set as its DataContext.
 */
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Common.Assets.Resources;

using TeldeRex.Common.IsolatedStorage;
using TeldeRex.ViewModel.Properties;

namespace TeldeRex.ValueEditors
{
    public class MetroListBoxValueEditor : ButtonValueEditor
    {
        #region Fields

        private readonly string _path;

        #endregion

        #region Ctor

        public MetroListBoxValueEditor(TextBlock label, PropertyItem property, string iconPath, IValueConverter converter, object converterParameter)
            : base(label, property, iconPath, converter, converterParameter)
        {
            _path = ApplicationStringsResources.ChildWindowImageCollectionValueEditorImagesDirectoryPath;
            IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();

            // Creating the directory up front lets later file operations under this path rely on
            // it being there.
            if (!iso.DirectoryExists(_path))
            {
                iso.CreateDirectory(_path);
            }
        }

        #endregion

        #region Override

        protected override void ButtonClick(object sender, RoutedEventArgs e)
        {  
            // The cast requires the DataContext to be a MetroListBoxViewModel; a new window is
            // created and shown on every click.
            var viewModel = (MetroListBoxViewModel)DataContext;
            var MetroListView = new MetroListBoxImageCollection(viewModel.coverFlowImages);
            MetroListView.Show();
        }

        #endregion
    }
}
