/*
 * Toggles a loader overlay from messenger events. A ShowMockupLoaderEvent carrying true makes
 * LayoutRoot visible and starts Storyboard1, and one carrying false stops the animation and
 * collapses the root.
 */
using System.Windows.Controls;

using Common.Communication;
using Common.Communication.MessegeEvent;


namespace TeldeRex.LocalControls.Loaders
{
    public partial class MockupLoader : UserControl
    {
        public MockupLoader()
        {
            InitializeComponent();
            Messenger.Current.GetEvent<ShowMockupLoaderEvent>().Subscribe((a) =>
            {
                if (a)
                {
                    LayoutRoot.Visibility = System.Windows.Visibility.Visible;
                    Storyboard1.Begin();
                }
                else
                {
                    // Stop returns the animated properties to their base values before the root is
                    // hidden.
                    Storyboard1.Stop();
                    LayoutRoot.Visibility = System.Windows.Visibility.Collapsed;
                }
            }, true);;
        }
    }
}
