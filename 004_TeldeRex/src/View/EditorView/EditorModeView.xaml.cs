using System.Windows.Controls;

namespace TeldeRex.View.EditorView
{
    public partial class EditorModeView : UserControl
    {
        /// <summary>
        /// Editor screen that hosts the screen view of one screen; its DataContext is that
        /// screen's ScreenViewModel.
        /// </summary>
        public EditorModeView()
        {
            InitializeComponent();
        }
    }
}
