/*
 * Code-behind for the chat control view; its constructor only builds the components declared in
 * its XAML, and nothing else runs here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TeldeRex.View.EditorView
{
    public partial class ChatControlView
    {
        public ChatControlView()
        {
            InitializeComponent();
        }
    }
}
