/*
 * Icon button for desktop and web projects that adds a Side property, serialized as "sd" and
 * omitted at its default. Side raises a change with new and old values only when it differs.
 */
using System;
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate("Type:UIControlViewModel")]
    [ProjectType(ProjectFilterType.Desktop|ProjectFilterType.Web)]
    [EditorType(EditorType.Simple)]
    public class PointyButton : IconButtonBase
    {
        private Sides side;
		[Browsable(true, Order = 4)]
		[DataMember(EmitDefaultValue = false, Name = "sd")]
		public Sides Side {
			get {
				return side;
			}
			set {
				if (side != value) {
                    var oldvalue = side;
					side = value;
                    OnPropertyChanged("Side", value, oldvalue);
				}
			}
		}
    }
}
