/*
 * Pairs a screen element with a flag marking whether it is selected.
 */
namespace TeldeRex.Models.ProjectSync
{
    using TeldeRex.ObjectModel.Base;

    public class ProjectMergeModel
    {
        public bool IsSelected { get; set; }

        public BaseElement Screen { get; set; }
    }
}
