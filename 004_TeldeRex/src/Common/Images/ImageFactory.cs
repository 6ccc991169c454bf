/*
 * Caches images by key and builds a missing one on first request. For a private project, or for
 * keys under the controls path, the image comes from a URI: private-project keys outside the
 * assets path map to a URL for the current project, and others are used as relative URIs.
 * Otherwise the file is read from the image directory in isolated storage, bitmap files being
 * converted to PNG first. A missing or empty file gives null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Media.Imaging;
using Common.Assets.Resources;
using Common.StaticInformation;
using ImageTools.IO.Bmp;
using ImageTools.IO.Png;
using Microsoft.Practices.ServiceLocation;
using Common.IServices;
using System.Linq;
using TeldeRex.ObjectModel.ProjectModels;
using TeldeRex.ViewModel.EditorViewModel;
using System.Windows.Controls;
using System.Windows;
using ImageTools;
using Common;
using Common.Helpers;

namespace TeldeRex.Common.Images
{
    public static class ImageFactory
    {
        static Dictionary<string, BitmapImage> _imageList = new Dictionary<string, BitmapImage>();

        /// <summary>
        /// Replacing the dictionary swaps the cache for every later GetImage call.
        /// </summary>
        public static Dictionary<string, BitmapImage> ImageList
        {
            get { return _imageList; }
            set { _imageList = value; }
        }

        public static BitmapImage GetImage(string imageKey)
        {
            if (!_imageList.ContainsKey(imageKey))
            {
                // A null result is cached too, so later requests for the same key return null
                // without checking storage again.
                _imageList.Add(imageKey, _Creator(imageKey));
            }

            return _imageList[imageKey];
        }

        /// <summary>
        ///     Load an image from isolatedstorage
        /// </summary>
        /// <param name="value">image key or path</param>
        /// <returns>selected image</returns>
        private static BitmapImage _Creator(string value)
        {

            var service = ServiceLocator.Current.GetInstance<ILoadProjectService>();
            // The private flag takes precedence: in a private project any key outside the assets
            // path becomes a project URL, even one under the controls path.
            if (service.LoadedProjectInformation.IsPrivate || value.StartsWith("/Controls/TeldeRexControls"))
            {      
                if (service.LoadedProjectInformation.IsPrivate && !value.StartsWith("/Images;component/TeldeRex/assets"))
                    return new BitmapImage(new Uri(UrlHelper.GetFileBaseUlrlForCurrentProject(value)));
                else
                    return new BitmapImage(new Uri(value, UriKind.Relative));

            }

            using (IsolatedStorageFile rootDirectory = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (rootDirectory == null)
                    return null;

                string imageDirectoryPath =
                    Path.Combine(ApplicationStringsResources.ChildWindowImageCollectionValueEditorImagesDirectoryPath, value);

                if (!rootDirectory.FileExists(imageDirectoryPath))
                    return null;

                // The stream is opened without a using block and closed by hand on the path that
                // decodes it.
                Stream streamImage = rootDirectory.OpenFile(imageDirectoryPath, FileMode.Open);
                
                if (streamImage.Length > 0)
                {
                    var image = new BitmapImage();
                    // Files that start with "BM" are decoded as bitmaps and turned into an
                    // uncompressed PNG before display. Any other file is read from its start.
                    if (streamImage.ReadByte() == 0x42 && streamImage.ReadByte() == 0x4D)
                    {
                        // Rewound because the header check has consumed the first two bytes.
                        streamImage.Position = 0;
                        var bmp = new ExtendedImage();
                        var decoder = new BmpDecoder();
                        decoder.Decode(bmp, streamImage);
                        streamImage.Close();

                        // The decoded bitmap is written as PNG into memory, replacing the closed
                        // file stream.
                        streamImage = new MemoryStream();
                        var encoder = new PngEncoder { IsWritingUncompressed = true };
                        encoder.Encode(bmp, streamImage);
                    }

                    // Rewinds either the freshly written PNG stream or the bytes the header check
                    // consumed.
                    streamImage.Position = 0;
                    image.SetSource(streamImage);
                    streamImage.Close();
                    return image;
                }
            }
            // Reached when the file exists but is empty.
            return null;
        }
    }
}
