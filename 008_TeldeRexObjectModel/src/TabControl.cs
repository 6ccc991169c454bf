/*
 * A tab container for desktop and web projects that owns an ordered collection of TabItem objects,
 * the index of the selected tab, the tab orientation, a font style and size, and its own
 * background colour. A new instance starts with three tabs and the same Normal style and size 13
 * that each TabItem starts with. Each setter compares with the stored value and notifies only on a
 * change.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
	[DataContract]
	[ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
	/// <summary>
	/// Содержит вкладки TabItem.
	/// </summary>
	public class TabControl : Container
	{
		#region Private pole
		
		private Collection<TabItem> m_tabs;
		private int m_selection;
		private TabOrientation m_orientation;
		private FontStyles m_fontStyle;
		private int m_fontSize;
		private OpacityColor m_backColor;

		#endregion
		
		#region public properties
		
		/// <summary>
		/// Вкладки
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="tabs")]
		public Collection<TabItem> Tabs
		{
			get
			{
				return m_tabs;
			}
			set
			{
				// Only replacing the whole collection notifies; Collection<T> raises no events, so
				// adding or removing tabs inside it is not reported here.
				if(m_tabs != value)
				{
					var iOldValue = m_tabs;
					m_tabs = value;
					OnPropertyChanged("Tabs", m_tabs, iOldValue);
				}
			}
		}

		/// <summary>
		/// Выбранная вкладка
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="selected")]
		public int Selection
		{
			get
			{
				return m_selection;
			}
			set
			{
				// Selection is a plain int index compared with Equals and stored as given; the
				// setter does not relate it to Tabs.
				if(!m_selection.Equals(value))
				{
					var iOldValue = m_selection;
					m_selection = value;
					OnPropertyChanged("Selection", m_selection, iOldValue);
				}
			}
		}

		/// <summary>
		/// Ориентация вкладок
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="or")]
		[Browsable(true, Order = 5)]
		public TabOrientation Orientation
		{
			get
			{
				return m_orientation;
			}
			set
			{
				if(m_orientation != value)
				{
					var iOldValue = m_orientation;
					m_orientation = value;
					OnPropertyChanged("Orientation", m_orientation, iOldValue);
				}
			}
		}

		/// <summary>
		/// Стили стиля шрифта
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="fstl")]
		[Browsable(true, Order = 6)]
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
		[DataMember(EmitDefaultValue = false, Name="fsz")]
		[Browsable(true, Order = 7)]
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
					// RealFontSize is announced without values, so anything bound to that name
					// refreshes whenever FontSize changes.
					OnPropertyChanged("RealFontSize");
				}
			}
		}
		
		[DataMember(EmitDefaultValue = false, Name="bc")]
		[Browsable(true, Order = 8)]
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
		#endregion

		/// <summary>
		/// Конструктор
		/// </summary>
		public TabControl()
		{
			// Fields are assigned directly, so no notifications fire here. A new TabControl has
			// Tabs.Count 3 with the texts "TabItem1" to "TabItem3" and Selection 0.
			m_tabs = new Collection<TabItem> {new TabItem("TabItem1"), new TabItem("TabItem2"), new TabItem("TabItem3")};
			m_fontStyle = FontStyles.Normal;
			m_fontSize = 13;
		}
	}
}
