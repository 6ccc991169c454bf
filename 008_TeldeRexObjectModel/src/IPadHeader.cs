/*
 * Declares a tablet header element with no members of its own. All its state comes from UIControl,
 * and its attributes select the simple editor and the UIControlViewModel template.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.Attributes;
using System.Windows;
using TeldeRex.ObjectModel.Helpers;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.IOS)]
    [EditorType(EditorType.Simple)]
    [DataContract]
    [PropertyTemplate("Type:UIControlViewModel")]
    public class IPadHeader : UIControl
    {
        public IPadHeader():base()
        {
        }
    }
}
