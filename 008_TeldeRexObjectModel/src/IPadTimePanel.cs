/*
 * Declares the tablet time panel as a serializable BaseElement that adds no fields or properties;
 * only its attributes set it apart.
 */
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;
using System.Windows;
using System.Xml.Serialization;

namespace TeldeRex.ObjectModel
{
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.IOS)]
    [PropertyTemplate]
    [DataContract]
    public class IPadTimePanel : BaseElement
    {
        public IPadTimePanel():base()
        {
        }
    }
}
