/*
 * Vertical stepper control for desktop and web projects that holds an integer Value. The setter
 * raises a change with the new and old values only on a real change, and zero is omitted when
 * serialized.
 */
using TeldeRex.ObjectModel.Attributes;
using System;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop|ProjectFilterType.Web)]
    [PropertyTemplate("Type:UIControlViewModel")]
    [EditorType(EditorType.Numeric)]
    public class VerticalNumericStepper : ButtonBase
    {
        private int value;

        [DataMember(EmitDefaultValue = false, Name = "v")]
		public int Value {
			get {
				return value;
			}
			set {
				if (this.value != value) {
                    var oldvalue = this.value;
					this.value = value;
                    OnPropertyChanged("Value", value, oldvalue);
				}
			}
		}
    }
}
