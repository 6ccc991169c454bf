/*
 * Parses a single BrowserString into the element's Name and Address for web projects. Assigning a
 * different BrowserString stores it and runs ParseBrowserString before raising its own
 * notification, so listeners already see the updated Name and Address.
 */
using System;
using System.Runtime.Serialization;

using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
	/// <summary>
	/// Окно браузера
	/// </summary>
	[DataContract]
	[ProjectType(ProjectFilterType.Web)]
	public class BrowserWindow : ColorContainer
	{
		#region Private pole
		
		private string m_browserString;
		private string m_address;
		
		#endregion

		/// <summary>
		/// Конструктор
		/// </summary>
		public BrowserWindow()
		{
			m_browserString = "";
			m_address = "result.html";
			MultiLine = true; 
		}

		/// <summary>
		/// Цвет фона
		/// </summary>
		[Browsable(false)]
		public override OpacityColor BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		/// <summary>
		/// Строка браузера
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="brwsrstr")]
		public string BrowserString
		{
			get
			{
				return m_browserString;
			}
			set
			{
				// When the current value is null, Equals is skipped and every assignment, even of
				// null, counts as a change.
				if(m_browserString == null || !m_browserString.Equals(value))
				{
					var sOldValue = m_browserString;
					m_browserString = value;
					ParseBrowserString();
					OnPropertyChanged("BrowserString", m_browserString, sOldValue);
				}
			}
		}


		/// <summary>
		/// Адрес
		/// </summary>
		public string Address
		{
			get
			{
				return m_address;
			}
			set
			{
				if(m_address == null || !m_address.Equals(value))
				{
					var sOldValue = m_address;
					m_address = value;
					OnPropertyChanged("Address", m_address, sOldValue);
				}
			}
		}

		/// <summary>
		/// Парсер строки браузера
		/// </summary>
		private void ParseBrowserString()
		{


			// Text before " :\\" becomes Name and the rest, marker included, becomes Address:
			// "site :\\page" gives Name "site" and Address " :\\page". If there is no marker, or
			// it sits at index 0, Address is left empty.
			int iIndex = m_browserString.IndexOf(" :\\", StringComparison.OrdinalIgnoreCase);

			if (iIndex > 0)
			{
				Name = m_browserString.Substring(0, iIndex);
				Address = m_browserString.Substring(iIndex);
			}
			else
			{
				Name = m_browserString;
				Address = string.Empty;
			}

			if (Name.Length > 0)
			{
				Name = Name.Replace("http://", "");
			}

			// This Address cleanup depends on Name, not Address, being non-empty.
			if (Name.Length > 0)
			{
				Address = Address.Replace("file:///", "");
			}
		}
	}
}
