namespace RalnoZa
{
    using System;
    using System.Windows;
    using System.Windows.Interop;
    using System.Windows.Input;
    using System.Windows.Threading;
    using System.ComponentModel;

    /// <summary>
    /// This is the Container for the dockable window. 
    /// Master window is in a docking container which contains 
    /// any number of dockable regions. 
    /// </summary>
    public partial class DockingWindow : RALNOZA.WPF.Controls.QWindow
    {
        /// <summary>
        /// Constant for Mouse offset X.
        /// </summary>
        private const double MOUSE_OFFSET_X = 25;

        /// <summary>
        /// Constant for Mouse offset Y.
        /// </summary>
        private const double MOUSE_OFFSET_Y = 15;

        /// <summary>
        /// Constant for Drag Window Opacity.
        /// </summary>
        private const double DRAG_OPACITY = 0.3;

        /// <summary>
        /// Windows variable. WM_MOVING.
        /// </summary>
        private const int WM_MOVING = 0x216;

        /// <summary>
        /// Windows variable. WM_EXITSIZEMOVE.
        /// </summary>
        private const int WM_EXITSIZEMOVE = 0x232;

        /// <summary>
        /// Mouse Position when pressed down.
        /// </summary>
        private Point m_mouseDownPos;

        /// <summary>
        /// Position of the Mouse from top left of this form.
        /// </summary>
        private Point m_mouseOffset;

        /// <summary>
        /// If We are currently draging the Window.
        /// </summary>
        private bool m_dragging;

        /// <summary>
        /// Reference to the Manager.
        /// </summary>
        private DockingManager m_manager;

        /// <summary>
        /// Number of times lost the Mouse.
        /// </summary>
        private int m_lostCount;

        /// <summary>
        /// DockingWindow.
        /// </summary>
        /// <param name="host">Root stack container.</param>
        /// <param name="width">Window width.</param>
        /// <param name="height">Window height.</param>
        /// <param name="dragging">If the Window is being dragged.</param>
        internal DockingWindow(DockingHost host, double width, double height, bool dragging)
        {
            this.InitializeComponent();

            m_lostCount = 0;
            // A torn-out host is no longer pinned in the main window.
            host.PinState = DockingHost.PinStateValue.None;
            m_manager = host.Manager;

            this.Title = host.Title;

            // Parent to the main window.
            this.Owner = Application.Current.MainWindow;

            // Raw screen position from the hook; it is divided by the DPI scale below to get WPF
            // units.
            m_mouseDownPos = GlobalMouseHook.Position;

            // Forcing the Location of the Window we are pulling out.
            if (dragging) {
                // Check for Scaling.
                PresentationSource source = PresentationSource.FromVisual(m_manager);
                // M11 and M22 are the device scale factors. At 150% scaling they are 1.5, so a
                // pointer at x 600 gives Left 600/1.5 - 25 = 375.
                double dpiX = source.CompositionTarget.TransformToDevice.M11;
                double dpiY = source.CompositionTarget.TransformToDevice.M22;
                // Puts the pointer 25,15 units inside the window's top-left corner, the same
                // offset kept in m_mouseOffset.
                this.Left = ( m_mouseDownPos.X / dpiX ) - MOUSE_OFFSET_X;
                this.Top = ( m_mouseDownPos.Y / dpiY ) - MOUSE_OFFSET_Y;
            }

            this.Width = width;
            this.Height = height;

            this.RootHost = host;

            this.WindowStartupLocation = WindowStartupLocation.Manual;

            this.IsCloseButtonVisible = host.CanClose;

            m_mouseOffset = new Point(MOUSE_OFFSET_X, MOUSE_OFFSET_Y);
            m_dragging = dragging;

            // Registered last, so the manager sees a fully set-up window.
            m_manager.AddWindow(this);
        }

        /// <summary>
        /// Root container.
        /// </summary>
        public DockingHost RootHost
        {
            get
            {
                return this.Content as DockingHost;
            }
            set
            {
                this.Content = value;
            }
        }

        // Sets the Title of the A TabItem inside the Docking Host.
        public void SetTitle(string title, FrameworkElement content)
        {
            this.RootHost.SetTitle(title, content);
        }

        /// <summary>
        /// Closes all opened tabs.
        /// </summary>
        public void CloseAll()
        {
            if (Content is DockingHost) {
                (Content as DockingHost).CloseAll();
            }
        }

        /// <summary>
        /// Cancels the Mouse.
        /// </summary>
        private void MouseCancel()
        {
            m_lostCount = 0;

            // Unhooked before ReleaseMouseCapture, so the release does not re-enter
            // Window_LostMouseCapture and capture again.
            LostMouseCapture -= Window_LostMouseCapture;
            ReleaseMouseCapture();
            MouseLeftButtonUp -= Window_MouseLeftButtonUp;
            MouseMove -= Window_MouseMove;

            Opacity = 1;

            // Cleared last, so later moves do not send drag-over to the manager.
            m_dragging = false;
        }

        /// <summary>
        /// When loaded.
        /// </summary>
        /// <param name="sender">Object calling this event.</param>
        /// <param name="e">Event Arguments.</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The drag only continues if the button is still held when the window appears;
            // otherwise the window just stays floating.
            if (Mouse.LeftButton == MouseButtonState.Pressed && m_dragging) {

                // Check for Scaling.
                PresentationSource source = PresentationSource.FromVisual(m_manager);
                double dpiX = source.CompositionTarget.TransformToDevice.M11;
                double dpiY = source.CompositionTarget.TransformToDevice.M22;
                // Read the position again, because the pointer may have moved between construction
                // and load.
                m_mouseDownPos = GlobalMouseHook.Position;
                this.Left = m_mouseDownPos.X / dpiX - MOUSE_OFFSET_X;
                this.Top = m_mouseDownPos.Y / dpiY - MOUSE_OFFSET_Y;

                m_mouseOffset = new Point(MOUSE_OFFSET_X, MOUSE_OFFSET_Y);

                MouseLeftButtonUp += Window_MouseLeftButtonUp;

                MouseMove += Window_MouseMove;
                LostMouseCapture += Window_LostMouseCapture;

                Opacity = DRAG_OPACITY;

                try {
                    // An empty Background-priority invoke lets pending dispatcher work, such as
                    // layout and rendering, finish before capture is taken. Exceptions are
                    // ignored.
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate
                    {
                    }));
                }
                catch {
                }

                // Subscribed once only, so Window_LostMouseCapture runs once for each capture
                // loss and m_lostCount goes up by one.
                LostMouseCapture -= Window_LostMouseCapture;
                LostMouseCapture += Window_LostMouseCapture;
                CaptureMouse();
            }
        }

        /// <summary>
        /// Have lost the Mouse.
        /// </summary>
        /// <param name="sender">Object calling this event.</param>
        /// <param name="e">Event Arguments.</param>
        private void Window_LostMouseCapture(object sender, MouseEventArgs e)
        {
            // Race condition between multiple events.
            m_lostCount++;
            // Takes capture back while the button is held, but stops after 10 losses in a row and
            // treats that as a release. Moves, enters and activation reset the count.
            if (Mouse.LeftButton == MouseButtonState.Pressed && m_lostCount < 10) {
                CaptureMouse();
            }
            else {
                // Null arguments are allowed, because the handler never reads its parameters.
                Window_MouseLeftButtonUp(null, null);
            }
        }

        /// <summary>
        /// Moving the Mouse.
        /// </summary>
        /// <param name="sender">Object calling this event.</param>
        /// <param name="e">Event Arguments.</param>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            // A move means capture is working, so the loss count starts again.
            m_lostCount = 0;
            if (Mouse.LeftButton == MouseButtonState.Pressed) {

                // Check for Scaling.
                PresentationSource source = PresentationSource.FromVisual(m_manager);
                double dpiX = source.CompositionTarget.TransformToDevice.M11;
                double dpiY = source.CompositionTarget.TransformToDevice.M22;

                Point mouse = GlobalMouseHook.Position;
                // The window follows the pointer at the fixed offset, converted from device pixels
                // to WPF units.
                this.Left = mouse.X / dpiX - m_mouseOffset.X;
                this.Top = mouse.Y / dpiY - m_mouseOffset.Y;

                if (!m_dragging) {
                    // Have to Move a certain distance before allow Dragging.
                    Vector v = this.m_mouseDownPos - mouse;
                    // The drag starts only once the pointer moves past the system drag threshold
                    // in either axis. This comparison uses raw device pixels.
                    if (Math.Abs(v.X) > SystemParameters.MinimumHorizontalDragDistance ||
                         Math.Abs(v.Y) > SystemParameters.MinimumVerticalDragDistance) {
                        m_dragging = true;
                        Opacity = DRAG_OPACITY;
                    }
                }
            }
            else {
                // The button was released without an up event reaching this window, so the drag
                // state is cleared.
                MouseCancel();
            }
            // The manager is told about the drag even on the pass that started it.
            if (m_dragging) {
                m_manager.DoDragOver(this);
            }
        }

        /// <summary>
        /// Mouse entered the Window.
        /// </summary>
        /// <param name="sender">Object calling this event.</param>
        /// <param name="e">Event Arguments.</param>
        private void Window_MouseEnter(object sender, MouseEventArgs e)
        {
            m_lostCount = 0;
            // Entering the window with the button up means an earlier release was missed.
            if (Mouse.LeftButton != MouseButtonState.Pressed) {
                MouseCancel();
            }
        }

        /// <summary>
        /// Window Mouse Left Button Up.
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Mouse Button Event Arguments.</param>
        private void Window_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            m_lostCount = 0;
            Opacity = 1;
            if (m_dragging) {
                // Were dragging so we have finished. Note this will 
                // also called after the move hook below has 
                // actioned the drop.
                MouseCancel();
                // MouseCancel runs first, so the capture and handlers are gone before the manager
                // changes the docking layout.
                m_manager.DoDrop(this);
            }
            else {
                MouseCancel();
            }
        }

        /// <summary>
        /// Window Activated.
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Event Argument.</param>
        private void Window_Activated(object sender, EventArgs e)
        {
            m_lostCount = 0;
            // Activating a floating window selects its content in the manager.
            m_manager.SetSelection(RootHost.DockContent);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (Content != null) {
                // The second argument is false for a close started by the window itself; its
                // meaning is set by DockingManager.Close.
                m_manager.Close(Content as DockingHost, false);
            }
        }

        /// <summary>
        /// Called after the window handles has been Created.
        /// </summary>
        /// <param name="args">Event Arguments.</param>
        protected override void OnSourceInitialized(EventArgs args)
        {
            // Hook to decide when mouse up is finished so to action the drop.
            try {
                // Handles exist from here on, so the hook can be attached. Any failure is ignored,
                // and then window-manager drags trigger no docking.
                base.OnSourceInitialized(args);
                ((HwndSource)PresentationSource.FromVisual(this)).AddHook(new HwndSourceHook(this.MoveHook));
            }
            catch {
            }
        }

        /// <summary>
        /// Window Hook.
        /// </summary>
        /// <param name="hwnd">Window</param>
        /// <param name="msg">Message</param>
        /// <param name="wParam">Window Parameter</param>
        /// <param name="lParam">Object Parameter</param>
        /// <param name="handeled">If the Event has been handeled.</param>
        /// <returns>Result for this Event.</returns>
        private IntPtr MoveHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handeled)
        {
            // Covers drags done by the system through the title bar, which bypass the WPF mouse
            // handlers above.
            if (msg == WM_MOVING) {
                Opacity = DRAG_OPACITY;
                m_manager.DoDragOver(this);
            }
            else if (msg == WM_EXITSIZEMOVE) {
                Opacity = 1;
                // End of a system move or resize. A resize that ends also calls DoDrop.
                m_manager.DoDrop(this);
            }
            // handeled is left false, so Windows still does its default move handling.
            return IntPtr.Zero;
        }
    }
}
