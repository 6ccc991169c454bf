/*
 * A panel container for desktop and web projects that adds a corner radius to the colour,
 * background and border settings it inherits. The radius is serialized as "brr" and raises a
 * change notification only when the value actually differs.
 */
using System.Runtime.Serialization;

using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
	/// <summary>
	/// Панель, содержащая другие контролы
	/// </summary>
	[DataContract]
	[ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
	public class CanvasPanel : ColorContainer
	{
		#region private pole
		
		private double m_borderRadius;

		#endregion

		#region public properties

		/// <summary>
		/// Округленность углов
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="brr")]
		[Browsable(true, Order = 8)]
		public double BorderRadius
		{
			get
			{
				return m_borderRadius;
			}
			set
			{
				if(m_borderRadius != value)
				{
					var iOldValue = m_borderRadius;
					m_borderRadius = value;
					OnPropertyChanged("BorderRadius", value, iOldValue);
				}
			}
		}

		#endregion

	}
}
