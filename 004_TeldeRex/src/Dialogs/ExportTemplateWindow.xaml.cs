using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using TeldeRex.LocalControls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.Dialogs
{
	/// <summary>
	/// Asks for the name, gallery category, description and access of a screen shared as a
	/// template; OK passes them to Completed.
	/// </summary>
	public partial class ExportTemplateWindow : ChildWindow
	{
		public event ShareTemplateCompleteEventHandler Completed;

		public ExportTemplateWindow()
		{
			InitializeComponent();
			// "All" is the gallery's filter, not a category a template belongs to.
			foreach (var category in Enum.GetValues(typeof(GalleryTemplateCategory)).Cast<GalleryTemplateCategory>().Where(c => c != GalleryTemplateCategory.All))
			{
				Category.Items.Add(category);
			}
			Category.SelectedIndex = 0;
		}

		/// <summary>
		/// A template needs a name; without one the window stays open and says so.
		/// </summary>
		private void ButtonOkClick(object sender, RoutedEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(TemplateName.Text))
			{
				InvalidName.Visibility = Visibility.Visible;
				return;
			}
			if (Completed != null)
				Completed(this, TemplateName.Text.Trim(), (int)(GalleryTemplateCategory)Category.SelectedItem, Description.Text, privateTemplate.IsChecked == true);
			this.DialogResult = true;
		}

		private void ButtonCancelClick(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		private void TemplateNameGotFocus(object sender, RoutedEventArgs e)
		{
			InvalidName.Visibility = Visibility.Collapsed;
		}
	}
}
