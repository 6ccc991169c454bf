/*
 * Walks every Screen in a project and uploads the images held by Image, CoverFlow and MetroListBox
 * controls. For each control it picks a strategy object by the control's runtime type and hands it
 * the injected uploader. Uploads run one after another, and the result is true if any strategy
 * reported success.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TeldeRex.ObjectModel.Metro;

namespace TeldeRex.ObjectModel
{
    public class ImageProcessor
    {
        public ImageProcessor(IImageUploader uploader)
        {
            this.ImageUploader = uploader;
        }

        private IImageUploader ImageUploader {get;set;}

        public async Task<bool> UploadImages(Project project)
        {
            // Stays false for a project with no screens or no matching controls, or when every
            // upload returns false.
            var returnValue = false;
            foreach (var screen in project.Screens.OfType<Screen>())
            {
                foreach (var control in screen.Controls)
                {
                    if (control is Image)
                        if (await new ImageControlImageGetterStrategy(this.ImageUploader).UploadImage(control as Image))
                            returnValue = true;
                    if (control is CoverFlow)
                        if (await new CoverFlowControlImageGetterStrategy(this.ImageUploader).UploadImage(control as CoverFlow))
                            returnValue = true;
                    if (control is MetroListBox)
                        if (await new MetroListBoxControlImageGetterStrategy(this.ImageUploader).UploadImage(control as MetroListBox))
                            returnValue = true;

                }
            }
            return returnValue;
        }
    }
}
