/*
 * A colour paired with an opacity, serialized as "opcol" and "colop", whose setters notify
 * listeners only when the value changes.
 */
using System.Runtime.Serialization;

using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
	[DataContract]
	//Цвет с прозрачностью
	public class OpacityColor : Model
	{
		#region Private pole

		private int m_color;
		private double m_opacity;

		#endregion

		/// <summary>
		/// Цвет
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="opcol")]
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
		/// Степень прозрачности
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="colop")]
		public double Opacity
		{
			get
			{
				return m_opacity;
			}
			set
			{
				if(m_opacity != value)
				{
					var iOldValue = m_opacity;
					m_opacity = value;
					OnPropertyChanged("Opacity", value, iOldValue);
					// A second notification under the name RealOpacity, with the same new and old
					// values, lets anything bound to that name refresh whenever Opacity changes.
					OnPropertyChanged("RealOpacity", value, iOldValue);
				}
			}
		}
	}
}
