/*
 * Base for per-control strategies that push locally stored images to an uploader. Subclasses
 * implement UploadImage for their control type and call the protected string overload for each
 * file name. That overload reads the file from the Images folder of the application's isolated
 * storage and hands its bytes to the uploader. A null result means nothing was uploaded, so
 * callers keep the original reference.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Threading.Tasks;

namespace TeldeRex.ObjectModel
{
    public abstract class ImageGetterStrategy<T>
    {
        private IImageUploader imageUploader;

        public abstract Task<bool> UploadImage(T control);

        protected ImageGetterStrategy(IImageUploader uploader)
        {
            ImageUploader = uploader;
        }

        protected IImageUploader ImageUploader
        {
            get { return imageUploader; }
            set { imageUploader = value; }
        }

        protected async virtual Task<string> UploadImage(string fileName)
        {
            try
            {
                Uri uri;
                // Names that are already absolute http addresses are skipped, while an https
                // address fails this test and goes on to the storage lookup.
                var isUri = Uri.TryCreate(fileName, UriKind.Absolute, out uri) && uri.Scheme == Uri.UriSchemeHttp;
                if (isUri)
                {
                    return null;
                }

                using (var store = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    string filePath = "Images/" + fileName;
                    if (store.FileExists(filePath))
                    {
                        using (var stream = store.OpenFile(filePath, FileMode.Open))
                        {
                            var ba = new byte[stream.Length];
                            stream.Read(ba, 0, ba.Length);
                            return await ImageUploader.Upload(fileName, ba);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }
    }
}
