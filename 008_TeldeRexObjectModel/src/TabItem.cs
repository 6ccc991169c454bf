/*
 * A single tab with a caption text, font style and font size, serialized as "t", "fst" and "fs".
 * Each setter notifies only on a real change, and a FontSize change also announces RealFontSize.
 */
using System.Runtime.Serialization;

using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
	[DataContract]
	[ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
	//Вкладка
	public class TabItem : Model
	{
		#region Private pole

		private FontStyles m_fontStyle;
		private int m_fontSize;
		private string m_text;

		#endregion

		//Конструктор
		public TabItem(string caption)
		{
			m_fontStyle = FontStyles.Normal;
			m_fontSize = 13;
			m_text = string.Empty;

			// Unlike the other fields, the caption is assigned through the Text property, so a
			// caption that differs from the initial empty text raises a Text change during
			// construction.
			Text = caption;
		}

		/// <summary>
		/// Стиль шрифта
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="fst")]
		public FontStyles FontStyle
		{
			get
			{
				return m_fontStyle;
			}
			set
			{
				if(m_fontStyle != value)
				{
					var iOldValue = m_fontStyle;
					m_fontStyle = value;
					OnPropertyChanged("FontStyle", value, iOldValue);
				}
			}
		}

		/// <summary>
		/// Размер шрифта
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="fs")]
		public int FontSize
		{
			get
			{
				return m_fontSize;
			}
			set
			{
				if(m_fontSize != value)
				{
					var iOldValue = m_fontSize;
					m_fontSize = value;
					OnPropertyChanged("FontSize", value, iOldValue);
					OnPropertyChanged("RealFontSize");
				}
			}
		}

		/// <summary>
		/// Текст
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="t")]
		public string Text
		{
			get
			{
				return m_text;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in a different
				// instance raises nothing.
				if(m_text != value)
				{
					var iOldValue = this.m_text;
					m_text = value;
					OnPropertyChanged("Text", this.m_text, iOldValue);
				}
			}
		}
	}
}
