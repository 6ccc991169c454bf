/*
 * Forwards clicks on menu bar items to MainPageExtansions.SelectionChangedCommandExecute, passing
 * the clicked element as the sender.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using TeldeRex.Common;
using VELDATIX.Controls;
using Common.Services;
using Common.StaticInformation;
using System.Windows.Browser;
using TeldeRex.ViewModel.EditorViewModel;
using Common.Communication;
using Common.Communication.MessegeEvent;


namespace TeldeRex.LocalControls
{
    public partial class MenuBarControl : UserControl
    {
        public MenuBarControl()
        {
            InitializeComponent();
        }

        void MenuBarMenuBarItemClick(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled stops the mouse-button event from routing further up the
            // visual tree, so ancestor handlers for the same click do not run.
            e.Handled = true;
            MainPageExtansions.SelectionChangedCommandExecute(sender);
        }
    }
}
