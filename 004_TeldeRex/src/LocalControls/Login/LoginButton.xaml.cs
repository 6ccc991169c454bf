/*
 * Code-behind for a user control that only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace TeldeRex.LocalControls.Login
{
    public partial class LoginButton : UserControl
    {
        public LoginButton()
        {
            InitializeComponent();
        }
    }
}
