/*
 * Shows a message by starting the ShowNotification storyboard. A seven-second DispatcherTimer then
 * starts HideNotification. Each Show call creates its own timer, so overlapping calls each trigger
 * a hide seven seconds after their own call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace TeldeRex.LocalControls
{
    public partial class Notification : UserControl
    {
        public Notification()
        {
            InitializeComponent();
        }

        public void Show(string message)
        {
            Message.Text = message;
            ShowNotification.Begin();


            DispatcherTimer dt= null;
            dt = new DispatcherTimer { Interval = TimeSpan.FromSeconds(7) };
            dt.Tick += DtOnTick;
            dt.Start();
        }

        private void DtOnTick(object o, EventArgs eventArgs)
        {
            // The timer detaches itself after one tick, so each Show leads to exactly one hide.
            var dt = o as DispatcherTimer;
            if (dt != null)
            {
                dt.Stop();
                dt.Tick -= DtOnTick;
            }
            HideNotif();
        }

        private void HideNotif()
        {
            HideNotification.Begin();
        }
    }
}
