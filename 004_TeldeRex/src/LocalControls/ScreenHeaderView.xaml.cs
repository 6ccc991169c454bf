/*
 * A screen header that switches between MouseOver and Normal visual states on hover. Its delete
 * click asks the bound ScreenViewModel to remove the screen.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using TeldeRex.ViewModel.EditorViewModel;

namespace TeldeRex.LocalControls
{
	public partial class ScreenHeaderView : UserControl
	{
		public ScreenHeaderView()
		{
			InitializeComponent();
		}

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            VisualStateManager.GoToState(this, "MouseOver", true);
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            VisualStateManager.GoToState(this, "Normal", true);
        }

        private void DeleteScreenClick(object sender, RoutedEventArgs e)
        {
            // If DataContext is not a ScreenViewModel, the click does nothing.
            var viewModel = DataContext as ScreenViewModel;
            if (viewModel != null) viewModel.OnRemoved();
        }
	}
}
