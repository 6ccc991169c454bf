/*
 * An abstract container base that adds a foreground colour, a background OpacityColor and a border
 * style, each serialized under a short data-member name. Every setter compares the new value with
 * the stored one and calls OnPropertyChanged with the name, new value and previous value only on a
 * real change, so assigning the same value is silent.
 */
using System.Runtime.Serialization;

using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
	[DataContract]
	public abstract class ColorContainer : Container
	{
		#region Private pole
		
		private int m_color;
		private OpacityColor m_backColor;
		private BorderStyle m_borderStyle;
		
		#endregion
		
		/// <summary>
		/// Цвет объекта
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="clr")]
		[Browsable(true, Order = 5)]
		public int Color
		{
			get
			{
				return m_color;
			}
			set
			{
				if(m_color != value)
				{
					var iOldValue = m_color;
					m_color = value;
					OnPropertyChanged("Color", value, iOldValue);
				}
			}
		}

		/// <summary>
		/// Цвет фона
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="bckclr")]
		[Browsable(true, Order = 6)]
		public virtual OpacityColor BackColor
		{
			// Virtual so subclasses can override it; BrowserWindow overrides it to mark it
			// Browsable(false) while keeping this storage and notification.
			get
			{
				return m_backColor;
			}
			set
			{
				if(m_backColor != value)
				{
					var iOldValue = m_backColor;
					m_backColor = value;
					OnPropertyChanged("BackColor", value, iOldValue);
				}
			}
		}

		/// <summary>
		/// Вид границы  
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="brdrstl")]
		[Browsable(true, Order = 7)]
		public BorderStyle BorderStyle
		{
			get
			{
				return m_borderStyle;
			}
			set
			{
				if(m_borderStyle != value)
				{
					var iOldValue = m_borderStyle;
					m_borderStyle = value;
					OnPropertyChanged("BorderStyle", value, iOldValue);
				}
			}
		}

		
	}
}
