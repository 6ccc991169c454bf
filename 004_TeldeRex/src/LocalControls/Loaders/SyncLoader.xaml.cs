/*
 * Show makes LayoutRoot visible and starts Storyboard1 at once. Hide defers the reverse by two
 * seconds through a DispatcherTimer whose tick pauses the animation and collapses the root.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using TeldeRex.ViewModel;

namespace TeldeRex.LocalControls.Loaders
{
    public partial class SyncLoader : UserControl
    {
        public SyncLoader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Запуск лоадера, начало анимации
        /// </summary>
        public void Show()
        {
            LayoutRoot.Visibility = System.Windows.Visibility.Visible;
            Storyboard1.Begin();
        }

        /// <summary>
        /// Остановка лоадера, конец анимации
        /// </summary>
        public void Hide()
        {
            // Every Hide creates a separate timer, and the tick handler stops the timer that
            // fired, so each call gives exactly one delayed collapse.
            DispatcherTimer timer = new DispatcherTimer();
            timer.Stop();
            timer.Interval = TimeSpan.FromSeconds(2);
            timer.Start();
            timer.Tick += timerTick;
        }

        void timerTick(object sender, EventArgs e)
        {
            DispatcherTimer timer = sender as DispatcherTimer;
            if (timer != null)
            {
                timer.Stop();
            }

            // Pause holds the current frame, and the Begin call in Show starts it again.
            Storyboard1.Pause();
            LayoutRoot.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
