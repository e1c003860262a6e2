using System.Windows;
using System.Windows.Input;
using System.Windows.Shell;

namespace RALNOZA.WPF.Controls
{
    /// <summary>
    /// Base window of the program's windows and dialogs. It draws its own caption (title and
    /// minimize, maximize and close buttons) inside a WindowChrome, so a window sized to its
    /// content takes the content height plus WindowChrome.CaptionHeight.
    /// </summary>
    public class QWindow : Window
    {
        public static readonly DependencyProperty IsCloseButtonVisibleProperty =
            DependencyProperty.Register("IsCloseButtonVisible", typeof(bool), typeof(QWindow), new PropertyMetadata(true));

        static QWindow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QWindow), new FrameworkPropertyMetadata(typeof(QWindow)));
        }

        public QWindow()
        {
            WindowChrome.SetWindowChrome(this, new WindowChrome
            {
                CaptionHeight = SystemParameters.WindowCaptionHeight,
                ResizeBorderThickness = SystemParameters.WindowResizeBorderThickness,
                GlassFrameThickness = new Thickness(0),
                UseAeroCaptionButtons = false
            });

            CommandBindings.Add(new CommandBinding(SystemCommands.CloseWindowCommand, (s, e) => SystemCommands.CloseWindow(this)));
            CommandBindings.Add(new CommandBinding(SystemCommands.MinimizeWindowCommand, (s, e) => SystemCommands.MinimizeWindow(this)));
            CommandBindings.Add(new CommandBinding(SystemCommands.MaximizeWindowCommand, (s, e) => SystemCommands.MaximizeWindow(this)));
            CommandBindings.Add(new CommandBinding(SystemCommands.RestoreWindowCommand, (s, e) => SystemCommands.RestoreWindow(this)));
        }

        /// <summary>
        /// Whether the caption shows the close button.
        /// </summary>
        public bool IsCloseButtonVisible
        {
            get { return (bool)GetValue(IsCloseButtonVisibleProperty); }
            set { SetValue(IsCloseButtonVisibleProperty, value); }
        }
    }
}
