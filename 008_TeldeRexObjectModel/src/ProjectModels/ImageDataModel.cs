/*
 * Pairs an image name with its path as two public fields.
 */
namespace TeldeRex.ObjectModel.ProjectModels
{
    public class ImageDataModel
    {
        public string ImageName;
        public string ImagePath;
    }
}
