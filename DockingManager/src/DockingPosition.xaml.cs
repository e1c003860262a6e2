using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System;

namespace RalnoZa
{
    /// <summary>
    /// This is the Window used to display the Position Locations.
    /// </summary>
    public partial class DockingPosition : Window
    {
        /// <summary>
        /// WS_EX_TRANSPARENT.
        /// </summary>
        public const int WS_EX_TRANSPARENT = 0x00000020;

        /// <summary>
        /// GWL_EXSTYLE.
        /// </summary>
        public const int GWL_EXSTYLE = ( -20 );

        /// <summary>
        /// Last Image that the Mouse as Over.
        /// </summary>
        private Image m_highlight;

        /// <summary>
        /// Get Window Long.
        /// </summary>
        /// <param name="hwnd"> Input Parameter</param>
        /// <param name="index">Input Parameter</param>
        /// <returns>value</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hwnd, int index);

        /// <summary>
        /// Set Window Long.
        /// </summary>
        /// <param name="hwnd"> Input Parameter</param>
        /// <param name="index">Input Parameter</param>
        /// <param name="newStyle">Input Parameter</param>
        /// <returns>value</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);

        /// <summary>
        /// Constructor.
        /// </summary>
        public DockingPosition()
        {
            this.InitializeComponent();

            //Set this window as Transparent outside shape.
            IntPtr hWnd = new System.Windows.Interop.WindowInteropHelper(this).EnsureHandle();
            // Adds WS_EX_TRANSPARENT to the existing extended style instead of replacing it, so
            // the other style bits are kept.
            int exStyle = GetWindowLong(hWnd, GWL_EXSTYLE);
            // With WS_EX_TRANSPARENT set, mouse input passes through this overlay to the windows
            // below, so the dragged window keeps getting moves.
            SetWindowLong(hWnd, GWL_EXSTYLE, exStyle | WS_EX_TRANSPARENT);
        }

        /// <summary>
        /// Visiblity of Left Image
        /// </summary>
        public bool LeftVisible
        {
            get
            {
                // Only Visible counts; the setter hides with Hidden, so the image keeps its place
                // in the layout.
                return LeftImage.Visibility == Visibility.Visible;
            }
            set
            {
                if (value) {
                    LeftImage.Visibility = Visibility.Visible;
                }
                else {
                    // Hidden keeps the image's slot on the Canvas, so the other targets do not
                    // shift.
                    LeftImage.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Visiblity of Right Image
        /// </summary>
        public bool RightVisible
        {
            get
            {
                return RightImage.Visibility == Visibility.Visible;
            }
            set
            {
                if (value) {
                    RightImage.Visibility = Visibility.Visible;
                }
                else {
                    RightImage.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Visiblity of Top Image
        /// </summary>
        public bool TopVisible
        {
            get
            {
                return TopImage.Visibility == Visibility.Visible;
            }
            set
            {
                if (value) {
                    TopImage.Visibility = Visibility.Visible;
                }
                else {
                    TopImage.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Visiblity of Bottom Image
        /// </summary>
        public bool BottomVisible
        {
            get
            {
                return BottomImage.Visibility == Visibility.Visible;
            }
            set
            {
                if (value) {
                    BottomImage.Visibility = Visibility.Visible;
                }
                else {
                    BottomImage.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Visiblity of Above Image
        /// </summary>
        public bool AboveVisible
        {
            get
            {
                return AboveImage.Visibility == Visibility.Visible;
            }
            set
            {
                if (value) {
                    AboveImage.Visibility = Visibility.Visible;
                }
                else {
                    AboveImage.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Visiblity of Below Image
        /// </summary>
        public bool BelowVisible
        {
            get
            {
                return BelowImage.Visibility == Visibility.Visible;
            }
            set
            {
                if (value) {
                    BelowImage.Visibility = Visibility.Visible;
                }
                else {
                    BelowImage.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Visiblity of Far Left Image
        /// </summary>
        public bool FarLeftVisible
        {
            get
            {
                return FarLeftImage.Visibility == Visibility.Visible;
            }
            set
            {
                if (value) {
                    FarLeftImage.Visibility = Visibility.Visible;
                }
                else {
                    FarLeftImage.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Visiblity of Far Right Image
        /// </summary>
        public bool FarRightVisible
        {
            get
            {
                return FarRightImage.Visibility == Visibility.Visible;
            }
            set
            {
                if (value) {
                    FarRightImage.Visibility = Visibility.Visible;
                }
                else {
                    FarRightImage.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Mouse is over the Canvas.
        /// </summary>
        /// <returns>Location the Mouse is over.</returns>
        public DockingManager.Location MouseOver()
        {
            DockingManager.Location result = DockingManager.Location.Unknown;
            // The pointer is read relative to MainCanvas, matching the Canvas coordinates that the
            // hit test below uses.
            Point mousepos = WPFUtilities.GetPosition(MainCanvas);
            Image highlight = null;

            // The shaders and direction lines are not hit-test visible, so a hit inside a target
            // lands on its Image and not on a decoration.
            HitTestResult hitResult = VisualTreeHelper.HitTest(MainCanvas, mousepos);

            if (hitResult != null) {
                Image image = hitResult.VisualHit as Image;
                DockingManager.Location location;
                // An image must be Visible and its Tag must parse as a Location name; a hidden
                // target or an untagged element gives Unknown.
                if (image != null
                    && image.Tag != null && image.Visibility == Visibility.Visible
                    && Enum.TryParse(image.Tag.ToString(), out location)) {
                    result = location;
                    highlight = image;
                }
            }
            // Called on every pass, even on a miss, so the last highlight is cleared when the
            // pointer leaves all targets.
            HighlightImage(highlight);
            return result;
        }

        /// <summary>
        /// Cancel the mouse.
        /// </summary>
        public void MouseCancel()
        {
            // Puts the last highlighted target back to its resting opacity of 0.5.
            HighlightImage(null);
        }

        /// <summary>
        /// Update the Image that the Mouse is over.
        /// </summary>
        /// <param name="image">Image highlighted.</param>
        private void HighlightImage(Image image)
        {
            // Does nothing when the same image, or null twice, is passed, so repeated mouse moves
            // do not reset opacity.
            if (m_highlight != image) {
                if (m_highlight != null) {
                    // 0.5 is the resting opacity set for every target in the XAML, and 1 marks the
                    // target under the pointer.
                    m_highlight.Opacity = 0.5;
                }
                m_highlight = image;
                if (m_highlight != null) {
                    m_highlight.Opacity = 1;
                }
            }
        }
    }
}
