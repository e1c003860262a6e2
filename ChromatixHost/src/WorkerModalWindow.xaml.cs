/*
 * Shows a modal progress window whose title, message, progress and button states can be read and
 * set from any thread, because each accessor runs synchronously on the application dispatcher
 * through Invoke. Worker code drives the display through these properties and learns of button
 * presses through the CancelClicked and OKClicked events, which the click handlers raise on the UI
 * thread. When loaded, the window removes its system menu with user32 calls and hides its caption
 * close button.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Controls;

using RALNOZA.WPF.Controls;

namespace ChromatixHost
{
    /// <summary>
    /// Interaction logic for WorkerModalWindow.xaml
    /// </summary>
    public partial class WorkerModalWindow : QWindow
    {
        /// <summary>
        /// Win32 index for the window style in GetWindowLong and SetWindowLong, and the WS_SYSMENU
        /// style bit (0x80000).
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 524288;

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        public WorkerModalWindow()
        {
            InitializeComponent();
        }

        public event EventHandler CancelClicked;
        public event EventHandler OKClicked;

        public bool OKEnabled
        {
            get
            {
                bool value = false;
                // Invoke blocks until the lambda has run, so the captured local holds the button
                // state when it is returned; on the UI thread the lambda runs directly.
                Application.Current.Dispatcher.Invoke(new Action(() => value = OKButton.IsEnabled));
                return value;
            }
            set
            {
                Application.Current.Dispatcher.Invoke(new Action(() => OKButton.IsEnabled = value));
            }
        }
        public bool CancelEnabled
        {
            get
            {
                bool value = false;
                Application.Current.Dispatcher.Invoke(new Action(() => value = CancelButton.IsEnabled));
                return value;
            }
            set
            {
                Application.Current.Dispatcher.Invoke(new Action(() => CancelButton.IsEnabled = value));
            }
        }
        /// <summary>
        /// Hides the non-virtual base Title, so only references typed as WorkerModalWindow go
        /// through the dispatcher; a plain Window reference reaches base.Title directly.
        /// </summary>
        public String Title
        {
            get
            {
                string value = null;
                Application.Current.Dispatcher.Invoke(new Action(() => value = base.Title));
                return value;
            }
            set
            {
                Application.Current.Dispatcher.Invoke(new Action(() => base.Title = value));
            }
        }
        public String Message
        {
            get
            {
                string value = null;
                Application.Current.Dispatcher.Invoke(new Action(() => value = Text.Text));
                return value;
            }
            set
            {
                Application.Current.Dispatcher.Invoke(new Action(() => Text.Text = value));
            }
        }
        public int Progress
        {
            get
            {
                // -1 is returned while the bar is indeterminate, matching the values the setter
                // treats as indeterminate.
                int value = -1;
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    if (!ProgressBar.IsIndeterminate)
                    {
                        value = (int)ProgressBar.Value;
                    }
                }));
                return value;
            }
            set
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    // Values outside 0 to 100 switch the bar to indeterminate and leave Value
                    // untouched: 150 gives an animated bar, while 40 gives a determinate bar at
                    // 40.
                    ProgressBar.IsIndeterminate = value < 0 || value > 100;
                    if (!ProgressBar.IsIndeterminate)
                    {
                        ProgressBar.Value = value;
                    }
                }));
            }
        }

        /// <summary>
        /// Closes the window on the UI thread.
        /// </summary>
        public void Close()
        {
            // Like Title, this hides Window.Close, so a call through a Window reference skips the
            // dispatcher.
            Application.Current.Dispatcher.Invoke(new Action(() => base.Close()));
        }

        /// <summary>
        /// Cancel button has been clicked.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // The null check keeps a click with no subscriber from throwing a
            // NullReferenceException.
            if (CancelClicked != null)
            {
                CancelClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// OK button has been clicked.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (OKClicked != null)
            {
                OKClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// Window has loaded - remove the system menu.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var hwnd = new WindowInteropHelper(this).Handle;
            // Clearing the WS_SYSMENU bit removes the system menu; QWindow draws its own caption,
            // so its close button is hidden through IsCloseButtonVisible.
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);
            // Without this, QWindow's own caption would still show a close button after the system
            // menu is gone.
            IsCloseButtonVisible = false;
        }
    }
}
