/*
 * Declares a search element that adds nothing to BaseElement; only its attributes set its project
 * types and serialization.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    /// <summary>
    /// Search Control
    /// </summary>
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [DataContract]
    [PropertyTemplate]
    public class Search : Base.BaseElement
    {
        public Search()
            : base()
        {
        }
    }
}
