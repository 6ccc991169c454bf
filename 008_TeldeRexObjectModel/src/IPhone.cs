/*
 * An iOS mobile element that hides the inherited orientation with its own field and property,
 * serialized under the name "or".
 */
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;
using System;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
	[PropertyTemplate]
    [ProjectType(ProjectFilterType.Mobile | ProjectFilterType.IOS)]
	[DataContract]
	public class IPhone : BaseElement
	{
		private new TabOrientation _Orientation;

		[Browsable(true, Order = 5)]
		[DataMember(EmitDefaultValue = false, Name = "or")]
		public new TabOrientation Orientation
		{
			get { return _Orientation; }
			set
			{
				if (_Orientation != value)
				{
					// A real change resets both sizes to NaN before storing the value; assigning
					// the current value skips this and raises no event.
					Width = Double.NaN;
					Height = Double.NaN;

					TabOrientation oldValue = _Orientation;
					_Orientation = value;

					OnPropertyChanged("Orientation", _Orientation, oldValue);
				}
			}
		}
	}
}
