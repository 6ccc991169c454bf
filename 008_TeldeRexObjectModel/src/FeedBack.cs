/*
 * Data types for review remarks drawn over a canvas. A FeedBack control holds lists of arrows,
 * underlines and text comments, each a FeedBackBase subclass with a colour, a line size and an
 * optional rendered View. An arrow stores a start and an end point, a line stores an ordered point
 * list, and a comment stores text at a position. Of all the setters here, only FeedBack.LineSize
 * reports changes; the part classes are plain holders. Every list is created on first read, so
 * callers can add to it without a null check.
 */
namespace TeldeRex.ObjectModel
{
	using System.Runtime.Serialization;

	using System.Windows;
	using System.Collections.Generic;

	using TeldeRex.ObjectModel.Attributes;	
	

	#region FeedBackBase

	[DataContract]
	[PropertyTemplate]
	public class FeedBackBase
	{
		#region private pole
		
		/// <summary>
		/// With EmitDefaultValue false, a colour of 0 and the zero value of IconSizes are left out
		/// of the serialized data.
		/// </summary>
		private int m_color;
		private IconSizes m_iconSize;
		/// <summary>
		/// View has no DataMember attribute, so the rendered element stays out of the data contract
		/// and is held only in memory next to the serialized colour and size.
		/// </summary>
		private UIElement m_view = null;

		#endregion

		/// <summary>
		/// Цвет объекта
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="col")]
		public int Color
		{
			get
			{
				return m_color;
			}
			set
			{
				m_color = value;
			}
		}

		/// <summary>
		/// Размер отрисовки ошибки
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="ls")]
		public IconSizes LineSize
		{
			get
			{
				return m_iconSize;
			}
			set
			{
				m_iconSize = value;
			}
		}

		/// <summary>
		/// Отрисованное предствление
		/// </summary>
		public UIElement View
		{
			get
			{
				return m_view;
			}
			set
			{
				m_view = value;
			}
		}
	}
	#endregion FeedBackBase

	#region FeedBackArrow

	[DataContract]
	[PropertyTemplate]
	public class FeedBackArrow : FeedBackBase
	{
		#region private pole
		
		private Point m_startPoint;
		private Point m_endPoint;

		#endregion

		/// <summary>
		/// Стартовая точка рисования
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="sp")]
		public Point StartPoint
		{
			get
			{
				return m_startPoint;
			}
			set
			{
				m_startPoint = value;
			}
		}

		/// <summary>
		/// Конечная точка рисования
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="ep")]
		public Point EndPoint
		{
			get
			{
				return m_endPoint;
			}
			set
			{
				m_endPoint = value;
			}
		}
	}

	#endregion FeedBackArrow

	#region FeedBackLine

	[DataContract]
	[PropertyTemplate]
	public class FeedBackLine : FeedBackBase
	{
		#region private pole
		
		private List<Point> m_points;

		#endregion

		/// <summary>
		/// Список точек
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="lns")]
		public List<Point> Points
		{
			get
			{
				// The getter never returns null: a null field, including one set to null through
				// the setter, is replaced with a new empty list on the next read.
				return m_points ?? (m_points = new List<Point>());
			}
			set
			{
				m_points = value;
			}
		}
	}

	#endregion FeedBackLine

	#region FeedBackComment

	[DataContract]
	[PropertyTemplate]
	public class FeedBackComment : FeedBackBase
	{
		#region private pole

		private string m_text;
		private Point m_position;

		#endregion

		/// <summary>
		/// Текст сообщения
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="txt")]
		public string Text
		{
			get
			{
				return m_text;
			}
			set
			{
				m_text = value;
			}
		}

		/// <summary>
		/// Позиция начала рисования
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="pos")]
		public Point Position
		{
			get
			{
				return m_position;
			}
			set
			{
				m_position = value;
			}
		}
	}

	#endregion FeedBackComment

	#region FeedBack
    
	[DataContract]
	[PropertyTemplate]
	/// <summary>
	/// Содержит информацию о замечании
	/// </summary>
	public class FeedBack : ColorControl
	{
		#region private pole
		
		/// <summary>
		/// Backs the control's own LineSize, which starts at IconSizes.Normal and is separate from
		/// the LineSize on each part.
		/// </summary>
		private IconSizes m_iconSize;
		private List<FeedBackArrow> m_arrows;
		private List<FeedBackLine> m_lines;
		private List<FeedBackComment> m_comments;		
		/// <summary>
		/// m_elementSize, m_position, m_autoSize and m_backColor back properties with no DataMember
		/// attribute and no change notification, so they stay out of the data contract.
		/// </summary>
		private Size m_elementSize;
		private Position m_position;
		private bool m_autoSize;
		private int m_backColor;

		#endregion

		#region public properties

		/// <summary>
		/// Конструктор
		/// </summary>
		public FeedBack() : base()
		{
			// The field is set directly, so construction raises no LineSize change.
			this.m_iconSize = IconSizes.Normal;

            this.ControlType = "FeedBack";
		}

		/// <summary>
		/// Размер контрола
		/// </summary>
		public Size ElementSize
		{
			get
			{
				return m_elementSize;
			}
			set
			{
				m_elementSize = value;
			}
		}

		/// <summary>
		/// Позиция на канве
		/// </summary>
		public Position PositionForPropertyGrid
		{
			get
			{
				return m_position;
			}
			set
			{
				m_position = value;
			}
		}

		/// <summary>
		/// Размер по содержимому
		/// </summary>
		public bool AutoSize
		{
			get
			{
				return m_autoSize;
			}
			set
			{
				m_autoSize = value;
			}
		}

		/// <summary>
		/// Цвет фона
		/// </summary>
		public virtual int BackColor
		{
			get
			{
				return m_backColor;
			}
			set
			{
				m_backColor = value;
			}
		}

		#endregion

		#region public properties

		/// <summary>
		/// Размер отрисовки ошибки
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="lnsz")]
		[Browsable(true, Order = 5)]
		public IconSizes LineSize
		{
			get
			{
				return m_iconSize;
			}
			set
			{
				// The only FeedBack setter that reports changes, passing the new and previous
				// sizes.
				if(m_iconSize != value)
				{
					var iOldValue = m_iconSize;
					m_iconSize = value;
					OnPropertyChanged("LineSize", value, iOldValue);
				}
			}
		}

		/// <summary>
		/// Список стрелок
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="arws")]
		public List<FeedBackArrow> Arrows
		{
			get
			{
				// Arrows, Lines and Comments use the same lazy creation as Points: they never
				// return null, and a null assigned through a setter becomes an empty list on the
				// next read.
				return m_arrows ?? (m_arrows = new List<FeedBackArrow>());
			}
			set
			{
				m_arrows = value;
			}
		}

		/// <summary>
		/// Список подчерков
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="lns")]
		public List<FeedBackLine> Lines
		{
			get
			{
				return m_lines ?? (m_lines = new List<FeedBackLine>());
			}
			set
			{
				m_lines = value;
			}
		}

		/// <summary>
		/// Список текстовых сообщений 
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="cmts")]
		public List<FeedBackComment> Comments
		{
			get
			{
				return m_comments ?? (m_comments = new List<FeedBackComment>());
			}
			set
			{
				m_comments = value;
			}
		}

		#endregion
	}
	#endregion FeedBack

}
