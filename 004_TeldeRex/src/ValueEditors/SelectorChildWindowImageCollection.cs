/*
 * Backs an image picker for a CoverFlow: it keeps a library of available images (ImageList) and
 * the chosen, ordered subset (SelectedImageList), which starts from the CoverFlow's current
 * images. When a project is loaded, Show fills the library from ImageFactory entries that carry
 * the placeholder prefix, plus private images fetched asynchronously from the web service.
 * Otherwise it reads .png files from isolated storage, and in both cases it then opens the view.
 * Public event-handler methods upload, delete, select and deselect images, and uploads and
 * deletions go to the web service or to isolated storage depending on ProjectInfo.IsLoaded.
 * Closing the view writes a copy of the selection back to CoverFlowImg.
 */
namespace TeldeRex.ValueEditors
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using global::Common;
    using global::Common.Assets.Resources;
    using global::Common.Helpers;
    using global::Common.IServices;
    using CommonWebService;
    using CommonWebService.AuthenticationHelperServiceReference;
    using CommonWebService.Factories;
    using CommonWebService.Models.UploadFile;
    using FileUploader.Helpers;
    using Helpers;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.ServiceLocation;
    using TeldeRex.Common.IsolatedStorage;
    using ObjectModel;
    using ValueEditorView;

    #endregion

    public class SelectorChildWindowImageCollection : ValueEditorBase
    {
        /// <summary>
        /// Amount added to the isolated-storage quota on each request: 25600 * 1024 = 26,214,400
        /// bytes.
        /// </summary>
        private const long QuotaFreeSpace = 25600 * 1024; //25 mb
        /// <summary>
        /// Upload limit checked with a strict less-than: 30000 * 100 = 3,000,000 bytes, so a
        /// 2,999,999-byte file passes and a 3,000,000-byte file is rejected.
        /// </summary>
        private const int MaxImageSize = 30000 * 100; // 3 mb
        /// <summary>
        /// Set once the view has been opened, so that Show_Click opens no second view; Show calls
        /// it directly and TaskCompleted calls it again when the async result arrives.
        /// </summary>
        private bool _isViewVisible;
        private readonly CoverFlow _dataContext;
        private ObservableCollection<string> _imageList;
        private ObservableCollection<string> _selectedImageList;

        private readonly string _imagesDirectoryPath =
            ApplicationStringsResources.ChildWindowImageCollectionValueEditorImagesDirectoryPath;

        private ILoadersService _loader;
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger(); 

        /// <summary>
        /// Makes sure CoverFlowImg is non-null so OnClosing can clear it, and seeds
        /// SelectedImageList with its current entries so the view opens showing the existing
        /// selection.
        /// </summary>
        public SelectorChildWindowImageCollection(CoverFlow dataContext)
        {
            
            _imageList = new ObservableCollection<string>();
            _selectedImageList = new ObservableCollection<string>();
            _dataContext = dataContext;
            if (dataContext.CoverFlowImg == null)
            {
                dataContext.CoverFlowImg = new ObservableCollection<string>();
            }

            if (_dataContext.CoverFlowImg.Count > 0)
            {
                CopyCoverFlowItemSource();
            }
        }

        public ObservableCollection<string> SelectedImageList
        {
            get { return _selectedImageList; }
            set
            {
                if (_selectedImageList != value)
                {
                    _selectedImageList = value;
                    OnPropertyChanged("SelectedImageList");
                }
            }
        }

        public ObservableCollection<string> ImageList
        {
            get { return _imageList; }
            set
            {
                if (_imageList != value)
                {
                    _imageList = value;
                    OnPropertyChanged("ImageList");
                }
            }
        }

     
        /// <summary>
        /// For a loaded project, ImageList is rebuilt from ImageFactory keys that start with the
        /// placeholder prefix, and GetPrivateImages starts an async fetch whose results
        /// TaskCompleted appends later; otherwise the png names come from isolated storage. In both
        /// cases the view opens at once, before any remote images arrive.
        /// </summary>
        public void Show()
        {
            if (ProjectInfo.IsLoaded)
            {
                _loader = ServiceLocator.Current.GetInstance<ILoadersService>();
                ImageList = new ObservableCollection<string>();
                var images =
                    TeldeRex.Common.Images.ImageFactory.ImageList.
                        Where(im => im.Key.StartsWith(Constants.ImagesPlaceSolder));
                if (images.Any())
                {
                    foreach (var image in images)
                    {
                        ImageList.Add(image.Key);
                    }
                    GetPrivateImages();
                    OnPropertyChanged("ImageList");
                }
                else
                {
                    GetPrivateImages();
                   
                }
                Show_Click();
            }
            else
            {
                LoadImagesFromIsoStorage();
                Show_Click();
            }
        }

        /// <summary>
        /// Opens the view at most once per instance and subscribes OnClosing, so the selection is
        /// written back when the view closes.
        /// </summary>
        private void Show_Click()
        {
            if (!_isViewVisible)
            {
                var view = new ImageCollectionValueEditorView(this);
                view.Closing += OnClosing;
                view.Show();
                _isViewVisible = true;
            }
        }

        /// <summary>
        /// The call returns before the names arrive; TaskCompleted handles them.
        /// </summary>
        public void GetPrivateImages()
        {
            // load image file names from DB for current user and create public URL  for images
            ServiceFactory.AuthenticationHelperServiceFactory.GetPrivateImageFileNames(UrlHelper.GetImagePathForUploadForCurrentuser(),
                                                                        this,
                                                                        TaskCompleted);
        }

        /// <summary>
        /// Copies the selection into a new collection instead of assigning SelectedImageList, so
        /// later edits in this editor don't change the CoverFlow's list; the old CoverFlowImg
        /// collection is emptied first.
        /// </summary>
        void OnClosing(object sender, bool args)
        {
            _dataContext.CoverFlowImg.Clear();
            var coverFlowItemSource = new ObservableCollection<string>();
            foreach (var item in SelectedImageList)
            {
                coverFlowItemSource.Add(item);
            }

            _dataContext.CoverFlowImg = coverFlowItemSource;
        }

        private void CopyCoverFlowItemSource()
        {
            foreach (var im in _dataContext.CoverFlowImg)
            {
                SelectedImageList.Add(im);
            }
            OnPropertyChanged("SelectedImageList");
        }

        /// <summary>
        /// Lists only *.png files in the images directory, by bare file name; a missing directory
        /// leaves ImageList empty.
        /// </summary>
        public void LoadImagesFromIsoStorage()
        {
            IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();
            ImageList = new ObservableCollection<string>();
            if (iso.DirectoryExists(_imagesDirectoryPath))
            {
                foreach (string im in iso.GetFileNames(Path.Combine(_imagesDirectoryPath, "*.png")))
                {
                    Path.Combine(_imagesDirectoryPath, im);
                    ImageList.Add(im);
                }
                OnPropertyChanged("ImageList");
            }
        }

        /// <summary>
        /// Asks for the current quota plus 26,214,400 bytes and stores the boolean result of
        /// IncreaseQuotaTo in StorageSizeChanged.
        /// </summary>
        public void IncreaseQuota(object sender, RoutedEventArgs e)
        {
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
            if (store.Quota < Int64.MaxValue)
            {
                _dataContext.StorageSizeChanged = store.IncreaseQuotaTo(store.Quota + QuotaFreeSpace);
            }
        }

        /// <summary>
        /// A name already in ImageList is rejected with a notification, and so is a file of
        /// MaxImageSize bytes or more. Otherwise the opened stream goes to isolated storage or to
        /// the upload service, depending on ProjectInfo.IsLoaded.
        /// </summary>
        public void UploadImage(object sender, RoutedEventArgs e)
        {
            var openFileDialog = new OpenFileDialog
                                     {
                                         Filter =
                                             "All image formats|*.bmp;*.png;*.jpg"
                                     };

            // ShowDialog returns a nullable bool, so both false and null count as a cancel.
            if (openFileDialog.ShowDialog() != true)
            {
                return;
            }

            if (ImageList.All(im => im != openFileDialog.File.Name))
            {
                string filePath = Path.Combine(_imagesDirectoryPath, openFileDialog.File.Name);
                _dataContext.StorageSizeChanged = true;
                if (openFileDialog.File.Length < MaxImageSize)
                {
                    Stream stream = openFileDialog.File.OpenRead();
                    string fileName = openFileDialog.File.Name;

                    if (!ProjectInfo.IsLoaded)
                    {
                        UploadImageToIsolatedStorage(stream, fileName, filePath);
                    }
                    else
                    {
                        UploadImageToAzureStorage(stream, fileName);
                    }
                    _dataContext.StorageSizeChanged = true;
                }
                else
                {
                    ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow("Image is too big. The size must no exceed " + MaxImageSize + " bytes", "Image collection");
                }
            }
            else
            {
                ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow("Image with this name already uploaded.", "Image collection");
            }
        }

        /// <summary>
        /// The stream is disposed here after Storage.UploadImage. On a false result nothing is
        /// added, and a name already in ImageList is not added twice.
        /// </summary>
        private void UploadImageToIsolatedStorage(Stream stream, string fileName, string filePath)
        {
          
                using (stream)
                {
                    if (!Storage.UploadImage(stream, fileName))
                    {
                        return;
                    }
                }
                if (ImageList.Count(i => i == Path.GetFileName(filePath)) == 0)
                {
                    ImageList.Add(fileName);
                }
        }

        /// <summary>
        /// Runs asynchronously; the image appears in ImageList only when UploadSucceeded runs.
        /// </summary>
        private void UploadImageToAzureStorage(Stream stream, string name)
        {
            ServiceFactory.FileUploadServiceFactory.UploadFile(
                new UploadFileModel(name, stream, UrlHelper.GetImagePathForUploadForCurrentuser()), this, UploadSucceeded);
        }

        /// <summary>
        /// Turns the record id returned by the upload into the project file URL, which becomes the
        /// new ImageList entry.
        /// </summary>
        private void UploadSucceeded(UploadCompleteEventArgs upl)
        {
            string url = UrlHelper.GetFileBaseUlrlForCurrentProject(upl.RecordId);
        logger.Info(url);
            ImageList.Add(url);
        }

        /// <summary>
        /// The clicked Image's DataContext is the bound string, and it is appended only once, so a
        /// repeated click does nothing.
        /// </summary>
        public void AddImageToSelected(object sender, MouseButtonEventArgs e)
        {
            string image = (string)((System.Windows.Controls.Image)sender).DataContext;
            if (SelectedImageList.Count(i => i == image) == 0)
            {
                SelectedImageList.Add(image);
            }
        }

        /// <summary>
        /// Removes the clicked entry from the selection only; it stays in ImageList.
        /// </summary>
        public void RemoveImageFromSelected(object sender, MouseButtonEventArgs e)
        {
            string image = (string)((Canvas)sender).DataContext;
            if (SelectedImageList.Count(i => i == image) > 0)
            {
                string itemToDelete = SelectedImageList.First(i => i == image);
                if (itemToDelete != null) SelectedImageList.Remove(itemToDelete);
            }
        }

        /// <summary>
        /// Removes the entry from both lists, then from the backing store. For a loaded project
        /// that means the ImageFactory cache and the remote private files; otherwise it is the
        /// matching file in isolated storage, if one exists.
        /// </summary>
        public void RemoveImage(object sender, MouseButtonEventArgs e)
        {
            string item = (string)((Canvas)sender).DataContext;
            if (ImageList.Count(i => i == item) > 0)
            {
                string itemToDelete = ImageList.First(i => i == item);
                if (itemToDelete != null) ImageList.Remove(itemToDelete);
            }
            //delete image from selected images
            if (SelectedImageList.Count(i => i == item) > 0)
            {
                string itemToDelete = SelectedImageList.First(i => i == item);
                if (itemToDelete != null) SelectedImageList.Remove(itemToDelete);
            }

            if (ProjectInfo.IsLoaded)
            {
                TeldeRex.Common.Images.ImageFactory.ImageList.Remove(item);
                // The remote file name is the last URL segment, e.g. "a/b/pic.png" gives
                // "pic.png"; the completion callback ignores the result.
                ServiceFactory.AuthenticationHelperServiceFactory.DeletePrivateFile(UrlHelper.GetImagePathForUploadForCurrentuser(), item.Split('/').Last(), this, (a) => { } );
            }
            else
            {
                var iso = IsolatedStorageFile.GetUserStoreForApplication();
                string pathToDelete = Path.Combine(_imagesDirectoryPath, item);
                if (iso.FileExists(pathToDelete))
                {
                    iso.DeleteFile(pathToDelete);
                }
            }
        }

        /// <summary>
        /// A null Result adds nothing and skips Show_Click. Each name becomes a project file URL,
        /// added unless ImageFactory already holds that key; Show_Click then opens the view if it
        /// isn't open yet.
        /// </summary>
        private void TaskCompleted(GetPrivateImageFileNamesCompletedEventArgs a)
        {
            if (a.Result != null)
            {
                foreach (string s in a.Result)
                {
                    string url = UrlHelper.GetFileBaseUlrlForCurrentProject(s);
    logger.Info(url);
                    if (!TeldeRex.Common.Images.ImageFactory.ImageList.ContainsKey(url))
                    {
                        ImageList.Add(url);
                    }
                    OnPropertyChanged("ImageList");
                }
                Show_Click();
            }
        }
    }
}
