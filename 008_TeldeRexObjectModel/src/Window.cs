using System.Runtime.Serialization;

using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
	/// <summary>
	/// Desktop application window; its title bar buttons and status bar are described by Buttons.
	/// </summary>
	[DataContract]
	[ProjectType(ProjectFilterType.Desktop)]
	/// <summary>
	/// Представляет структуру для построение окна приложения
	/// </summary>
	public class Window : Container
	{
		#region Private pole
		
		private WindowButtons m_buttons;

		#endregion

		/// <summary>
		/// Дополнительные кнопки, панели и тп..
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="bt")]
		[Browsable(true, Order = 5)]
		public WindowButtons Buttons 
		{
			get
			{
				return m_buttons;
			}
			set
			{
				// Reference comparison: flipping a flag inside the same WindowButtons raises no
				// Buttons notification.
				if(m_buttons != value)
				{
					var iOldValue = this.m_buttons;
					m_buttons = value;
					OnPropertyChanged("Buttons", this.m_buttons, iOldValue);
				}
			}
		}
	}
}
