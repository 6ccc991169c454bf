/*
 * Container that turns on MultiLine when it is constructed and is marked for Desktop and Web
 * projects.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [DataContract]
    public class TextArea : Container
    {
        public TextArea()
        {
            MultiLine = true;
        }
    }
}
