/*
 * Declares the tablet search element as a serializable BaseElement with no members of its own; all
 * its state comes from the base.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using System.Windows;
using TeldeRex.ObjectModel.Helpers;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.IOS)]
    [PropertyTemplate]
    [DataContract]
    public class IPadSearch : BaseElement
    {
        public IPadSearch():base()
        {
        }
    }
}
