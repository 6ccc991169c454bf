/*
 * Shows or hides the sync loader whenever a ShowSyncLoaderEvent arrives through the shared
 * messenger, and plays the Hide or Show storyboard as the toggle button is checked or unchecked.
 * The subscription is made in the constructor, before InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using TeldeRex.LocalControls.Loaders;
using Common.Communication;
using Common.Communication.MessegeEvent;

namespace TeldeRex.LocalControls
{
    public partial class ScreenProppertyPanel : UserControl
    {
        public ScreenProppertyPanel()
        {
            Messenger.Current.GetEvent<ShowSyncLoaderEvent>().Subscribe(IsLoaderVisible, true);

            InitializeComponent();
            // The grid needs at least five column definitions, or this indexer throws; the fifth
            // column starts at zero width.
            HiddenPanel.ColumnDefinitions[4].Width = new GridLength(0);
        }

        private void IsLoaderVisible(bool isVisible)
        {
            if(isVisible)
                SyncLoaderControl.Show();
            else
                SyncLoaderControl.Hide();
        }

        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            Hide.Begin();
        }

        private void ToggleButton_OnUnchecked(object sender, RoutedEventArgs e)
        {
            Show.Begin();
        }
    }
}
