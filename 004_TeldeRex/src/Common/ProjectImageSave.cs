/*
 * Keeps the images folder in the application's isolated storage in step with a project's images on
 * the server. ProjectImagesSave reads every local file and asks the server to delete the names
 * that have no local copy. It then hands the local files the server lacks to a SendImages instance
 * for upload. Progress from that instance is passed on through the static ProjectImageSaved event,
 * whose subscribers sit in one static delegate. The sendImages field and the AllowToSave flag are
 * static, so setting AllowToSave reaches whichever upload is current.
 */
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Controls;
using TeldeRex.EmailService;
using System.Collections.ObjectModel;

namespace TeldeRex.Common
{
    public class ProjectImageSave
    {
        const string IMAGE_FOLDER = "Images";
        private static ProjectImageSavedEventHandler _messageChange;
        private static bool _allowToSave;
        public static bool AllowToSave
        {
            get { return _allowToSave; }
            set
            {
                // Only a changed value is passed on to the current SendImages, which checks its
                // own copy before starting each next image.
                if (_allowToSave != value)
                { 
                    if (sendImages != null)
                    {
                        sendImages.AllowToSave = value;
                    } 
                    _allowToSave = value;
                }
            }
        }
        public static event ProjectImageSavedEventHandler ProjectImageSaved
        {
            add
            {
                _messageChange = (ProjectImageSavedEventHandler)System.Delegate.Combine(_messageChange, value);
            }
            remove
            {
                _messageChange = (ProjectImageSavedEventHandler)System.Delegate.Remove(_messageChange, value);
            }
        }
         
        public static List<IsoImage> GetAllImagesFromIsoStor()
        {
            IsolatedStorageFile _IsoStorage = IsolatedStorageFile.GetUserStoreForApplication();
            List<IsoImage> _listImages = new List<IsoImage>();
            // With no images folder the result is an empty list rather than an error.
            if (_IsoStorage.DirectoryExists(IMAGE_FOLDER))
            {

                // GetFileNames returns bare names, so the folder is combined back in to open each
                // file. Name keeps the bare name, which is the form compared with the server's
                // names.
                foreach (var filenames in _IsoStorage.GetFileNames(Path.Combine(IMAGE_FOLDER, "*.*")))
                {

                    string filePath = Path.Combine(IMAGE_FOLDER, filenames);
                    using (var fileStream = new IsolatedStorageFileStream(filePath, FileMode.Open, _IsoStorage))
                    {

                        _listImages.Add(new IsoImage { Name = filenames, Data = fileStream.GetAllBytes() });
                    }

                }
            }
            return _listImages;
        }

        private static SendImages sendImages = new SendImages();

        //Images on the server that are not contained in isolated storage
        //are deleted on the server.
        //Images that are stored in isolated storage but are not contained in the images on server list 
        //will be added to the send images list
        public static void ProjectImagesSave(string projectId, ObservableCollection<string> imagesOnServer)
        {
            _allowToSave = true;
            List<IsoImage> _listImages = GetAllImagesFromIsoStor(); 
            ObservableCollection<string> deleteImages = new ObservableCollection<string>();
 
            foreach (var item in imagesOnServer)
            {
                // A server name with no local file of the same name is queued for deletion on the
                // server.
                if (_listImages.All(im => im.Name != item))
                {
                    deleteImages.Add(item);
                }
            }
            foreach (var item in imagesOnServer)
            {
                if (_listImages.Any(im => im.Name == item))
                { 
                    // Dropping local files that are already on the server leaves only new files in
                    // the upload list.
                    _listImages.Remove(_listImages.First(im => im.Name == item)); 
                }
            }
            //Only delete on server when there are images to delete. 
            if (deleteImages.Count > 0)
            {
                // The delete goes through the instance held before this call, since a new one
                // replaces it below only when there is something to upload.
                sendImages.DeleteImagesOnServer(projectId.ToString(), deleteImages);
            }
              
            if (_listImages.Count > 0)
            {
                sendImages = new SendImages();
                sendImages.ProjectImageSaved += new ProjectImageSavedEventHandler(sendImages_ProjectImageSaved);
                sendImages.Save(_listImages, projectId);  
            }
            else
            { 
                if (_messageChange != null)
                {
                    // double.MaxValue in the percentage argument is the finished signal, the same
                    // value SendImages sends after its last image.
                    _messageChange(new object(), double.MaxValue, "(100%)");
                } 
            }
        } 

        static void sendImages_ProjectImageSaved(object sender, double procent, string message)
        {
            if (_messageChange != null)
            {
                _messageChange(new object(), procent, message);
            } 
        } 
    }
}
