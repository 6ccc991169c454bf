/*
 * A tools panel that expands its content while the pointer moves over it and collapses back to a
 * button when the pointer leaves. Tool selection is forwarded to the PresentationToolsViewModel in
 * DataContext. The cast there throws if DataContext holds another type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using TeldeRex.Controls;
using TeldeRex.ViewModel.EditorViewModel;

namespace TeldeRex.LocalControls
{
	public partial class PresentationTools : UserControl
	{
		public PresentationTools()
		{
			InitializeComponent();
		}

        private void GridMouseMove(object sender, MouseEventArgs e)
        {

            // Runs on every move event, not just on entry, so the content is reshown even if it
            // was collapsed while the pointer was still inside.
            panelButton.Visibility = Visibility.Collapsed;
            PanelContent.Visibility = Visibility.Visible;
        }

        private void GridMouseLeave(object sender, MouseEventArgs e)
        {

            PanelContent.Visibility = Visibility.Collapsed;
            panelButton.Visibility = Visibility.Visible;

        }

        /// <summary>
        /// The chosen tool item goes to the view model's SelectionChangedCommand.
        /// </summary>
        private void ToolsSelectionChanged(object sender, SelectionArgs e)
        {
            ((PresentationToolsViewModel)DataContext).SelectionChangedCommand.Execute(sender);
        }

	}
}
