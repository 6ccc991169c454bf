/*
 * Tooltip element with a single Side property of type Sides, which is serialized and reports
 * changes with the new and old values.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    public class ToolTip : BaseElement
    {
        private Sides _side;
        /// <summary>
        /// EmitDefaultValue is true, so Sides.None (0) is still written under the name nfst.
        /// </summary>
        [DataMember(Name = "nfst", EmitDefaultValue = true)]
        [Browsable(true, Order = 5)]
        public Sides Side { get { return _side; } set { if (_side != value) { var oldValue = _side; _side = value; OnPropertyChanged("Side", value, oldValue); } } }

        public ToolTip()
        {

        }
    }
}
