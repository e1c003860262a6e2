/*
 * Shows one image in the dock: a title bar with the image's name, the bitmap, and a border whose
 * thickness doubles as the selection state. Double-clicking the title swaps it for an edit box.
 * Return or losing focus commits a non-blank name to the image data, while Escape keeps the stored
 * name; either way the title is reloaded and DisplayNameChanged is raised. Clicking the close
 * control asks the owning dock to remove the image data, and Closed later releases the view, data
 * and dock references.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using static RalnoZa.DockingManager;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for ImageHost.xaml
    /// </summary>
    public partial class ImageHost : UserControl
    {
        /// <summary>
        /// Owning dock, used only by the close handler to request removal; cleared by Closed.
        /// </summary>
        private ImageDock m_dock;

        /// <summary>
        /// Placement values (dock host, relative location, target, marker) are only stored here.
        /// The initial title uses the data's ToString, while later updates come from its
        /// DisplayName property.
        /// </summary>
        public ImageHost(ImageDock dock, ChromatixImageData data, ImageMarkerType marker, Location dockHost, Location relativeLocation, FrameworkElement target)
        {
            InitializeComponent();

            this.Title.Text = data.ToString();
            this.Host.Source = data.Bitmap;
            this.ImageData = data;
            this.m_dock = dock;

            this.DockHost = dockHost;
            this.RelativeLocation = relativeLocation;
            this.Target = target;
            this.Marker = marker;

            this.Border.BorderBrush = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(QCColor.QCBlue));
            Logging.Debug(Logging.Level.INFO, "ImageHost", "Created new image host.");
        }

        /// <summary>
        /// Setting the name updates both the title and the edit box so they match. It then raises
        /// DisplayNameChanged even when the value has not changed.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Title.Text;
            }
            set
            {
                Title.Text = value;
                EditTitle.Text = value;

                if (DisplayNameChanged != null)
                {
                    DisplayNameChanged(this, new EventArgs());
                }
            }
        }

        public event EventHandler DisplayNameChanged;

        public bool Selected
        {
            get
            {
                // Selection is not stored separately: any nonzero left border thickness reads as
                // selected.
                return !(Border.BorderThickness.Left == 0);
            }
            set
            {
                if (value)
                {
                    Border.BorderThickness = new Thickness(1);
                    QCColor c = QCColor.QCBlue;
                    // An alpha of 32 out of 255 gives a faint blue tint behind the content, while
                    // the border stays fully opaque.
                    c.A = 32;
                    Background = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(c));
                }
                else
                {
                    Border.BorderThickness = new Thickness(0);
                    Background = null;
                }
            }
        }

        public bool EditName
        {
            get
            {
                return EditTitle.Visibility == System.Windows.Visibility.Visible;
            }
            set
            {
                // Entering edit mode reloads the edit box from ImageData.DisplayName, which
                // discards any text left from an earlier edit.
                Title.Visibility = value ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                EditTitle.Visibility = value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                if (value)
                {
                    EditTitle.Text = ImageData.DisplayName;
                }
            }
        }

        public FrameworkElement Target
        {
            get;
            set;
        }

        /// <summary>
        /// The view is told to close before the references are dropped; after this, handlers that
        /// use ImageData or m_dock have nothing to work on.
        /// </summary>
        public void Closed()
        {
            ImageView.Closed();
            ImageView = null;
            ImageData = null;
            this.m_dock = null;
        }

        /// <summary>
        /// Commits only when undo is false and the text is not blank, so "   " is rejected. In
        /// every case the title is reloaded from ImageData.DisplayName, so a rejected edit shows
        /// the stored name again.
        /// </summary>
        void FinishEdit(bool undo)
        {
            if (!undo && !string.IsNullOrWhiteSpace(EditTitle.Text))
            {
                ImageData.DisplayName = EditTitle.Text;
            }

            DisplayName = ImageData.DisplayName;
            EditName = false;
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            FinishEdit(false);
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape || e.Key == Key.Return)
            {
                // Escape passes undo as true. If the box then loses focus, FinishEdit runs again,
                // but the DisplayName setter has already put the stored name back into the edit
                // box, so nothing changes.
                FinishEdit(e.Key == Key.Escape);
            }
        }

        string m_originalName;

        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a double-click starts editing; single clicks fall through.
            if (e.ClickCount == 2)
            {
                m_originalName = ImageData.DisplayName;
                EditName = true;
            }
        }

        private void Close_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The control does not remove itself; the dock decides what to tear down.
            m_dock.Remove(ImageData, true);
        }

        public ImageViewControl ImageView
        {
            get;
            set;
        }

        public Location DockHost
        {
            get;
            set;
        }

        public Location RelativeLocation
        {
            get;
            set;
        }

        public ImageMarkerType Marker
        {
            get;
            set;
        }

        public ChromatixImageData ImageData
        {
            get;
            set;
        }
    }
}
