/*
 * Shows one image of a ChromatixImageData as a background brush stretched uniformly, and keeps the
 * toolbar, status bar, marker and metadata-panel state in step with it. Setting ImageData runs on
 * the UI dispatcher. It replaces the background, refreshes which menus are enabled, resets the
 * metadata panel and its chart subscriptions, and re-applies the current marker so markers are
 * redrawn for the new image. Each status-bar toggle sets a menu check and then calls
 * UpdateStatusBar, which derives every label's visibility from its group's separator. A
 * DockingManager assigned through Dock drives cleanup of the analysis tool windows when they or
 * this control close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using Microsoft.Win32;
using RALNOZA.WPF.Controls;

namespace RalnoZa
{
    public partial class ImageViewControl : UserControl, IImageViewer
    {
        /// <summary>
        /// Browsable(true) lists this event in the designer's property grid.
        /// </summary>
        [Browsable(true)]
        public event ImageLoadedEventHandler ImageLoaded;

        public event ShowPixelStatsEventHandler PixelYuvUpdate;

        public event EventHandler MarkersChanging;
        public event EventHandler MarkersChanged;

        public event ImageDropEventHandler ImageDropEvent;

        // Zoom speeds
        public const int START_INTERVAL = 200;
        public const int CONTINUE_INTERVAL = 100;

        // Macbeth widths
        public const int MACBETH_WIDTH = 6;
        public const int MACBETH_HEIGHT = 4;
        public const int MACBETH_SG_WIDTH = 14;
        public const int MACBETH_SG_HEIGHT = 10;

        // Marker selector
        public const int MARKER_NONE = -1;

        // Tolerance for selecting grid marker
        public const int TOLERANCE = 5;

        /// <summary>
        /// ZOOM_FIT and ZOOM_FULL are named levels of 0.0 and 1.0, while ZOOM_IN and ZOOM_OUT are
        /// factors 10 percent above and below 1.
        /// </summary>
        private const double ZOOM_FIT = 0.0, ZOOM_FULL = 1.0;
        private const double ZOOM_IN = 1.1;
        private const double ZOOM_OUT = 0.9;
        /// <summary>
        /// Rotation steps in degrees; UpdateRotateMenu uses CW as the 90 shown for ImageRotate.CW.
        /// </summary>
        private const int CCW = -90, CW = 90;

        private MouseMoveAction m_moveAction;
        private int m_moveMarker;
        private MacbethMovePoints m_macbethMP;
        /// <summary>
        /// Two point sets are allocated up front, 6 by 4 and 14 by 10, from the Macbeth constants;
        /// m_macbethMP refers to one of them, and the constructor starts it on the 6 by 4 set.
        /// </summary>
        private MacbethMovePoints m_macbethOrigMP = new MacbethMovePoints(MACBETH_WIDTH, MACBETH_HEIGHT);
        private MacbethMovePoints m_macbethSGMP = new MacbethMovePoints(MACBETH_SG_WIDTH, MACBETH_SG_HEIGHT);
        private int m_resizeMarker;
        private Point m_movePos, m_statsPoint;
        private ChromatixImageData m_imageData;
        private MetadataViewerWindow m_metadataViewer;
        private ImageMarkerType m_markerType;
        private Rect m_rectMarker;
        private Rect[] m_multiRectMarkers;
        private Point[] m_poiMarkers, m_lineMarker;
        private CustomMarker[] m_customMarkers;
        private Line m_crossX, m_crossY;
        private bool m_resizeLineEnd;
        private bool m_showMetadata;
        private Rectangle m_selectionRect;
        private RadialControlCircles m_rcc;
        private Point[] m_circles, m_grid;
        /// <summary>
        /// m_metadataWidth remembers the metadata column's star width between hide and show; 0.0
        /// means nothing is recorded, so ShowMetadata falls back to half the control's width.
        /// </summary>
        private double m_xOffset, m_yOffset, m_ratio, m_metadataWidth;
        private int m_angle;
        private SensorData m_sensorData;
        private string m_filePath;
        /// <summary>
        /// Linked viewer for synchronization, null when unlinked; turning AllowSyncronization off
        /// calls Desync.
        /// </summary>
        private ImageViewControl m_sync;
        private double m_imageBoxWidth, m_imageBoxHeight;
        private bool m_fit, m_enableMarkMenu, m_autoScale;
        private bool m_isSyncPrimary, m_showingOverlay, m_deltaToggled;
        private bool m_allowSync;

        private ImageStatisticsControl m_stats;
        private ColorCurveControl m_colorCurve;
        private HistogramControl m_histogram;
        private MTFTestControl m_mtfTest;
        private QWindow   m_statsHost,
                          m_colorCurveHost,
                          m_histogramHost,
                          m_mtfTestHost;
        private DockingManager m_dock;

        /// <summary>
        /// Charts fetched from the metadata viewer's tabs and hooked to Chart_PointsSelected; the
        /// ImageData setter unhooks and clears them so handlers do not pile up across images.
        /// </summary>
        ChartControl m_statsChart, m_depthMapChart;

        private BackgroundWorker m_Worker;

        /// <summary>
        /// The setter moves the WindowClosed subscription from the old manager to the new one, so
        /// only the current manager can trigger Dock_WindowClosed; null is accepted on either side.
        /// </summary>
        public DockingManager Dock
        {
            get { return m_dock; }
            set
            {
                if (m_dock != null)
                    m_dock.WindowClosed -= Dock_WindowClosed;

                m_dock = value;

                if (m_dock != null)
                    m_dock.WindowClosed += Dock_WindowClosed;
            }
        }

        BitmapSource m_diff;

        /// <summary>
        /// Each StatusBar setter writes the menu check first and then calls UpdateStatusBar, so the
        /// check state and the label visibility never disagree.
        /// </summary>
        public bool StatusBarRGB
        {
            get { return (bool) ShowRGB.IsChecked; }
            set
            {
                ShowRGB.IsChecked = value;
                UpdateStatusBar();
            }
        }

        public bool StatusBarYCbCr
        {
            get { return (bool) ShowYCbCr.IsChecked; }
            set
            {
                ShowYCbCr.IsChecked = value;
                UpdateStatusBar();
            }
        }

        public bool StatusBarHSV
        {
            get { return (bool) ShowHSV.IsChecked; }
            set
            {
                ShowHSV.IsChecked = value;
                UpdateStatusBar();
            }
        }

        public bool StatusBarBPP
        {
            get { return (bool) ShowBPP.IsChecked; }
            set
            {
                ShowBPP.IsChecked = value;
                UpdateStatusBar();
            }
        }

        public bool StatusBarChromaticity
        {
            get { return (bool) ShowChromaticity.IsChecked; }
            set
            {
                ShowChromaticity.IsChecked = value;
                UpdateStatusBar();
            }
        }

        /// <summary>
        /// Turning this off also unlinks at once through Desync; turning it back on only sets the
        /// flag and links nothing.
        /// </summary>
        public bool AllowSyncronization
        {
            get { return m_allowSync; }
            set
            {
                m_allowSync = value;

                if (!value)
                    Desync();
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because everything after it touches named elements
        /// such as ImageBox and ShowRGB.
        /// </summary>
        public ImageViewControl()
        {
            InitializeComponent();

            // The 6 by 4 Macbeth layout is the starting one.
            m_macbethMP = m_macbethOrigMP;

            // Initialize fields
            m_moveAction = MouseMoveAction.None;
            m_imageData = null;
            m_metadataViewer = null;
            m_moveMarker = MARKER_NONE;
            m_resizeMarker = MARKER_NONE;
            m_multiRectMarkers = null;
            m_lineMarker = null;
            m_rcc = null;
            m_customMarkers = null;
            m_markerType = ImageMarkerType.None;
            m_metadataWidth = 0.0;
            m_angle = 0;
            m_filePath = null;
            m_sync = null;
            m_isSyncPrimary = false;
            m_showingOverlay = false;
            m_deltaToggled = false;
            m_diff = null;

            // Set defaults
            ImageData = null;
            ShowMetadata = false;

            m_imageBoxWidth = 0.0;
            m_imageBoxHeight = 0.0;
            m_fit = true;
            m_enableMarkMenu = true;
            m_autoScale = true;

            m_stats = null;
            m_histogram = null;
            m_mtfTest = null;
            m_colorCurve = null;

            m_statsHost = null;
            m_colorCurveHost = null;
            m_histogramHost = null;
            m_mtfTestHost = null;

            // Set menu items and default visibility
            SetupMarkMenu();

            // Create markers
            m_crossX = new Line();
            m_crossY = new Line();

            // Crosshair lines are black at alpha 0x80, 128 of 255, about half opaque; top-left
            // alignment makes their coordinates offsets from the container's corner.
            m_crossX.Stroke = new SolidColorBrush(Color.FromArgb(0x80, 0x00, 0x00, 0x00));
            m_crossX.Margin = new Thickness(1.0, 1.0, 1.0, 1.0);
            m_crossX.HorizontalAlignment = HorizontalAlignment.Left;
            m_crossX.VerticalAlignment = VerticalAlignment.Top;

            m_crossY.Stroke = new SolidColorBrush(Color.FromArgb(0x80, 0x00, 0x00, 0x00));
            m_crossY.Margin = new Thickness(1.0, 1.0, 1.0, 1.0);
            m_crossY.HorizontalAlignment = HorizontalAlignment.Left;
            m_crossY.VerticalAlignment = VerticalAlignment.Top;

            // Set resampling
            RenderOptions.SetBitmapScalingMode(ImageBox, BitmapScalingMode.HighQuality);

            // One worker is created and reused. Progress reports and completion are raised on the
            // synchronization context of the thread that starts it, normally the UI thread here.
            m_Worker = new BackgroundWorker();
            m_Worker.WorkerReportsProgress = true;
            m_Worker.DoWork += Worker_DoWork;
            m_Worker.ProgressChanged += Worker_ProgressChanged;
            m_Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;

            m_allowSync = true;

            // RGB and YCbCr readouts start on, HSV, BPP and chromaticity start off, and
            // UpdateStatusBar then applies these checks to the labels.
            ShowRGB.IsChecked = true;
            ShowYCbCr.IsChecked = true;
            ShowHSV.IsChecked = false;
            ShowBPP.IsChecked = false;
            ShowChromaticity.IsChecked = false;

            UpdateStatusBar();
        }

        /// <summary>
        /// For each readout group, the separator's visibility is computed from its menu check and
        /// then copied to that group's labels and values, so the separator is the single source for
        /// the group.
        /// </summary>
        private void UpdateStatusBar()
        {
            RGBSeparator.Visibility = ShowRGB.IsChecked ? Visibility.Visible : Visibility.Collapsed;
            PixelRedLabel.Visibility = RGBSeparator.Visibility;
            PixelRed.Visibility = RGBSeparator.Visibility;
            PixelGreenLabel.Visibility = RGBSeparator.Visibility;
            PixelGreen.Visibility = RGBSeparator.Visibility;
            PixelBlueLabel.Visibility = RGBSeparator.Visibility;
            PixelBlue.Visibility = RGBSeparator.Visibility;

            BPPSeparator.Visibility = ShowBPP.IsChecked ? Visibility.Visible : Visibility.Collapsed;
            ImageBPPLabel.Visibility = BPPSeparator.Visibility;
            ImageBPP.Visibility = BPPSeparator.Visibility;

            YCbCrSeparator.Visibility = ShowYCbCr.IsChecked ? Visibility.Visible : Visibility.Collapsed;
            PixelYLabel.Visibility = YCbCrSeparator.Visibility;
            PixelY.Visibility = YCbCrSeparator.Visibility;
            PixelCbLabel.Visibility = YCbCrSeparator.Visibility;
            PixelCb.Visibility = YCbCrSeparator.Visibility;
            PixelCrLabel.Visibility = YCbCrSeparator.Visibility;
            PixelCr.Visibility = YCbCrSeparator.Visibility;

            HSVSeparator.Visibility = ShowHSV.IsChecked ? Visibility.Visible : Visibility.Collapsed;
            HueLabel.Visibility = HSVSeparator.Visibility;
            Hue.Visibility = HSVSeparator.Visibility;
            SatLabel.Visibility = HSVSeparator.Visibility;
            Sat.Visibility = HSVSeparator.Visibility;
            HueValueLabel.Visibility = HSVSeparator.Visibility;
            HueValue.Visibility = HSVSeparator.Visibility;

            HSLSeparator.Visibility = ShowHSL.IsChecked ? Visibility.Visible : Visibility.Collapsed;
            HSLHueLabel.Visibility = HSLSeparator.Visibility;
            HSLHue.Visibility = HSLSeparator.Visibility;
            HSLSatLabel.Visibility = HSLSeparator.Visibility;
            HSLSat.Visibility = HSLSeparator.Visibility;
            LightnessLabel.Visibility = HSLSeparator.Visibility;
            Lightness.Visibility = HSLSeparator.Visibility;

            ChromaticitySeparator.Visibility = ShowChromaticity.IsChecked ? Visibility.Visible : Visibility.Collapsed;
            ChromaticityLabel.Visibility = ChromaticitySeparator.Visibility;
            Chromaticity.Visibility = ChromaticitySeparator.Visibility;

            // The two extra data fields and their gaps follow the chromaticity toggle rather than
            // having a check of their own.
            ExtraData1Gap.Visibility = ChromaticitySeparator.Visibility;
            ExtraData1.Visibility = ChromaticitySeparator.Visibility;
            ExtraData2Gap.Visibility = ChromaticitySeparator.Visibility;
            ExtraData2.Visibility = ChromaticitySeparator.Visibility;
        }

        /// <summary>
        /// When one tool window closes, only its reference is dropped, so the next request creates
        /// a fresh one. When this control's own window closes, every tool window still open is
        /// removed from the dock and its reference cleared.
        /// </summary>
        void Dock_WindowClosed(object sender, object content)
        {
            if (content == m_stats)
                m_stats = null;
            else if (content == m_colorCurve)
                m_colorCurve = null;
            else if (content == m_histogram)
                m_histogram = null;
            else if (content == m_mtfTest)
                m_mtfTest = null;
            else if (content == this)
            {
                if (m_stats != null)
                {
                    Dock.Remove(m_stats, true, true);
                    m_stats = null;
                }

                if (m_colorCurve != null)
                {
                    Dock.Remove(m_colorCurve, true, true);
                    m_colorCurve = null;
                }

                if (m_histogram != null)
                {
                    Dock.Remove(m_histogram, true, true);
                    m_histogram = null;
                }

                if (m_mtfTest != null)
                {
                    Dock.Remove(m_mtfTest, true, true);
                    m_mtfTest = null;
                }
            }
        }

        /// <summary>
        /// Clears m_diff and shows a wait cursor, then queues the rebuild at Background priority so
        /// pending layout and input run first. The cursor is restored inside the queued action, so
        /// it stays busy until the brush, marker and overlays are rebuilt.
        /// </summary>
        private void Redraw()
        {
            m_diff = null;

            Mouse.OverrideCursor = Cursors.Wait;

            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action( () =>
            {
                if (m_imageData != null)
                {
                    var bBrush = new ImageBrush(m_imageData.Bitmap)
                    {
                        AlignmentX = AlignmentX.Center,
                        AlignmentY = AlignmentY.Center,
                        Stretch = Stretch.Uniform
                    };

                    ImageBox.Background = bBrush;
                }

                // Assigning Marker to itself re-runs SetMarker with the current type so marker
                // geometry is recomputed before DrawMarkers.
                Marker = Marker;
                DrawMarkers(true);
                Mouse.OverrideCursor = null;
            }));
        }

        /// <summary>
        /// Provides access to the ChromatixImageData object displayed by the control
        /// </summary>
        public ChromatixImageData ImageData
        {
            get { return m_imageData; }
            set
            {
                // Invoke is synchronous, so the setter can be called from a worker thread and that
                // caller blocks until the UI thread finishes the update.
                Application.Current.Dispatcher.Invoke(new System.Action(() =>
                {
                    m_imageData = value;
                    m_filePath = null;

                    // An image is shown only when its bitmap exists and width times height is
                    // positive; for example 0 by 480 gives 0 and takes the else branch, which
                    // clears to transparent and forces a layout pass.
                    if ((m_imageData != null) && (m_imageData.Bitmap != null) && (m_imageData.BitmapWidth * m_imageData.BitmapHeight > 0))
                    {
                        SetImage(m_imageData.Bitmap);
                        // The file path is taken from the parent only for a displayable image;
                        // otherwise it stays null from the reset above.
                        m_filePath = m_imageData.Parent.FilePath;
                        ImageBPP.Text = value.BPP.ToString();
                    }
                    else
                    {
                        ImageBPP.Text = null;

                        if (ImageBox.Background != null)
                            ImageBox.Background = new SolidColorBrush(Colors.Transparent);

                        ImageBox.InvalidateArrange();
                        ImageBox.UpdateLayout();
                    }

                    UpdateMenu();

                    // Clearing the viewer's metadata makes the ShowMetadata setter load the new
                    // image's metadata, since it only assigns when the viewer's Metadata is null.
                    if (MetadataViewer?.Metadata != null)
                        MetadataViewer.Metadata = null;

                    // Self-assignment re-runs the ShowMetadata setter for the new image,
                    // recomputing column widths and buttons and possibly hooking the charts.
                    ShowMetadata = ShowMetadata;

                    Marker = Marker;
                    DrawMarkers(true);

                    // The chart handlers hooked by that re-run are detached and the references
                    // dropped, and the panel is then hidden, so a new image always starts with the
                    // metadata panel closed.
                    if (m_statsChart != null)
                    {
                        m_statsChart.PointsSelected -= Chart_PointsSelected;
                        m_statsChart = null;
                    }

                    if (m_depthMapChart != null)
                    {
                        m_depthMapChart.PointsSelected -= Chart_PointsSelected;
                        m_depthMapChart = null;
                    }

                    ShowMetadata = false;

                    // Rotate and flip are enabled only for UYVY 4:2:2 data; value is tested
                    // because m_imageData equals value at this point.
                    RotateMenu.IsEnabled = value != null && m_imageData.Format == ImageDataFormat.Yuv422_UYVY;
                    FlipMenu.IsEnabled = value != null && m_imageData.Format == ImageDataFormat.Yuv422_UYVY;
                    UpdateRotateMenu();
                    UpdateFlipMenu();
                }));
            }
        }

        /// <summary>
        /// Maps the image's rotation to degrees for the header: CW gives 90, CWW gives 180 and CCW
        /// gives 270. Any other value, or no image, gives 0 and shows "Rotate: None"; for example,
        /// CCW reads "Rotate: 270°".
        /// </summary>
        private void UpdateRotateMenu()
        {
            var angle = 0;

            if (m_imageData != null)
            {
                switch (m_imageData.Rotate)
                {
                    case ImageRotate.CW:
                        angle = CW;
                        break;
                    case ImageRotate.CWW:
                        angle = 180;
                        break;
                    case ImageRotate.CCW:
                        angle = 270;
                        break;
                }
            }

            UpdateRotateMenu(angle);
        }

        private void UpdateRotateMenu(int angle)
        {
            if (angle == 0)
                RotateMenu.Header = "Rotate: None";
            else
                RotateMenu.Header = string.Format("Rotate: {0}°", angle);
        }

        private void UpdateFlipMenu()
        {
            if (m_imageData != null)
                UpdateFlipMenu(m_imageData.Flip);
            else
                UpdateFlipMenu(ImageFlip.None);
        }

        /// <summary>
        /// The header uses the enum member's name, so ImageFlip.None reads "Flip: None".
        /// </summary>
        private void UpdateFlipMenu(ImageFlip direction)
        {
            FlipMenu.Header = string.Format("Flip: {0}", direction);
        }

        /// <summary>
        /// Set the positions of the Radial Control Circles
        /// </summary>
        /// <param name="circles">An array of points containing the center point of each circle</param>
        public void SetCircles(Point[] circles)
        {
            m_circles = circles;

            DrawMarkers(true);
        }

        /// <summary>
        /// Set the positions of the Grid for the Grid Patch markers
        /// </summary>
        /// <param name="grid">An array of points containing the grid for the control</param>
        public void SetGrid(Point[] grid)
        {
            m_grid = grid;

            DrawMarkers(true);
        }

        /// <summary>
        /// Set the background
        /// </summary>
        /// <param name="source">BitmapSource with the background</param>
        private void SetImage(BitmapSource source)
        {
            var bBrush = new ImageBrush(source)
            {
                AlignmentX = AlignmentX.Center,
                AlignmentY = AlignmentY.Center,
                Stretch = Stretch.Uniform
            };

            // Store the margin for screenshot
            var tmpMargin = ImageBox.Margin;

            bBrush.Freeze();
            ImageBox.Background = bBrush;

            ImageBox.Margin = tmpMargin;
        }

        /// <summary>
        /// View a ChromatixImage in a new dialog box
        /// </summary>
        /// <param name="image">The image to view</param>
        public static void ShowImageDialog(ChromatixImage image, ImageMarkerType marktype)
        {
            foreach (var image_data in image)
            {
                var imageViewer = new ImageViewControl
                {
                    ImageData = image_data,
                    Marker = marktype
                };

                var dialog = new QWindow
                {
                    Title = image.FilePath,
                    Content = imageViewer
                };

                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Updates menus
        /// </summary>
        private void UpdateMenu()
        {
            SaveButton.IsEnabled = m_imageData != null;
            ZoomInButton.IsEnabled = m_imageData != null;
            ZoomOutButton.IsEnabled = m_imageData != null;
            ZoomMenu.IsEnabled = m_imageData != null;
            FitButton.IsEnabled = m_imageData != null;
            OriginalSizeButton.IsEnabled = m_imageData != null;
            UtilitiesMenu.IsEnabled = m_imageData != null;
            MarkMenu.IsEnabled = m_enableMarkMenu && m_imageData != null;
            DebugInfoMenu.IsEnabled = m_imageData?.Metadata != null;

            RawDisplay.Visibility = m_imageData != null && m_imageData.IsBayer ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Gets or sets the way the image is stretched
        /// </summary>
        [DefaultValue (BitmapScalingMode.HighQuality)]
        public BitmapScalingMode ScalingMode
        {
            get { return RenderOptions.GetBitmapScalingMode(ImageBox); }
            set
            {
                RenderOptions.SetBitmapScalingMode(ImageBox, value);
                m_autoScale = false;
            }
        }

        /// <summary>
        /// Gets or sets whether the toolbar is visible
        /// </summary>
        [DefaultValue (true)]
        public bool ShowToolBar
        {
            get { return Toolbar.Visibility == Visibility.Visible; }
            set { Toolbar.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// Gets or sets whether the statusbar is visible
        /// </summary>
        [DefaultValue (true)]
        public bool ShowStatusBar
        {
            get { return Statusbar.Visibility == Visibility.Visible; }
            set { Statusbar.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// Gets or sets whether the metadata is visible
        /// </summary>
        [DefaultValue (true)]
        public bool ShowMetadata
        {
            get { return m_showMetadata; }
            set
            {
                m_showMetadata = value;

                if (m_imageData != null && m_imageData.Metadata != null)
                {
                    if (value)
                    {
                        if (MetadataViewer.Metadata == null)
                            MetadataViewer.Metadata = m_imageData != null ? m_imageData.Metadata : null;

                        if (m_metadataWidth == 0.0)
                            m_metadataWidth = ActualWidth / 2.0f;

                        MainGrid.ColumnDefinitions[1].Width = new GridLength(1.0f, GridUnitType.Auto);
                        MainGrid.ColumnDefinitions[2].Width = new GridLength(m_metadataWidth, GridUnitType.Star);

                        ShowMetadataButton.Visibility = Visibility.Hidden;
                        HideMetadataButton.Visibility = Visibility.Visible;
                        Splitter.Visibility = Visibility.Visible;

                        // Charts are hooked only when SelectTab returns true. The AWB tab prefers
                        // its Bayer Grid Stats chart and falls back to AWB Stats.
                        if (MetadataViewer.SelectTab("Depth Map Info"))
                        {
                            m_depthMapChart = MetadataViewer.GetControl("Depth Map Info", "AWB Stats") as ChartControl;
                            if (m_depthMapChart != null)
                                m_depthMapChart.PointsSelected += Chart_PointsSelected;
                        }

                        if (MetadataViewer.SelectTab("AWB Info"))
                        {
                            m_statsChart = MetadataViewer.GetControl("AWB Info", "Bayer Grid Stats") as ChartControl;

                            if (m_statsChart == null)
                                m_statsChart = MetadataViewer.GetControl("AWB Info", "AWB Stats") as ChartControl;

                            if (m_statsChart != null)
                                m_statsChart.PointsSelected += Chart_PointsSelected;
                        }
                    }
                    else
                    {
                        // Hiding an already hidden panel saves 0, so the next show falls back to
                        // half the width again.
                        m_metadataWidth = MainGrid.ColumnDefinitions[2].Width.Value;

                        MainGrid.ColumnDefinitions[1].Width = new GridLength(0.0f);
                        MainGrid.ColumnDefinitions[2].Width = new GridLength(0.0f);

                        ShowMetadataButton.Visibility = Visibility.Visible;
                        HideMetadataButton.Visibility = Visibility.Hidden;
                        Splitter.Visibility = Visibility.Hidden;
                    }
                }
                else
                {
                    m_metadataWidth = MainGrid.ColumnDefinitions[2].Width.Value;

                    MainGrid.ColumnDefinitions[1].Width = new GridLength(0.0f);
                    MainGrid.ColumnDefinitions[2].Width = new GridLength(0.0f);

                    ShowMetadataButton.Visibility = Visibility.Hidden;
                    HideMetadataButton.Visibility = Visibility.Hidden;
                    Splitter.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the open button is visible
        /// </summary>
        [DefaultValue (true)]
        public bool ShowOpenButton
        {
            // IsVisible also needs the control to be displayed, so the getter can read false right
            // after setting true on a control not yet shown.
            get { return OpenButton.IsVisible; }
            set { OpenButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// Gets or sets whether the marker menu is enabled
        /// </summary>
        [DefaultValue(true)]
        public bool EnableMarkerMenu
        {
            // The setter re-runs UpdateMenu at once, but the mark menu still stays disabled while
            // no image is loaded.
            get { return m_enableMarkMenu; }
            set
            {
                m_enableMarkMenu = value;
                UpdateMenu();
            }
        }

        /// <summary>
        /// Gets or sets the type of marker to display
        /// </summary>
        public ImageMarkerType Marker
        {
            get { return m_markerType; }
            set { SetMarker(value, true); }
        }

        /// <summary>
        /// Gets or sets the start and end points of the Line markers. Not used for other marker types
        /// </summary>
        public Point[] LineMarker
        {
            // Copies the points into the image data's line slot for the current marker type:
            // LineHorz goes to HorizLine, LineVert to VertLine, and any other type to DiagLine.
            // m_imageData must be set before assigning.
            get { return m_lineMarker; }
            set
            {
                if (m_markerType == ImageMarkerType.LineHorz)
                    m_imageData.HorizLine = value;
                else if (m_markerType == ImageMarkerType.LineVert)
                    m_imageData.VertLine = value;
                else
                    m_imageData.DiagLine = value;

                m_lineMarker = value;
                DrawMarkers(true);
            }
        }

        /// <summary>
        /// Gets or sets the dimensions of the Rectangle markers. Not used for other marker types
        /// </summary>
        public Rect RectMarker
        {
            // The value passes through SetRectangleMarker, and what that returns is stored and
            // drawn, so the getter reflects the image data's result rather than the raw input.
            get { return m_rectMarker; }
            set
            {
                m_rectMarker = m_imageData.SetRectangleMarker(value);
                DrawMarkers(true);
            }
        }
    }
}
