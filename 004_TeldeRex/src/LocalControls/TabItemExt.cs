using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TeldeRex.LocalControls
{
	/// <summary>
	/// A content control used to represent a tab with a specific header
	/// and content as defined in TabItem class.
	/// </summary>
	public class TabItemExt : TabItem
	{
		/// <summary>
		/// Both properties default to null, so a tab with no geometry set draws no header icon from
		/// them.
		/// </summary>
		public static readonly DependencyProperty HeaderPathDataProperty = DependencyProperty.Register("HeaderPathData", typeof(Geometry), typeof(TabItemExt), new PropertyMetadata(null));
		public static readonly DependencyProperty HeaderPathDataUnselectedProperty = DependencyProperty.Register("HeaderPathDataUnselected", typeof(Geometry), typeof(TabItemExt), new PropertyMetadata(null));

		public Geometry HeaderPathData
		{
			get { return (Geometry)GetValue(HeaderPathDataProperty); }
			set { SetValue(HeaderPathDataProperty, value); }
		}

		public Geometry HeaderPathDataUnselected
		{
			get { return (Geometry)GetValue(HeaderPathDataUnselectedProperty); }
			set { SetValue(HeaderPathDataUnselectedProperty, value); }
		}

	}
}
