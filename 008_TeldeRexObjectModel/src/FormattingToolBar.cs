/*
 * Declares FormattingToolBar, a data-contract BaseElement with no members, flagged for desktop
 * projects only.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel {

    [DataContract]
    [ProjectType(ProjectFilterType.Desktop)]
    [PropertyTemplate]
    public class FormattingToolBar : BaseElement
    {
    }
}
