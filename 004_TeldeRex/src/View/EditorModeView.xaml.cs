/*
 * Code-behind for the editor mode view, whose constructor only loads its XAML content.
 */
using System.Windows.Controls;

namespace TeldeRex.View
{
    public partial class EditorModeView : UserControl
    {
        public EditorModeView()
        {
            InitializeComponent();
        }
    }
}
