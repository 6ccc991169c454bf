/*
 * Lets the user choose which images a MetroListBox shows, edit that choice in a
 * MetroListBoxValueEditorView, and save it back to the list box's ListItemImg. When a project is
 * loaded, the available images come from ImageFactory entries under one prefix plus the user's
 * private images on the server, and uploads and deletions go to the server. Otherwise the images
 * come from and go to an isolated-storage directory. Selection is matched by Name, and the view's
 * Closing event copies SelectedImageList back into the data context.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO.IsolatedStorage;
using System.IO;
using System.Collections.Generic;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using Common;
using Common.Assets.Resources;
using Common.Helpers;
using TeldeRex.Common.Images;
using TeldeRex.Common.IsolatedStorage;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Metro;
using TeldeRex.ValueEditorView;
using TeldeRex.FileUploader.Helpers;
using CommonWebService;
using CommonWebService.Models.UploadFile;
using IPopupService = Common.IServices.IPopupService;
using ILoadersService = Common.IServices.ILoadersService;

namespace TeldeRex.ValueEditors
{
    public class MetroListBoxImageCollection : ValueEditorBase
    {
        #region Fields

        /// <summary>
        /// Bytes added to the current quota on each IncreaseQuota call: 26214400 = 25 × 1024 ×
        /// 1024, so a 1 MiB quota becomes a request for 26 MiB.
        /// </summary>
        private const long IncreaseQuotaLimit = 26214400;
        /// <summary>
        /// Uploads must be strictly smaller than this many bytes, so a file of exactly 3000000
        /// bytes is rejected.
        /// </summary>
        private const int MaxSize=3000000;
        /// <summary>
        /// Set once the view has been shown, so that the calls from Show and the GetPrivateImages
        /// callback open at most one view per instance; nothing in this class clears it.
        /// </summary>
        private bool _isOpened;
        private ILoadersService loaderService;
        /// <summary>
        /// Several methods add to this field directly and then raise "ImageList" themselves,
        /// because the field and the property refer to the same collection.
        /// </summary>
        private ObservableCollection<ImageItem> _imageList = new ObservableCollection<ImageItem>();
        /// <summary>
        /// Written back into the data context's ListItemImg when the view closes.
        /// </summary>
        private ObservableCollection<ImageItem> _selectedImageList = new ObservableCollection<ImageItem>();

        private MetroListBox _dataContext;

        /// <summary>
        /// Folder in isolated storage that holds the local images; file names listed here are
        /// stored without this prefix.
        /// </summary>
        private readonly string ImagesDirectory;

        #endregion

        #region Constructors
        public MetroListBoxImageCollection(MetroListBox dataContext)
        {
          
            ImagesDirectory = ApplicationStringsResources.ChildWindowImageCollectionValueEditorImagesDirectoryPath;

            _dataContext = dataContext;
            
            // A null list is replaced with an empty one, so the Count check below and the
            // Clear/Add in view_Closing don't fail.
            if (dataContext.ListItemImg == null)
            {
                dataContext.ListItemImg = new ObservableCollection<ImageItem>();
            }

            if (_dataContext.ListItemImg.Count > 0)
            {
                // The same ImageItem instances already on the list box start out selected.
                SetAlreadySelected();
            }

        }
        #endregion

       

        #region Properties
        public ObservableCollection<ImageItem> SelectedImageList
        {
            get { return _selectedImageList; }
            set
            {
                // Assigning the same instance again raises no change notification.
                if (_selectedImageList == value)
                {
                    return;
                }

                _selectedImageList = value;
                OnPropertyChanged("SelectedImageList");
            }
        }

        public ObservableCollection<ImageItem> ImageList
        {
            get { return _imageList; }
            set
            {
                if (_imageList == value)
                {
                    return;
                }
                _imageList = value;
                OnPropertyChanged("ImageList");
            }
        }

        #endregion
        public void Show()
        {
            if (ProjectInfo.IsLoaded)
            {
                loaderService = ServiceLocator.Current.GetInstance<ILoadersService>();

                // Assigning through the property raises a notification for the new empty list; the
                // adds below go through the field to the same instance.
                ImageList = new ObservableCollection<ImageItem>();

                var kv = ImageFactory.ImageList;

                // Only built-in images whose key starts with this prefix are offered.
                var l = (from im in kv where im.Key.StartsWith("images/Metro/UIBlueprintToolb") select im).ToList();
                if (l.Any())
                {
                    foreach (var ii in l)
                    {
                        _imageList.Add(new ImageItem {Name = ii.Key});
                    }
                    // The server request is asynchronous, so private images are appended later by
                    // its callback.
                    GetPrivateImages();
                    OnPropertyChanged("ImageList");
                
                }
                else
                {
                    GetPrivateImages();
                }
               
                
                // The view opens now, before the server reply arrives; the callback's own
                // ShowValueEditorForm call then returns early because _isOpened is set.
                ShowValueEditorForm();
            }
            else
            {
                // Without a loaded project, only images saved in isolated storage are offered.
                LoadImagesFromIsoStorage();
                ShowValueEditorForm();
            }
        }

        public void GetPrivateImages()
        {
            // Asks the server for the current user's private file names and turns each into a
            // project URL; names already in ImageFactory.ImageList are skipped so they are not
            // listed twice. If the result is null, nothing is added and the form is not opened
            // here.
            ServiceFactory.AuthenticationHelperServiceFactory.GetPrivateImageFileNames(
                UrlHelper.GetImagePathForUploadForCurrentuser(), this,
                args =>
                {
                    if (args.Result != null)
                    {
                        foreach (var file in args.Result)
                        {
                            var currentFilePath = UrlHelper.GetFileBaseUlrlForCurrentProject(file);
                            if (!ImageFactory.ImageList.ContainsKey(currentFilePath))
                            {
                                var imageItem = new ImageItem {Name = currentFilePath};
                                _imageList.Add(imageItem);
                            }

                            // Raised once per returned file, including skipped ones.
                            OnPropertyChanged("ImageList");                            
                        }
                        ShowValueEditorForm();
                    }

          });
        }
        /// <summary>
        /// Clearing and refilling keeps the data context's own collection instance instead of
        /// replacing it. Width and Height are then set to NaN, which lets the layout size the list
        /// box to its new content.
        /// </summary>
        void view_Closing(object sender, bool e)
        {
            _dataContext.ListItemImg.Clear();
            foreach (var imageItem in _selectedImageList)
            {
                _dataContext.ListItemImg.Add(imageItem);
            }
            _dataContext.Height = double.NaN;
            _dataContext.Width = double.NaN;
        }

        #region Private methods

        private void ShowValueEditorForm()
        {
            if (_isOpened)
            {
                return;
            }

            var view = new MetroListBoxValueEditorView(this);
            // Subscribed before Show so that the selection is written back whenever this view
            // closes.
            view.Closing += view_Closing;
            view.Show();
            _isOpened = true;
        }

        private void SetAlreadySelected()
        {
            foreach (var img in _dataContext.ListItemImg)
            {
                _selectedImageList.Add(img);
            }
            OnPropertyChanged("SelectedImageList");
        }

        #endregion


        #region SELECTION METHODS

        /// <summary>
        /// The sender must be an Image whose DataContext is an ImageItem, or the cast throws. An
        /// item whose Name is already selected is not added again.
        /// </summary>
        public void AddImageToSelected(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var itemToAdd = (ImageItem)((System.Windows.Controls.Image)sender).DataContext;
            if (SelectedImageList.Count(i => i.Name == itemToAdd.Name) == 0)
            {
                SelectedImageList.Add(itemToAdd);

            }

        }
        public void RemoveImageFromSelected(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The sender here must be a Canvas bound to an ImageItem.
            var itemToDelete = (ImageItem)((Canvas)sender).DataContext;
            if (SelectedImageList.Count(i => i.Name == itemToDelete.Name) > 0)
            {
                // The Count check above guarantees a match, so First does not throw; only the
                // first item with that Name is removed.
                var itemSelected = SelectedImageList.First(im => im.Name == itemToDelete.Name);                
                if (itemSelected != null)
                {
                    SelectedImageList.Remove(itemSelected);
                }
            }
        }
        #endregion

        #region LOCAL/ISO METHODS
        /// <summary>
        /// Rebuilds ImageList from the file names in ImagesDirectory, or leaves it empty if the
        /// directory does not exist. GetFileNames returns bare names, so each ImageItem.Name is
        /// just the file name.
        /// </summary>
        public void LoadImagesFromIsoStorage()
        {
            IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();
            ImageList = new ObservableCollection<ImageItem>();
            if (iso.DirectoryExists(ImagesDirectory))
            {
                foreach (var imgs in iso.GetFileNames(Path.Combine(ImagesDirectory, "*")))
                {
                    var iso_img_path = Path.Combine(ImagesDirectory, imgs);
                    _imageList.Add(new ImageItem {Name = imgs});
                }
                OnPropertyChanged("ImageList");
            }

        }

        /// <summary>
        /// Removes the clicked image from both lists by Name, then deletes it from its store: the
        /// ImageFactory cache and the server when a project is loaded, otherwise the
        /// isolated-storage file.
        /// </summary>
        public void RemoveImage(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var itemToDelete = (ImageItem)((Canvas)sender).DataContext;
            if (ImageList.Count(i => i.Name == itemToDelete.Name) > 0)
            {
                var itemSelected = ImageList.First(im => im.Name == itemToDelete.Name);
                if (itemSelected != null)
                {                   
                    ImageList.Remove(itemSelected);
                }
            }
            if (SelectedImageList.Count(i => i.Name == itemToDelete.Name) > 0)
            {
                var itemSelected = SelectedImageList.First(im => im.Name == itemToDelete.Name);
                if (itemSelected != null)
                {
                    SelectedImageList.Remove(itemSelected);
                }
            }
            
            if (ProjectInfo.IsLoaded)
            {
                ImageFactory.ImageList.Remove(itemToDelete.Name);
                ServiceFactory.AuthenticationHelperServiceFactory.DeletePrivateFile(
                    UrlHelper.GetImagePathForUploadForCurrentuser(), itemToDelete.Name.Split('/').Last(), this,
                    args => { });
                // Returning here means server images never reach the isolated-storage deletion
                // below.
                return;
            }
            IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();
            // The bare name stored in ImageItem.Name is joined with the folder to find the file.
            string iso_img_path = Path.Combine(ImagesDirectory, itemToDelete.Name);
            if (iso.FileExists(iso_img_path))
            {
                iso.DeleteFile(iso_img_path);
            }

        }

        /// <summary>
        /// Records in StorageSizeChanged whether IncreaseQuotaTo granted the larger quota.
        /// </summary>
        public void IncreaseQuota(object sender, System.Windows.RoutedEventArgs e)
        {
            IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();
            if (iso.Quota < Int64.MaxValue)
            {
                // The new size is the current quota plus IncreaseQuotaLimit.
                _dataContext.StorageSizeChanged = iso.IncreaseQuotaTo(iso.Quota + IncreaseQuotaLimit);
            }          
        }

        public void UploadImage(object sender, System.Windows.RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "PNG files (*.png)|*.png|JPEG files (*.jpg;*.jpeg)|*.jpg;*.jpeg| BMP files (*.bmp)|*.bmp"
            };
            if (openFileDialog.ShowDialog() != true)
            {
                return;
            }
            // The chosen file's bare name is compared with every Name in ImageList; a match shows
            // a notification instead of uploading.
            if (ImageList.All(im => im.Name != openFileDialog.File.Name))
            {
                var filePath = Path.Combine(ImagesDirectory, openFileDialog.File.Name);
                _dataContext.StorageSizeChanged = true;
                if (openFileDialog.File.Length < MaxSize)
                {
                    // The stream is disposed by SaveImageInIsoStorage, or handed to
                    // UploadFileModel on the server path.
                    var fs = openFileDialog.File.OpenRead();
                    String nameOri = openFileDialog.File.Name;
                    
                    
                    if (!ProjectInfo.IsLoaded)
                    {
                        SaveImageInIsoStorage(fs, nameOri, filePath);
                    }
                    else
                    {
                        SaveImageOnServer(fs, nameOri);
                    }
                    _dataContext.StorageSizeChanged = true;
                }
                else
                {
                    ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow("Choose a file smaller than "+ MaxSize + " bytes.", "Notification");
                }
            }
            else
            {
                ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow("The image is already presend in the project.", "Notification");
            }
        }

        /// <summary>
        /// Stores the stream through Storage.UploadImage and disposes it; if that call returns
        /// false, nothing is added to ImageList.
        /// </summary>
        private void SaveImageInIsoStorage(Stream fs, string nameOri, string filePath)
        {
            using (fs)
            {
                if (!Storage.UploadImage(fs, nameOri))
                {
                    return;
                }
            }
            // Path.GetFileName(filePath) equals nameOri here, because filePath is ImagesDirectory
            // joined with that same name.
            if (ImageList.Count(i => i.Name == Path.GetFileName(filePath)) == 0)
            {
                ImageList.Add(new ImageItem { Name = nameOri });
            }
        }

        /// <summary>
        /// Uploads to the current user's image path; when the upload completes, the callback adds
        /// the project URL built from the returned RecordId, with no duplicate check.
        /// </summary>
        private void SaveImageOnServer(Stream fs, string nameOri)
        {
            var fileToUpload = new UploadFileModel(nameOri, fs, UrlHelper.GetImagePathForUploadForCurrentuser());

            ServiceFactory.FileUploadServiceFactory.UploadFile(fileToUpload, this, args =>
            {
                var currentFilePath = UrlHelper.GetFileBaseUlrlForCurrentProject(args.RecordId);
                ImageList.Add(new ImageItem { Name = currentFilePath });
            });
        }
        #endregion
    }
}
