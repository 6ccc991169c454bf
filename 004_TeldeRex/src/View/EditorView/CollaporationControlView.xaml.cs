/*
 * Code-behind for a XAML user control; its constructor only calls InitializeComponent to build the
 * content defined in markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
namespace TeldeRex.View.EditorView
{
    public partial class CollaporationControlView : UserControl
    {
        public CollaporationControlView()
        {
            InitializeComponent();
        }
    }
}
