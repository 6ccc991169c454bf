/*
 * Declares the tablet unlocker as a BaseElement with no members of its own, marked for the simple
 * editor and the UIControlViewModel template.
 */
using System;
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.IOS)]
    [PropertyTemplate("Type:UIControlViewModel")]
    [DataContract]
    [EditorType(EditorType.Simple)]
    public class IPadUnlocker : BaseElement
    {
        public IPadUnlocker():base()
        {
        }
    }
}
