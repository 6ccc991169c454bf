/*
 * Backs an image chooser: it gathers image entries into an observable list, shows a view bound to
 * this object, and lets the user upload, remove or pick an image for an Image object model. When a
 * project is loaded, entries come from the shared image factory and from the user's private files
 * on the server, and uploads and deletions go to the server. Otherwise entries come from, and
 * changes go to, an isolated-storage directory. Picking an image writes its name to the Image and
 * closes the view, which is created at most once per instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Common;
using Common.Assets.Resources;
using Common.Helpers;
using Common.IServices;

using CommonWebService;

using Microsoft.Practices.ServiceLocation;

using TeldeRex.Common.IsolatedStorage;
using TeldeRex.FileUploader.Helpers;
using TeldeRex.ObjectModel;
using TeldeRex.ValueEditorView;

using NLog;

namespace TeldeRex.ValueEditors
{
    public class SelectorChildWindow : ValueEditorBase
    {
        #region Fields

        private const long MaxIncreaseQuota = 26214400L; // 25MB
        /// <summary>
        /// UploadImage accepts a file only when its length is strictly below this.
        /// </summary>
        private const int MaxUploadSize = 3000000; // 3MB

        private readonly string _path;
        private ILoadersService _loader;
        /// <summary>
        /// Image being edited; it receives the chosen image name and the StorageSizeChanged flag.
        /// </summary>
        private readonly TeldeRex.ObjectModel.Image _dataContext;

        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set after the hosting view is first shown, so repeated TryCreateView calls, including
        /// the one from the server callback, do not open a second window.
        /// </summary>
        private bool _isViewLoaded;
        private ObservableCollection<ImageItem> _imageList;
        private ImageValueEditorView _hostingView;

        public ObservableCollection<ImageItem> ImageList
        {
            get
            {
                return _imageList;
            }
            set
            {
                // Raises ImageList only when a different collection is assigned, so the bound view
                // rebinds to the new list.
                if (_imageList != value)
                {
                    _imageList = value;
                    OnPropertyChanged("ImageList");
                }
            }
        }

        #endregion

        #region Constructors

        public SelectorChildWindow(TeldeRex.ObjectModel.Image dataContext)
        {
            _path = ApplicationStringsResources.ChildWindowImageCollectionValueEditorImagesDirectoryPath;
            _imageList = new ObservableCollection<ImageItem>();

            _dataContext = dataContext;
        }
        #endregion

        public void Show()
        {
            if (ProjectInfo.IsLoaded)
            {
                _loader = ServiceLocator.Current.GetInstance<ILoadersService>();

                // Each Show starts from a new collection, so entries from an earlier call are not
                // duplicated.
                ImageList = new ObservableCollection<ImageItem>();

                // Only built-in factory images whose key starts with the fixed prefix are offered.
                var factoryImages = TeldeRex.Common.Images.ImageFactory.ImageList.Where(
                    im => im.Key.StartsWith("Balsamiq Mockup Elements"));
                
                if (factoryImages.Any())
                {
                    foreach (var image in factoryImages)
                    {
                        ImageList.Add(new ImageItem { Name = image.Key });
                    }

                    GetPrivateImages();

                    OnPropertyChanged("ImageList");
                }
                else
                {
                    GetPrivateImages();
                }

                // The view may appear before the server list arrives; later additions still show
                // because the collection is observable.
                TryCreateView();
            }
            else
            {
                LoadImagesFromIsoStorage();
                TryCreateView();
            }
        }

        private void TryCreateView()
        {
            if (!_isViewLoaded)
            {
                _hostingView = new ImageValueEditorView(this);
                _hostingView.Show();
                _isViewLoaded = true;
            }
        }

        public void GetPrivateImages()
        {
            ServiceFactory.AuthenticationHelperServiceFactory.GetPrivateImageFileNames(
                    UrlHelper.GetImagePathForUploadForCurrentuser(), this,
                    result =>
                        {
                            // A null result adds nothing and leaves view creation to the call in
                            // Show.
                            if (result.Result != null)
                            {
                                foreach (string image in result.Result)
                                {
                                    var url = UrlHelper.GetFileBaseUlrlForCurrentProject(image);
                                    Logger.Info(url);

                                    // Skips URLs already present as factory keys.
                                    if (!TeldeRex.Common.Images.ImageFactory.ImageList.ContainsKey(url))
                                    {
                                        var imageItem = new ImageItem { Name = url };
                                        ImageList.Add(imageItem);
                                    }

                                    OnPropertyChanged("ImageList");
                                }

                                TryCreateView();
                            }
                        });
        }

        public void LoadImagesFromIsoStorage()
        {
            IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();
            ImageList = new ObservableCollection<ImageItem>();

            if (iso.DirectoryExists(_path))
            {
                // Only file names are returned, so entries hold bare names that RemoveImage later
                // combines with the directory path.
                foreach (string file in iso.GetFileNames(Path.Combine(_path, "*")))
                {
                    ImageList.Add(new ImageItem { Name = file });
                }

                OnPropertyChanged("ImageList");
            }
        }

        public void IncreaseQuota(object sender, RoutedEventArgs e)
        {
            var iso = IsolatedStorageFile.GetUserStoreForApplication();

            // IncreaseQuotaTo returns whether the larger quota was granted, for example 100MB
            // becoming 125MB, and that result is stored on the Image.
            if (iso.Quota < Int64.MaxValue)
            {
                _dataContext.StorageSizeChanged = iso.IncreaseQuotaTo(iso.Quota + MaxIncreaseQuota);
            }
        }

        public void UploadImage(object sender, RoutedEventArgs e)
        {
            var openFileDialog = new OpenFileDialog { Filter = "All files(*.*)|*.*" };

            // Proceeds only if the dialog was confirmed and no listed entry has the same name; in
            // every other case the information notice is shown.
            if (openFileDialog.ShowDialog().Value &&
                ImageList.All(im => im.Name != openFileDialog.File.Name))
            {
                string filePath = Path.Combine(_path, openFileDialog.File.Name);
                _dataContext.StorageSizeChanged = true;

                // For example, a 2,999,999-byte file passes and a 3,000,000-byte file is rejected
                // with a warning.
                if (openFileDialog.File.Length < MaxUploadSize)
                {
                    Stream readFile = openFileDialog.File.OpenRead();
                    string fileName = openFileDialog.File.Name;

                    // Without a loaded project the file goes to isolated storage and is listed at
                    // once; otherwise it is uploaded and listed when the upload completes.
                    if (!ProjectInfo.IsLoaded)
                    {
                        SaveCallback(readFile, fileName, filePath);
                    }
                    else
                    {
                        SaveFileToServer(readFile, fileName);
                    }

                    _dataContext.StorageSizeChanged = true;
                }
                else
                {
                    var popupService = ServiceLocator.Current.GetInstance<IPopupService>();
                    popupService.ShowNotificationWindow("File size too large!" + " " + "Max size is " + MaxUploadSize + " bytes.",
                        "Warning");
                }
            }
            else
            {
                var popupService = ServiceLocator.Current.GetInstance<IPopupService>();
                popupService.ShowNotificationWindow("No File Selected.",
                    "Information");
            }
        }

        private void SaveCallback(Stream readFile, string fileName, string filePath)
        {
            // The using block disposes the opened file stream once the local save is done.
            using (readFile)
            {
                if (TeldeRex.Common.IsolatedStorage.Storage.UploadImage(readFile, fileName))
                {
                    // The entry is added only after a successful save and only if the name is not
                    // already listed.
                    if (ImageList.Count(i => i.Name == Path.GetFileName(filePath)) == 0)
                    {
                        ImageList.Add(new ImageItem { Name = fileName });
                    }
                }
            }
        }

        public void RemoveImage(object sender, MouseButtonEventArgs e)
        {
            ImageItem item = (ImageItem)((Canvas)sender).DataContext;
            // The item comes from the clicked canvas's data context and is removed from the list
            // by name.
            if(ImageList.Count(i => i.Name == item.Name) > 0)
            {
                ImageItem itemToDelete = ImageList.First(im => im.Name == item.Name);
                if (itemToDelete != null)
                {
                    ImageList.Remove(itemToDelete);    
                }
            }

            if(ProjectInfo.IsLoaded)
            {
                TeldeRex.Common.Images.ImageFactory.ImageList.Remove(item.Name);
                // Server entries are URLs, so only the last path segment is sent as the file name;
                // the completion callback ignores the result.
                ServiceFactory.AuthenticationHelperServiceFactory.DeletePrivateFile(
                    UrlHelper.GetImagePathForUploadForCurrentuser(), item.Name.Split('/').Last(), this, a => { });
            }
            else
            {
                IsolatedStorageFile file = IsolatedStorageFile.GetUserStoreForApplication();
                // Local entries are bare file names, combined with the storage directory to locate
                // the file.
                var itemPath = Path.Combine(_path, item.Name);

                if (file.FileExists(itemPath))
                {
                    file.DeleteFile(itemPath);
                }
            }
        }

        public void SelectImage(object sender, MouseButtonEventArgs e)
        {
            // The clicked image's data context is the ImageItem; its name is written to the Image
            // before the view closes.
            ImageItem item = (ImageItem)((System.Windows.Controls.Image)sender).DataContext;
            _dataContext.Images = item.Name;
            _hostingView.Close();
        }

        private void SaveFileToServer(Stream source, string fileName)
        {
            ServiceFactory.FileUploadServiceFactory.UploadFile(new CommonWebService.Models.UploadFile.UploadFileModel(fileName, source, UrlHelper.GetImagePathForUploadForCurrentuser()), 
                this, UploadFileCompleted);
        }

        private void UploadFileCompleted(UploadCompleteEventArgs args)
        {
            // Builds the same kind of project URL as GetPrivateImages from the returned record id,
            // so uploaded files match server-listed ones.
            var url = UrlHelper.GetFileBaseUlrlForCurrentProject(args.RecordId);
            Logger.Info(url);

            ImageList.Add(new ImageItem { Name = url });
        }
    }
}
