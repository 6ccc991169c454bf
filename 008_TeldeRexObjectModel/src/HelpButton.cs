/*
 * Declares HelpButton, a data-contract BaseElement with no members of its own, flagged for desktop
 * and web projects.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [PropertyTemplate]
    public class HelpButton : BaseElement
    {
    }
}
