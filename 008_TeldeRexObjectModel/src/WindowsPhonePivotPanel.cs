/*
 * A pivot panel for phone, tablet and Metro projects that has its own orientation and starts with
 * six default pivot items. The constructor calls Intialize, which replaces itemList with six
 * Buttons named pivotItem1 to pivotItem6. The six buttons share the same text color and background
 * value. The orientation is serialized as "por". It resets Width and Height to NaN and raises a
 * change event only when the value actually changes.
 */
using System;
using System.Collections.ObjectModel;
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
	[DataContract]
	[PropertyTemplate]
	[ProjectType(ProjectFilterType.Mobile | ProjectFilterType.Tablet | ProjectFilterType.Metro)]
	public class WindowsPhonePivotPanel : ItemsControl
	{
        private TabOrientation _Orientation;

	    public WindowsPhonePivotPanel()
	    {
	        Intialize();
	    }

		/// <summary>
		/// With EmitDefaultValue false, the enum's default orientation is omitted when serializing.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "por")]
		[Browsable(true, Order = 5)]
		public TabOrientation Orientation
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

		/// <summary>
		/// Sealed, so subclasses cannot replace the default items that the constructor sets up.
		/// </summary>
		protected sealed override void Intialize()
		{
			controlValue = "phonepivotpanel1";
			this.itemList = new Collection<ButtonBase>()
			{
                new Button()
                {   
                    Name  = "pivotItem1",
                    Color = Colors.Black,
                    BackColor = -13196325,
                },
				new Button()
                {   
                    Name  = "pivotItem2",
                    Color = Colors.Black,
                    BackColor = -13196325,
                },new Button()
                {   
                    Name  = "pivotItem3",
                    Color = Colors.Black,
                    BackColor = -13196325,
                },new Button()
                {   
                    Name  = "pivotItem4",
                    Color = Colors.Black,
                    BackColor = -13196325,
                },new Button()
                {   
                    Name  = "pivotItem5",
                    Color = Colors.Black,
                    BackColor = -13196325,
                },new Button()
                {   
                    Name  = "pivotItem6",
                    Color = Colors.Black,
                    BackColor = -13196325,
                },
			};
		}
	}
}
