/*
 * Code-behind for a user control that does nothing beyond loading its XAML layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TeldeRex.View
{
    public partial class ChatControlView : UserControl
    {
        public ChatControlView()
        {
            InitializeComponent();
        }
    }
}
