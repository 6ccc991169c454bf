/*
 * Declares a check box for tablet, mobile and Metro projects that adds nothing to IconButtonBase
 * beyond its data contract, the UIControlViewModel property template and the simple editor type.
 */
using System;
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel.Metro
{
    [PropertyTemplate("Type:UIControlViewModel")]
    [EditorType(EditorType.Simple)]
    [DataContract]
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.Mobile | ProjectFilterType.Metro)]
    public class MetroCheckBox : IconButtonBase
    {
        #region constructors

        public MetroCheckBox() 
        {
        }
        #endregion constructors
    }
}
