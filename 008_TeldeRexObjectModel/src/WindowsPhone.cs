/*
 * A Windows Phone element that hides the inherited orientation with its own field and property,
 * serialized as "or". A real change resets Width and Height to NaN, stores the value and raises a
 * change event with the new and old values. Assigning the current value does nothing.
 */
using System;
using System.ComponentModel;
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate]
    [ProjectType(ProjectFilterType.Mobile | ProjectFilterType.Metro)]
	public class WindowsPhone : BaseElement
	{
		private new TabOrientation _Orientation;

		[DataMember(EmitDefaultValue = false, Name = "or")]
		[Browsable(true, Order = 5)]
		public new TabOrientation Orientation
		{
			get { return _Orientation; }
			set
			{
				if (_Orientation != value)
				{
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
