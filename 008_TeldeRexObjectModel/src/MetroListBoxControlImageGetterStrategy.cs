using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    /// <summary>
    /// Contains methods for initializing images for a MetroListBox.
    /// </summary>
    public class MetroListBoxControlImageGetterStrategy : ImageGetterStrategy<Metro.MetroListBox>
    {
        /// <summary>
        /// The uploader is handed to the base strategy, which does the per-image upload.
        /// </summary>
        public MetroListBoxControlImageGetterStrategy(IImageUploader uploader)
            : base(uploader)
        {

        }

        /// <summary>
        /// Override to provide a strategy for initializing icons used on a control.
        /// <remarks>Completely replaces the current icon stored.</remarks>
        /// </summary>
        public async override System.Threading.Tasks.Task<bool> UploadImage(Metro.MetroListBox metroListBox)
        {
            // Returns true if at least one image was replaced; an empty list or all failed uploads
            // gives false.
            bool success = false;

            // Count is read on every pass, and each upload is awaited in turn, so images upload
            // one at a time in list order.
            for (int i = 0; metroListBox.ListItemImg != null && i < metroListBox.ListItemImg.Count; i++)
            {
                ImageItem imageItem = metroListBox.ListItemImg[i];
                string uri = await UploadImage(imageItem.Name);

                // A null or blank URI leaves that item's name as it was and does not count as
                // success.
                if (!string.IsNullOrWhiteSpace(uri))
                {
                    metroListBox.ListItemImg[i].Name = uri;
                    success = true;
                }
            }

            return success;
        }
    }
}
