/*
 * Uploads an image control's image reference through the base strategy. On a non-blank URL it
 * replaces Images and returns true; otherwise it leaves the control unchanged and returns false.
 */
using System.Threading.Tasks;

namespace TeldeRex.ObjectModel
{
    public class ImageControlImageGetterStrategy : ImageGetterStrategy<Image>
    {
        public ImageControlImageGetterStrategy(IImageUploader uploader) : base(uploader)
        {
        }

        public async override Task<bool> UploadImage(Image image)
        {
            var url = await base.UploadImage(image.Images);
            if (!string.IsNullOrWhiteSpace(url))
            {
                image.Images = url;
                return true;
            }
            return false;
        }
    }
}
