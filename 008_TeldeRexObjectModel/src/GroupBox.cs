/*
 * A container for desktop and web projects with its own background OpacityColor, serialized as
 * "bc". It raises OnPropertyChanged only when the assigned value differs by the != comparison.
 */
using System.Runtime.Serialization;

using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{

	[DataContract]
	[ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
	public class GroupBox : Container
	{
		#region Private pole

		private OpacityColor m_backColor;
		
		#endregion
		

		[DataMember(EmitDefaultValue = false, Name="bc")]
		[Browsable(true, Order = 6)]
		public OpacityColor BackColor 
		{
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

	}
}
