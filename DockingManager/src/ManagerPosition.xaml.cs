/*
 * Shows one docking-target image in a WPF window that lets mouse input pass through it, and
 * reports whether the mouse is over that image. The constructor sets the Win32 transparent
 * extended style and then selects FarLeft. Setting Location shows the matching image, hides the
 * others and remembers it for highlighting. MouseOver hit-tests the canvas, returns the current
 * location when an image is hit or Unknown otherwise, and sets the remembered image to full or
 * half opacity to match. MouseCancel only dims it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using RalnoZa;
using static RalnoZa.DockingManager;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for ManagerPosition.xaml
    /// </summary>
    public partial class ManagerPosition : Window
    {

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);


        public const int WS_EX_TRANSPARENT = 0x20;
        public const int GWL_EXSTYLE = (-20);



        public ManagerPosition()
        {
            InitializeComponent();
            // EnsureHandle creates the native window before it is shown, so its extended style can
            // be changed here.
            IntPtr windowHandle = new WindowInteropHelper(this).EnsureHandle();
            int styles = GetWindowLong(windowHandle, GWL_EXSTYLE);
            // The existing styles are kept and the transparent bit is ORed in, so Win32 mouse
            // input falls through to whatever lies beneath the window.
            SetWindowLong(windowHandle, GWL_EXSTYLE, styles | WS_EX_TRANSPARENT);

            // Assigning through the property rather than the field makes the FarLeft image visible
            // and sets m_image; otherwise Highlight would have no image to act on.
            Location = Location.FarLeft;
        }

        /// <summary>
        /// Method that is invoked when the mouse is floating over a particular position
        /// </summary>
        public Location MouseOver()
        {
            Location position = Location.Unknown;
            Point pos = WPFUtilities.GetPosition(MainCanvas);
            var ht = VisualTreeHelper.HitTest(MainCanvas, pos);

            // Hidden elements are skipped by WPF hit testing, so only the visible image can match,
            // and its location is m_location.
            if ((ht != null) && (ht.VisualHit is Image))
            {
                position = m_location;
            }
            // Opacity is 1.0 when an image was hit and 0.5 otherwise.
            Highlight(position != Location.Unknown);

            return position;
        }


        /// <summary>
        /// Cancels the mouseOver event
        /// </summary>
        public void MouseCancel()
        {
            Highlight(false);
        }

        /// <summary>
        /// Sets the location of where the images are displayed
        /// </summary>
        public Location Location
        {
            get
            {
                return m_location;
            }
            set
            {
                // The four checks are independent. A value matching none of them hides all four
                // images and leaves m_image on the previously shown image.
                m_location = value;
                //Set the visibility
                if (value == Location.FarLeft)
                {
                    FarLeftImage.Visibility = Visibility.Visible;
                    m_image = FarLeftImage;
                }
                else
                {
                    FarLeftImage.Visibility = Visibility.Hidden;
                }

                if (value == Location.FarRight)
                {
                    FarRightImage.Visibility = Visibility.Visible;
                    m_image = FarRightImage;
                }
                else
                {
                    FarRightImage.Visibility = Visibility.Hidden;
                }


                if (value == Location.Above)
                {
                    AboveImage.Visibility = Visibility.Visible;
                    m_image = AboveImage;
                }
                else
                {
                    AboveImage.Visibility = Visibility.Hidden;
                }

                if (value == Location.Below)
                {
                    BelowImage.Visibility = Visibility.Visible;
                    m_image = BelowImage;
                }
                else
                {
                    BelowImage.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Private internal member to highlight the visible image
        /// </summary>
        /// <param name="value"></param>
        private void Highlight(bool value)
        {

            // m_image stays null until Location has been set to one of the four image positions.
            if (m_image != null)
            {
                if (value)
                {
                    m_image.Opacity = 1.0;
                }
                else
                {
                    m_image.Opacity = 0.5;
                }

            }
        }

        /// <summary>
        /// The image most recently made visible by Location, which Highlight dims or brightens.
        /// </summary>
        private Image m_image;
        private DockingManager.Location m_location;
    }
}
