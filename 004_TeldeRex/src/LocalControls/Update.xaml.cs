/*
 * User control whose Yes button forwards its click to subscribers as UpdateClick, while the No
 * button only starts Storyboard2 from the markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TeldeRex.LocalControls
{
    public partial class Update : UserControl
    {
        public event RoutedEventHandler UpdateClick;

        public Update()
        {
            InitializeComponent();
        }

        private void ButtonYesClick(object sender, RoutedEventArgs e)
        {
            // Nothing is raised when no handler is attached, and the original event arguments are
            // passed on with this control as sender.
            if (UpdateClick != null)
                UpdateClick(this, e);
        }

        private void ButtonNoClick(object sender, RoutedEventArgs e)
        {
            Storyboard2.Begin();
        }
    }
}
