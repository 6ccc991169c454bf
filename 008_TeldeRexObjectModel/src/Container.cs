/*
 * The abstract base for elements that hold other controls. It adds vertical and horizontal scroll
 * flags, serialized as "vs" and "hs", which notify listeners only when they flip.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
	[DataContract]
	/// <summary>
	/// Контейнер содержащий список других контролов
	/// </summary>
	public abstract class Container : BaseElement
	{
		#region Private pole

		private bool m_hasVerticalScroll;
		private bool m_hasHorizontalScroll;

		#endregion


		#region public properties

		/// <summary>
		/// Наличие вертикального скрола
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="vs")]
		[Browsable(true, Order = 49)]
		public virtual bool HasVerticalScroll
		{
			get
			{
				return m_hasVerticalScroll;
			}
			set
			{
				if(m_hasVerticalScroll != value)
				{
					m_hasVerticalScroll = value;
					// Passing !value as the old value is exact, because a bool setter only reaches
					// this line when the value flipped.
					OnPropertyChanged("HasVerticalScroll", value, !value);
				}
			}
		}

		/// <summary>
		/// Наличие горизонтального скрола
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name="hs")]
		[Browsable(true, Order = 50)]
		public bool HasHorizontalScroll
		{
			get
			{
				return m_hasHorizontalScroll;
			}
			set
			{
				if(m_hasHorizontalScroll != value)
				{
					m_hasHorizontalScroll = value;
					OnPropertyChanged("HasHorizontalScroll", value, !value);
				}
			}
		}

		#endregion
	}
}
