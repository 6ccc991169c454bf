/*
 * Opens an image collection chooser from a button instead of toggling a boolean. The constructor
 * makes sure the image directory exists in the application's per-user isolated storage. A click
 * passes the cover flow view model's image list to a SelectorChildWindowImageCollection and shows
 * it.
 */
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using TeldeRex.ViewModel.Properties;
using Common.Assets.Resources;

namespace TeldeRex.ValueEditors
{
    public class ChildWindowImageCollectionValueEditor : ButtonValueEditor
    {
        private readonly string imageDirectory;

        public ChildWindowImageCollectionValueEditor(TextBlock label, PropertyItem property, string iconPath, System.Windows.Data.IValueConverter converter, object converterParameter)
            : base(label, property, iconPath, converter, converterParameter)
        {
            imageDirectory = ApplicationStringsResources.ChildWindowImageCollectionValueEditorImagesDirectoryPath;

            IsolatedStorageFile isolatedStorageFile = IsolatedStorageFile.GetUserStoreForApplication();

            // The directory is created only when it is missing, so later editors find it and skip
            // creation.
            if (isolatedStorageFile.DirectoryExists(imageDirectory) == false)
            {
                isolatedStorageFile.CreateDirectory(imageDirectory);
            }
        }

        protected override void ButtonClick(object sender, RoutedEventArgs e)
        {
            // DataContext must be a CoverFlowViewModel, since any other non-null type throws
            // InvalidCastException; the base toggle is not called.
            SelectorChildWindowImageCollection selectorChildWindowImageCollection = new SelectorChildWindowImageCollection(((CoverFlowViewModel)DataContext).coverFlowImages);
            selectorChildWindowImageCollection.Show();
        }
    }
}
