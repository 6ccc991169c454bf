/*
 * Flags for a window's title-bar buttons and status bar: Turn, Minimize, Close, StatusBar and Fix,
 * all true after construction. Each setter notifies with the new and previous value only when its
 * flag flips. Turn, Minimize, Close and StatusBar are serialized with EmitDefaultValue false, so
 * only the flags that are true are written.
 */
using System.Runtime.Serialization;

using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
	[DataContract]
	//кнопки, панели и тп
	public class WindowButtons : Model
	{
		#region Private pole
		
		private bool m_turn;
		private bool m_minimize;
		private bool m_close;
		private bool m_fix;
		private bool m_hasStatusBar;

		#endregion

		/// <summary>
		/// Кнопка развертывания окна
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="tr")]
		public bool Turn
		{
			get
			{
				return m_turn;
			}
			set
			{
				if(m_turn != value)
				{
					var iOldValue = m_turn;
					m_turn = value;
					OnPropertyChanged("Turn", value, iOldValue);
				}
			}
		}

		[DataMember(EmitDefaultValue = false, Name="mn")]
		/// <summary>
		/// Кнопка 'Свернуть окно'
		/// </summary>
		public bool Minimize
		{
			get
			{
				return m_minimize;
			}
			set
			{
				if(m_minimize != value)
				{
					var iOldValue = m_minimize;
					m_minimize = value;
					OnPropertyChanged("Minimize", value, iOldValue);
				}
			}
		}

		[DataMember(EmitDefaultValue = false, Name="cl")]
		/// <summary>
		/// Кнопка закрытия окна
		/// </summary>
		public bool Close
		{
			get
			{
				return m_close;
			}
			set
			{
				if(m_close != value)
				{
					var iOldValue = m_close;
					m_close = value;
					OnPropertyChanged("Close", value, iOldValue);
				}
			}
		}

		[DataMember(EmitDefaultValue = false, Name="hssttbr")]
		/// <summary>
		/// Наличие строки состояния
		/// </summary>
		public bool StatusBar
		{
			get
			{
				return m_hasStatusBar;
			}
			set
			{
				if(m_hasStatusBar != value)
				{
					m_hasStatusBar = value;
					// !value serves as the old value because the setter only reaches this line
					// when the flag flipped.
					OnPropertyChanged("StatusBar", value, !value);
				}
			}
		}

		/// <summary>
		///  Кнопка зафиксировать/открепить окно
		/// </summary>
		public bool Fix
		{
			// Fix has no DataMember attribute, so unlike the other four flags it is not part of
			// the data contract.
			get
			{
				return m_fix;
			}
			set
			{
				if(m_fix != value)
				{
					var iOldValue = m_fix;
					m_fix = value;
					OnPropertyChanged("Fix", value, iOldValue);
				}
			}
		}


		/// <summary>
		///  Конструктор
		/// </summary>
		public WindowButtons()
		{
			// Fields are set directly, so no notifications fire while the defaults are applied.
			m_turn = true; 
			m_minimize = true; 
			m_close = true; 
			m_fix = true; 
			m_hasStatusBar = true;
		}
	}
}
