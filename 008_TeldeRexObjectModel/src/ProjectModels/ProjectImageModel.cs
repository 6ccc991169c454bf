/*
 * Holds an image name and its project id, plus two storage-location flags.
 */
namespace TeldeRex.ObjectModel.ProjectModels
{
    public class ProjectImageModel
    {
        public string Name { get; set; }
        public string ProjectId { get; set; }
        public bool IsInIsoStorage { get; set; }
        public bool IsOnServer { get; set; }
    }
}
