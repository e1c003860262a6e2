/*
 * Shows a modal status message over the application's main window, then fades it out and closes it
 * after a delay kept within 1 to 5 seconds. The constructor sets the text and title and starts a
 * DispatcherTimer before showing the dialog. When the timer ticks, it stops and starts a
 * one-second opacity animation to zero, and the end of that animation closes the window.
 */
using RalnoZa;
using RALNOZA.WPF.Controls;
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace ChromatixExtension
{
    /// <summary>
    /// Interaction logic for AWBPopupNotification.xaml
    /// </summary>
    public partial class AWBPopupNotification : QWindow
    {
        public AWBPopupNotification(string message, string title = "Status", double displayTimeInSec = 2.5)
        {
            InitializeComponent();

            // A null message returns before the timer starts and before the window is shown, so
            // nothing appears.
            if(message == null)
            {
                return;
            }

            textBlockMessage.Text = message;
            this.Title = title == null ? "Status" : title;
            // Values below 1.0 fall back to 2.5 and values above 5.0 are capped, so 0.5 gives 2.5,
            // 7 gives 5 and 3 stays 3.
            this.DisplayTimeInSec = (displayTimeInSec < 1.0) ? 2.5 : ((displayTimeInSec > 5.0) ? 5.0 : displayTimeInSec);
            Timer = new DispatcherTimer();
            Timer.Interval = TimeSpan.FromSeconds(this.DisplayTimeInSec);
            Timer.Tick += new EventHandler(Timer_Tick);
            Timer.Start();

            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(
                delegate ()
                {
                    this.Owner = Application.Current.MainWindow;
                    this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    // ShowDialog blocks the constructor until the window closes, which is why the
                    // timer is started first. The modal loop keeps pumping dispatcher messages, so
                    // Tick still fires.
                    this.ShowDialog();
                })
            );
        }

        private DispatcherTimer Timer { get; set; }

        private double DisplayTimeInSec { get; set; }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps later ticks from starting a second fade on a window that is
            // already closing.
            Timer.Stop();
            var animation = new DoubleAnimation(0, TimeSpan.FromSeconds(1));
            animation.Completed += Animation_Completed;
            this.BeginAnimation(UIElement.OpacityProperty, animation);
        }

        private void Animation_Completed(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
