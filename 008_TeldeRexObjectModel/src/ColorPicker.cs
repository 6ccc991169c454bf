/*
 * Marks the inherited BackColor as not browsable by overriding it with accessors that pass
 * straight to the base value.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [PropertyTemplate]
    public class ColorPicker : ColorControl
    {
        [Browsable(false)]
        public override int BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
    }
}
