/*
 * Uploads a list of images to the server one image at a time, splitting each into chunks of at
 * most 16000 bytes sent through SaveProjectImageAsync. Save sends the first chunk of the first
 * image. Each reply then drives the next send, reading the chunk counter and image index back from
 * the server's result. After an image's last chunk, the next image starts only while AllowToSave
 * is true. ProjectImageSaved reports progress for each chunk and reports double.MaxValue when the
 * chain ends; a failed or cancelled reply ends the chain with no event.
 */
using System.Collections.Generic;
using TeldeRex.EmailService;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace TeldeRex.Common
{
    public class SendImages
    {

        private const int MAX_FILE_COUNT = 16000;
         
        private readonly EmailServiceClient epClient;
        private List<IsoImage> bytearray;
        private bool _allowToSave;
        public bool AllowToSave
        {
            get { return _allowToSave; }
            set
            {
                if (_allowToSave != value)
                {
                    _allowToSave = value;
                }
            }
        }

        public event ProjectImageSavedEventHandler ProjectImageSaved;
        public event ProjectImagesDeletedOnServerEventHandler ProjectImagesDeletedOnServer;

        public SendImages()
        {
            epClient = new EmailServiceClient();
            bytearray = new List<IsoImage>();
        }
        
        // Code for deleting images on the server
        public void DeleteImagesOnServer(string projectId, ObservableCollection<string> imagesToDelete)
        {
            epClient.DeleteImagesCompleted += new System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(epClient_DeleteImagesCompleted);
            epClient.DeleteImagesAsync(projectId, imagesToDelete);
        }

        void epClient_DeleteImagesCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (ProjectImagesDeletedOnServer != null)
            {
                ProjectImagesDeletedOnServer(this);
            } 
        } 

        // Start saving images on server
        public void Save(List<IsoImage> imageList, string projectId)
        {
            // Resetting the flag lets a new save run through all images even if an earlier run was
            // stopped.
            _allowToSave = true;

            bytearray = imageList; 
            // The list must hold at least one image, because index 0 is read without a check; the
            // first chunk goes out with counter 0 and index 0.
            byte[] bytes = imageList[0].Data; 
            byte[] bytesTiny;
            if (bytes.Length > MAX_FILE_COUNT)
            {
                bytesTiny = new byte[MAX_FILE_COUNT];
                for (int i = 0; i < MAX_FILE_COUNT; i++)
                {
                    bytesTiny[i] = bytes[i];
                }
            }
            else
            {
                bytesTiny = bytes;
            }

            // Detached before being attached, so calling Save again on one instance still handles
            // each reply once.
            epClient.SaveProjectImageCompleted -= new System.EventHandler<SaveProjectImageCompletedEventArgs>(epClient_SaveProjectImageCompleted);
            epClient.SaveProjectImageCompleted += new System.EventHandler<SaveProjectImageCompletedEventArgs>(epClient_SaveProjectImageCompleted);
            epClient.SaveProjectImageAsync(imageList[0].Name, projectId, bytesTiny, 0, 0);
        }   

        private void epClient_SaveProjectImageCompleted(object sender, SaveProjectImageCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                return;
            }
            string naam = e.Result.fileName;
            string id = e.Result.projectId;
            int itteration = e.Result.counter;
            int index = e.Result.index;

            // Example for a 40000-byte image: itterationCount is 2 and extrabytes is 8000. Counter
            // 0 from the reply becomes 1, and since 32000 <= 40000 a full chunk from offset 16000
            // is sent. Counter 1 becomes 2, and since 48000 > 40000 the last 8000 bytes from
            // offset 32000 go out. Counter 2 becomes 3, which is more than 2, so the next image
            // starts. An image under 16000 bytes has itterationCount 0 and moves on after its
            // first reply. An exact multiple, such as 32000, ends with a zero-length chunk.
            byte[] bytes = bytearray[index].Data;
            int extrabytes = bytes.Length % MAX_FILE_COUNT;
            int itterationCount = (int)bytes.Length / MAX_FILE_COUNT;

            itteration++;
            if (itteration <= itterationCount)
            {
                byte[] bytesTiny;
                if ((itteration + 1) * MAX_FILE_COUNT <= bytes.Length)
                {
                    bytesTiny = new byte[MAX_FILE_COUNT];
                    for (int i = 0; i < MAX_FILE_COUNT; i++)
                    {
                        bytesTiny[i] = bytes[i + MAX_FILE_COUNT* itteration];
                    }
                }
                else
                {
                    bytesTiny = new byte[extrabytes];
                    for (int i = 0; i < extrabytes; i++)
                    {
                        bytesTiny[i] = bytes[i + MAX_FILE_COUNT* itteration];
                    }
                } 
                     
                if (ProjectImageSaved != null)
                {
                    // Raised before the chunk is sent, giving 0.5 and then 1.0 for the 40000-byte
                    // example; the message gives the image's position, such as 2/5.
                    ProjectImageSaved(new object(),(double) itteration / (double) itterationCount, (index + 1)  +"/" + bytearray.Count); 
                }

                epClient.SaveProjectImageAsync(naam, id, bytesTiny, itteration, index); 

            }
            else
            {
                // Clearing AllowToSave does not cut the current image short; it only stops the
                // move to the next image, after which the finished event is raised.
                if (bytearray.Count > index+1 && _allowToSave)
                {
                    index++;
                    bytes = bytearray[index].Data;
                    byte[] bytesTiny;
                    if (bytes.Length > MAX_FILE_COUNT)
                    {
                        bytesTiny = new byte[MAX_FILE_COUNT];
                        for (int i = 0; i < MAX_FILE_COUNT; i++)
                        {
                            bytesTiny[i] = bytes[i ];
                        }
                    }
                    else
                    {
                        bytesTiny = bytes;
                    } 
                    epClient.SaveProjectImageAsync(bytearray[index].Name, id, bytesTiny, 0, index); 
                }
                else
                {
                    if (ProjectImageSaved != null)
                    {
                        // index+1 is the last image handled, so a stopped run reports less than
                        // the total, as in 2/5.
                        ProjectImageSaved(new object(),double.MaxValue, (index+1) + "/" + bytearray.Count);  
                    } 
                } 
            }
             

        }  


    }
}
