/*
 * Declares IPadLable as a ButtonBase subclass for tablet and iOS projects that adds no members,
 * only the UIControlViewModel property template and the simple editor type.
 */
using System;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using System.Runtime.Serialization;


namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate("Type:UIControlViewModel")]
    [EditorType(EditorType.Simple)]
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.IOS)]
    public class IPadLable : ButtonBase
    {
        #region constructors

        public IPadLable()
        {
        }
        #endregion constructors
    }
}
