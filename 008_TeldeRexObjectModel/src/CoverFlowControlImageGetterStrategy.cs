/*
 * Uploads each image reference in a cover flow's image list through the base strategy and replaces
 * that entry with the returned URL in place. The result reports whether any entry was replaced.
 */
using System;
using System.Threading.Tasks;

namespace TeldeRex.ObjectModel
{
    public class CoverFlowControlImageGetterStrategy : ImageGetterStrategy<CoverFlow>
    {
        public CoverFlowControlImageGetterStrategy(IImageUploader uploader) : base(uploader)
        {

        }

        public async override Task<bool> UploadImage(CoverFlow coverFlow)
        {
            var changed = false;
            // A null image list skips the loop, so the result is false.
            for (int i = 0; coverFlow.CoverFlowImg != null && i < coverFlow.CoverFlowImg.Count; i++)
            {
                string img = coverFlow.CoverFlowImg[i];
                string url = await base.UploadImage(img);
                if (!string.IsNullOrWhiteSpace(url))
                {
                    coverFlow.CoverFlowImg[i] = url;
                    changed = true;
                }

            }
            return changed;
        }
    }
}
