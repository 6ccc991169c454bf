using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using TeldeRex.ViewModel.MenuBar;
using TeldeRex.ViewModel.ViewModelsLocator;
using TeldeRex.ViewModel.DialogsLocator;
using TeldeRex.Common.Command;
using TeldeRex.Common;
using VELDATIX.Controls;
using Common.StaticInformation.ResourceStrings;
using TeldeRex.ViewModel.ExportToPrinting.PdfAndPrint;
using Common.Services;
using Common.StaticInformation;
using System.Windows.Browser;
using Common.StaticInformation.Locations;
using TeldeRex.ViewModel.EditorViewModel;
using Common.Helpers.Parsing;
using Common.Communication;
using Common.Communication.MessegeEvent;
using ExtensionMethods;


namespace TeldeRex.LocalControls
{
    public partial class MenuBarControl : UserControl
    {
        public MenuBarControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Marking the click handled keeps it from bubbling to parent elements; the selected menu
        /// item is then handed to MainPageExtansions.SelectionChangedCommandExecute.
        /// </summary>
        void MenuBarMenuBarItemClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            MainPageExtansions.SelectionChangedCommandExecute(sender);
        }
    }
}
