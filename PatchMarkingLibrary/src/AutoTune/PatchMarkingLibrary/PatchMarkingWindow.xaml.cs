/*
 * Provides a WPF window where an opened chart image is zoomed, panned and marked with rectangles
 * and points for five metrics: a resolution star chart, four slanted edges, high- and low-contrast
 * dead-leaves charts each with a plain gray region, and visual noise. Context-menu items pick a
 * rectangle or point mode, the mouse handlers build the shape, and updateMetricsDone reads the
 * shared region lists and point counters to mark a metric done and move the radio buttons on to
 * the next one. Regions are kept in parallel lists indexed by the metricRegions enum, in image
 * coordinates, and are redrawn after every zoom. Markings are saved as XML and text. They can also
 * be filled by a native auto-detection call whose XML is read by the same loaders. A refine step
 * runs native passes per contrast mode and shows each result in a dialog before the refined XML is
 * copied out.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Linq;
using System.IO;
using System.Xml;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Path = System.IO.Path;

using AutoTune.Native.Interface;
using MiveMex.PatchMarkingLibrary;

namespace AutoTune.PatchMarkingLibrary
{
    /// <summary>
    /// Interaction logic for PatchMarkingWindow.xaml
    /// </summary>
    public partial class PatchMarkingWindow : RALNOZA.WPF.Controls.QWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Working folder under the roaming application-data directory; it receives temp.xml from
        /// auto-detection and from the refine passes, and holds the refine output subfolder.
        /// </summary>
        private string rootFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Talvavan", "Chromatix7");
        /// <summary>
        /// Relative path, so it resolves against the process's current directory; the constructor
        /// only warns if it is missing, and PatchMarkingWindow_LoadBtnClick turns it into a full
        /// path before passing it to detectPatches.
        /// </summary>
        private string refImagePath = @".\resources\patch_detection\ref_te_42.jpg";
        /// <summary>
        /// ImagePath stays null until an image is opened, which PatchMarking_ShowLcOrHcImage
        /// checks; outputFolder is the subfolder name under rootFolder that each refine pass
        /// deletes and recreates; basicXmlFile is the XML the refine passes start from and is null
        /// until one is chosen.
        /// </summary>
        private string ImagePath = null,outputFolder = @"output",basicXmlFile = null;
        /// <summary>
        /// Expected output image names of the native refine step, indexed by pass number 0 and 1;
        /// LCImages is used for the low-contrast mode and HCImages for high contrast. A missing
        /// file after a pass is treated as a failed computation.
        /// </summary>
        private string[] LCImages = { "img_41.png", "img_40.png" },
                         HCImages = { "img_21.png", "img_20.png" };

        /// <summary>
        /// Non-null only while a pan drag is in progress; mouse-move scrolls by the difference from
        /// it, and mouse-up clears it.
        /// </summary>
        private Point? lastMousePoint;
        /// <summary>
        /// Number of points placed so far for the star chart and for the noise start locations.
        /// They also pick the element name of the next marker, so each must stay equal to the entry
        /// count of its point list.
        /// </summary>
        private int resCenterPointCounter = 0, noiseStartPointsCounter = 0;
        /// <summary>
        /// Ten region slots, one for each metricRegions value from ResMTF_ROIStarChart through
        /// Noise_OneNoisePatch; three star-chart points (center, inner, outer); four noise start
        /// points.
        /// </summary>
        private static int chartOrPlainRegionsNum = 10, resCenterPointsNum = 3, noiseStartPointsNum = 4;
        /// <summary>
        /// Marker name parts: a star-chart point at index 2 gets an inner dot named "resC_2" and an
        /// outer disc named "resC_2_strk", which Remove_EllipsePoints later finds again by those
        /// names.
        /// </summary>
        private static string resEllipseName = "resC_", noiseEllipseName = "noiseS_", EllipseStrokeName = "_strk";

        /// <summary>
        /// Point lists are in image coordinates. chartsOrPlainsStartPoints holds the top-left
        /// corner of each region slot; the constructor argument is only a capacity, so the list
        /// starts empty and PatchMarkingWindow_InitContainers fills its ten entries.
        /// </summary>
        private List<Point> resMtfCenterPoints = new List<Point>(), noiseStartPoints = new List<Point>(), chartsOrPlainsStartPoints = new List<Point>(chartOrPlainRegionsNum);
        /// <summary>
        /// Drawn rectangle for each region slot, indexed like chartsOrPlainsStartPoints; its Width
        /// and Height are the region size written to the output files.
        /// </summary>
        private List<Rectangle> chartsOrPlains = new List<Rectangle>(chartOrPlainRegionsNum);
        /// <summary>
        /// True once a region slot has been dragged out or loaded; the done checks and the
        /// re-marking code read these flags.
        /// </summary>
        private List<bool> chartsOrPlainsSet = new List<bool>(chartOrPlainRegionsNum);
        /// <summary>
        /// The twenty derived noise patches, with noisePatchesPoints holding their image-space
        /// corners at the same index; both lists are emptied and refilled together by
        /// PatchMarkingWindow_ShowAllNoisePatches.
        /// </summary>
        private List<Rectangle> noisePatches = new List<Rectangle>(NUMVISUALNOISEPATCHES);
        private List<Rect> noisePatchesPoints = new List<Rect>(NUMVISUALNOISEPATCHES);

        /// <summary>
        /// Native bridge used for automatic patch detection and for the refine passes; the
        /// constructor creates it once.
        /// </summary>
        private AutoTune.Native.Interface.nativeInterface _nativInterface = null;

        /// <summary>
        /// Marking mode flags set by ImageMenuItem_Click, of which at most one ends up true.
        /// ellipse means each click places a point; rectangle means the next drag draws a region
        /// and is cleared on mouse-up, so one region menu choice allows exactly one drag.
        /// </summary>
        private bool ellipse = false, rectangle = false;

        /// <summary>
        /// Radio-button foregrounds: green for a finished metric, red for one that has been
        /// selected, gray at start.
        /// </summary>
        private SolidColorBrush greenBrush = new SolidColorBrush(Color.FromRgb(0x7F, 0xFF, 0x7F));
        private SolidColorBrush redBrush = new SolidColorBrush(Color.FromRgb(0xFF, 0x7F, 0x7F));
        private SolidColorBrush grayBrush = new SolidColorBrush(Colors.Gray);

        /// <summary>
        /// One context menu per metric; PatchMarkingWindow_updateMetricBtnColor attaches the menu
        /// of the current metric to the image grid.
        /// </summary>
        private ContextMenu CtxMenuResMTF = new ContextMenu(), CtxMenuEdgeMTF = new ContextMenu(), CtxMenuHiDL = new ContextMenu(), CtxMenuLowDL = new ContextMenu(), CtxMenuNoise = new ContextMenu();

        /// <summary>
        /// Backing field of MetricStatus; writes should go through the property so that
        /// PropertyChanged is raised.
        /// </summary>
        public string metricStatus = "";
        /// <summary>
        /// Status text shown to the user; the setter raises PropertyChanged on every assignment,
        /// even when the value is unchanged.
        /// </summary>
        public string MetricStatus
        {
            get
            {
                return metricStatus;
            }

            set
            {
                metricStatus = value;
                NotifyPropertyChanged("MetricStatus");
            }
        }
        /// <summary>
        /// Visual noise layout: four strips of five patches, twenty in all. Each OFFSEL value is
        /// the first list index of a strip (top 0-4, left 5-9, right 10-14, bottom 15-19), and
        /// TOPVNPATCHOFFSEL also indexes the top start point.
        /// </summary>
        const int NUMVISUALNOISEPERSTIRP = 5;
        const int VISUALNOISESTIRPS = 4;
        const int NUMVISUALNOISEPATCHES = 20;
        const int TOPVNPATCHOFFSEL = 0;
        const int LEFTVNPATCHOFFSEL = 5;
        const int RIGHTVNPATCHOFFSEL = 10;
        const int BOTTOMVNPATCHOFFSEL = 15;

        /* Start Mouse Position to calculate Resolution Tool ROI */
        private Point rectStartPoint;
        /// <summary>
        /// The rectangle being drawn, growing from rectStartPoint.
        /// PatchMarkingWindow_AddMetricRegion always works on this field, so the XML loaders create
        /// a new Rectangle here and set rectStartPoint before calling it;
        /// PatchMarkingWindow_DrawNoiseRect also overwrites it, and mouse-up sets it to null.
        /// </summary>
        private Rectangle rect;

        /// <summary>
        /// Kind of point that the next clicks place while point mode is on.
        /// </summary>
        private enum metricPoints
        {
            circlePoints,
            noiseStartPoints,
            unknown
        };

        /// <summary>
        /// The numeric value of each member up to Noise_OneNoisePatch is its slot in the region
        /// lists, so reordering members changes which slot a region uses; Noise_AllNoisePatches and
        /// unknown have no slot.
        /// </summary>
        private enum metricRegions
        {
            ResMTF_ROIStarChart, Edge_EdgeMtfTRHC, Edge_EdgeMtfTRLC, Edge_EdgeMtfBLHC, Edge_EdgeMtfBLLC, HiDL_DLChart, HiDL_PlainGray, LowDL_DLChart, LowDL_PlainGray, Noise_OneNoisePatch, Noise_AllNoisePatches, unknown
        };

        /// <summary>
        /// Metric selected by radio button; it decides which context menu is attached and which
        /// button turns red.
        /// </summary>
        private enum metrics
        {
            ResMTF, EdgeMTF, HiDL, LowDL, Noise, Unknown
        };

        /// <summary>
        /// Contrast mode of the refine step; its value (LowDL 0, HiDL 1) also picks the native mode
        /// and is multiplied by 16 to build the code passed to the refine dialog.
        /// </summary>
        private enum refineMetrics
        {
            LowDL, HiDL, Unknown
        };

        /// <summary>
        /// Per-metric completion flags, set by PatchMarkingWindow_updateMetricsDone or all at once
        /// by a successful auto-detection; all five are required before saving.
        /// </summary>
        private bool resMtfDone = false;
        private bool edgMtfDone = false;
        private bool hiDlDone = false;
        private bool lowDlDone = false;
        private bool noiseDone = false;
        /// <summary>
        /// Set when both refine passes of a contrast mode end with OK; with both set the
        /// refine-done button is enabled.
        /// </summary>
        private bool LowDLIterationDone = false;
        private bool HiDLIterationDone = false;

        /// <summary>
        /// currentMetricRegionMarking is the region slot the next drag fills; it stays unknown
        /// while no region menu item is active.
        /// </summary>
        private metrics currentMetric;
        private refineMetrics currentRefineMetric = refineMetrics.Unknown;
        private metricPoints currMetricPoints = metricPoints.unknown;
        private metricRegions currentMetricRegionMarking;

        /// <summary>
        /// InitializeComponent must come first because the later steps touch named XAML controls,
        /// and PatchMarkingWindow_InitContainers must run before anything indexes the region lists.
        /// </summary>
        public PatchMarkingWindow()
        {
            InitializeComponent();

            // A missing reference image only produces a message; construction continues and the
            // path is still used later by auto-detection.
            if (!File.Exists(refImagePath))
            {
                MessageBox.Show("File : " + Path.GetFullPath(refImagePath) + " does not exist !", "Reference Image File Error");
            }

            if (null == _nativInterface)
            {
                _nativInterface = new AutoTune.Native.Interface.nativeInterface("");
            }
            PatchMarkingWindow_InitContextMenus();
            PatchMarkingWindow_InitMetricBtnColor();
            PatchMarkingWindow_InitContainers();
            MetricStatus = "Select an Image..";
        }

        /// <summary>
        /// Inserting at index i into a list that holds i items appends, so after the loop each list
        /// has ten entries: false flags, origin points and empty Rectangle objects that
        /// PatchMarkingWindow_UpdateRectangleRegions still places on the canvas.
        /// </summary>
        private void PatchMarkingWindow_InitContainers()
        {
            for (int i = 0; i < chartOrPlainRegionsNum; i++)
            {
                chartsOrPlainsSet.Insert(i, false);
                chartsOrPlainsSet[i] = false;
                chartsOrPlainsStartPoints.Insert(i, new Point());
                chartsOrPlains.Insert(i, new Rectangle());
            }
        }

        /// <summary>
        /// Outline color per region type; the four edge regions share yellow, and anything without
        /// a case, such as unknown, gets white.
        /// </summary>
        private SolidColorBrush PatchMarkingWindow_GetMetricRegionColor(metricRegions mRegions)
        {
            switch(mRegions)
            {
                case metricRegions.ResMTF_ROIStarChart:
                    return Brushes.Red;
                case metricRegions.Edge_EdgeMtfTRHC:
                case metricRegions.Edge_EdgeMtfTRLC:
                case metricRegions.Edge_EdgeMtfBLHC:
                case metricRegions.Edge_EdgeMtfBLLC:
                    return Brushes.Yellow;
                case metricRegions.HiDL_DLChart:
                    return Brushes.Green;
                case metricRegions.HiDL_PlainGray:
                    return Brushes.LightGreen;
                case metricRegions.LowDL_DLChart:
                    return Brushes.Blue;
                case metricRegions.LowDL_PlainGray:
                    return Brushes.LightBlue;
                case metricRegions.Noise_OneNoisePatch:
                    return Brushes.Orange;
                case metricRegions.Noise_AllNoisePatches:
                    return Brushes.DarkViolet;
                default:
                    return Brushes.White;
            }
        }

        /// <summary>
        /// Builds the five context menus, all routed to one handler. Each item's Name is the key
        /// ImageMenuItem_Click compares against, so renaming an item here needs the same change
        /// there. CirclePoints and StartLocation switch to point mode; every other item switches to
        /// rectangle mode.
        /// </summary>
        private void PatchMarkingWindow_InitContextMenus()
        {
            MenuItem RoiStarChart = new MenuItem() { Name = "ROIStarChart", Header = "Select an ROI box for Starchart" };
            RoiStarChart.Click += ImageMenuItem_Click;

            MenuItem CirclePoints = new MenuItem() { Name = "CirclePoints", Header = "Select Center, Inner Radius, Outer Radius" };
            CirclePoints.Click += ImageMenuItem_Click;

            CtxMenuResMTF.Items.Add(RoiStarChart);
            CtxMenuResMTF.Items.Add(CirclePoints);

            MenuItem EdgRegionTRHC = new MenuItem() { Name = "EdgeRegionTRHC", Header = "Select SlantedEdgeTRHC" };
            EdgRegionTRHC.Click += ImageMenuItem_Click;

            MenuItem EdgRegionTRLC = new MenuItem() { Name = "EdgeRegionTRLC", Header = "Select SlantedEdgeTRLC" };
            EdgRegionTRLC.Click += ImageMenuItem_Click;

            MenuItem EdgRegionBLHC = new MenuItem() { Name = "EdgeRegionBLHC", Header = "Select SlantedEdgeBLHC" };
            EdgRegionBLHC.Click += ImageMenuItem_Click;

            MenuItem EdgRegionBLLC = new MenuItem() { Name = "EdgeRegionBLLC", Header = "Select SlantedEdgeBLLC" };
            EdgRegionBLLC.Click += ImageMenuItem_Click;

            CtxMenuEdgeMTF.Items.Add(EdgRegionTRHC);
            CtxMenuEdgeMTF.Items.Add(EdgRegionTRLC);
            CtxMenuEdgeMTF.Items.Add(EdgRegionBLHC);
            CtxMenuEdgeMTF.Items.Add(EdgRegionBLLC);

            MenuItem HiDLChart = new MenuItem() { Name = "HiDLChart", Header = "Select Dead Leaves Chart" };
            HiDLChart.Click += ImageMenuItem_Click;

            MenuItem HiDLPlainGraRegion = new MenuItem() { Name = "HiDLPlainGrayRegion", Header = "Select Plain Gray Region" };
            HiDLPlainGraRegion.Click += ImageMenuItem_Click;

            CtxMenuHiDL.Items.Add(HiDLChart);
            CtxMenuHiDL.Items.Add(HiDLPlainGraRegion);

            MenuItem LowDLChart = new MenuItem() { Name = "LowDLChart", Header = "Select Dead Leaves Chart" };
            LowDLChart.Click += ImageMenuItem_Click;

            MenuItem LowDLPlainGraRegion = new MenuItem() { Name = "LowDLPlainGrayRegion", Header = "Select Plain Gray Region" };
            LowDLPlainGraRegion.Click += ImageMenuItem_Click;

            CtxMenuLowDL.Items.Add(LowDLChart);
            CtxMenuLowDL.Items.Add(LowDLPlainGraRegion);

            MenuItem StartLocation = new MenuItem() { Name = "StartLocation", Header = "Select start locations" };
            StartLocation.Click += ImageMenuItem_Click;

            MenuItem NoisePatch = new MenuItem() { Name = "NoisePatch", Header = "Select one Noise Patch" };
            NoisePatch.Click += ImageMenuItem_Click;

            CtxMenuNoise.Items.Add(StartLocation);
            CtxMenuNoise.Items.Add(NoisePatch);
        }

        /// <summary>
        /// On a confirmed choice the bitmap is shown, the image element is sized to its pixel
        /// dimensions so that positions taken relative to it are in pixel units, and auto-detection
        /// is enabled. Cancelling leaves everything as it was. Existing markings are kept when
        /// another image is opened.
        /// </summary>
        private void PatchMarkingWindow_fileOpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Image Files(*.BMP; *.JPG; *.GIF)| *.BMP; *.JPG; *.GIF | All files(*.*) | *.*";
            dialog.Title = "Select image";

            bool? userClickedOk = dialog.ShowDialog();

            if (userClickedOk == true)
            {
                ImagePath = dialog.FileName;
                BitmapImage i = new BitmapImage();
                i.BeginInit();
                i.UriSource = new Uri(dialog.FileName);
                i.EndInit();
                ImagePatch.Source = i;
                ImagePatch.Width = i.PixelWidth;
                ImagePatch.Height = i.PixelHeight;
                load_btn.IsEnabled = true;
                MetricStatus = "Select Metric and Start Marking Or Click on AutoDetect patches..";
            }
        }

        /// <summary>
        /// Removes every shape, points and regions alike; the lists keep their data, so callers
        /// redraw from them.
        /// </summary>
        private void PatchMarkingWindow_ClearCanvas()
        {
            cnv.Children.Clear();
        }

        /// <summary>
        /// Recreates the point markers from the point lists, naming them by list index so the names
        /// match what Remove_EllipsePoints looks up afterwards.
        /// </summary>
        private void PatchMarkingWindow_UpdatePoints()
        {
            for(int i = 0; i < resMtfCenterPoints.Count();i++)
            {
                PatchMarkingWindow_AddPoints(resMtfCenterPoints[i],resEllipseName+i);
            }
            for (int i = 0; i < noiseStartPoints.Count(); i++)
            {
                PatchMarkingWindow_AddPoints(noiseStartPoints[i], noiseEllipseName + i);
            }
        }

        /// <summary>
        /// Draws one point as a small opaque red dot over a larger translucent green disc, both
        /// centered on the image-space point. Sizes are divided by the horizontal scale: at ScaleX
        /// 0.2, widthHeight is 5, so the dot is 20 units and the disc 65 units wide, which is 4 and
        /// 13 after scaling.
        /// </summary>
        private void PatchMarkingWindow_AddPoints(Point mousePoint,string name)
        {
            Ellipse ellipseInnerStart = new Ellipse(), ellipse = new Ellipse();
            SolidColorBrush solidColorBrushInner = new SolidColorBrush(), solidColorBrush = new SolidColorBrush();
            solidColorBrushInner.Color = Color.FromArgb(255, 255, 0, 0);
            
            double widthHeight = 0;
            solidColorBrushInner.Opacity = 1;
            ellipseInnerStart.Fill = solidColorBrushInner;
            ellipseInnerStart.StrokeThickness = 0;
            ellipseInnerStart.Stroke = Brushes.Black;

            /* To scale the points as well */
            widthHeight = 1 * (1 / previewScaleTransform.ScaleX);

            solidColorBrush.Color = Color.FromArgb(255, 0, 255, 0);
            solidColorBrush.Opacity = 0.35;
            ellipse.Fill = solidColorBrush;
            ellipse.StrokeThickness = 2;
            ellipse.Name = name + EllipseStrokeName;
            ellipseInnerStart.Stroke = Brushes.Blue;
            ellipseInnerStart.Name = name;
            ellipseInnerStart.Width = 4 * widthHeight;
            ellipseInnerStart.Height = 4 * widthHeight;
            ellipse.Width = 13 * widthHeight;
            ellipse.Height = 13 * widthHeight;

            cnv.Children.Remove(ellipseInnerStart);
            cnv.Children.Remove(ellipse);

            cnv.Children.Add(ellipse);
            cnv.Children.Add(ellipseInnerStart);

            // Canvas positions subtract half the image size, so image point (ActualWidth/2,
            // ActualHeight/2) lands at canvas 0,0; every shape in this class is placed with the
            // same offset.
            Canvas.SetLeft(ellipseInnerStart, mousePoint.X - ImagePatch.ActualWidth / 2 - ellipseInnerStart.Width / 2);
            Canvas.SetTop(ellipseInnerStart, mousePoint.Y - ImagePatch.ActualHeight / 2 - ellipseInnerStart.Height / 2);

            Canvas.SetLeft(ellipse, mousePoint.X - ImagePatch.ActualWidth / 2 - ellipse.Width / 2);
            Canvas.SetTop(ellipse, mousePoint.Y - ImagePatch.ActualHeight / 2 - ellipse.Height / 2);
        }

        /// <summary>
        /// Shows the unscaled and the scaled size; a 5000 by 4000 image at scale 0.2 reads
        /// "5000X4000" and "1000X800", the scaled values truncated to integers.
        /// </summary>
        private void PatchMarkingWindow_UpdateSizeInfo()
        {
            lbl_orig_size.Content = ImagePatch.ActualWidth + "X" + ImagePatch.ActualHeight;
            lbl_modifd_size.Content = ((int)(ImagePatch.ActualWidth * previewScaleTransform.ScaleX)) + "X" + ((int)(ImagePatch.ActualHeight * previewScaleTransform.ScaleY));
        }

        /// <summary>
        /// Normalizes the drag so any direction gives a positive size: anchor (50,80) and mouse
        /// (20,120) give x 20, y 80, w 30, h 40. The box is applied to the shared rect field, and
        /// the slot's corner, rectangle and set flag are stored. It runs on every mouse move, so
        /// the last move before mouse-up fixes the final size.
        /// </summary>
        private void PatchMarkingWindow_AddMetricRegion(Point pos,metricRegions mRegion)
        {
            double x = Math.Min(pos.X, rectStartPoint.X);
            double y = Math.Min(pos.Y, rectStartPoint.Y);
            double w = Math.Max(pos.X, rectStartPoint.X) - x;
            double h = Math.Max(pos.Y, rectStartPoint.Y) - y;
            Point point = new Point();
            point.X = x;
            point.Y = y;

            rect.Width = w;
            rect.Height = h;
            Canvas.SetLeft(rect, (x - ImagePatch.ActualWidth / 2));
            Canvas.SetTop(rect, (y - ImagePatch.ActualHeight / 2));

            chartsOrPlainsStartPoints[(int)mRegion] = point;
            chartsOrPlains[(int)mRegion] = rect;
            chartsOrPlainsSet[(int)mRegion] = true;
        }

        /// <summary>
        /// Only takes the slot's rectangle off the canvas; its stored corner, size and flag are
        /// left for the caller to change.
        /// </summary>
        private void PatchMarkingWindow_ClearMetricRegion(metricRegions mRegion)
        {
            Rectangle rect = chartsOrPlains[(int)mRegion];
            cnv.Children.Remove(rect);
        }

        /// <summary>
        /// Runs after the canvas has been cleared on zoom. Every slot is re-added whether set or
        /// not, with stroke thickness 2/ScaleX so the outline keeps its on-screen width, for
        /// example 10 at scale 0.2.
        /// </summary>
        private void PatchMarkingWindow_UpdateRectangleRegions()
        {
            for(int i=0;i<chartsOrPlainsStartPoints.Count;i++)
            {
                Rectangle rect = chartsOrPlains[i];
                rect.StrokeThickness = 2 * (1 / previewScaleTransform.ScaleX);
                Point start = chartsOrPlainsStartPoints[i];
                Canvas.SetLeft(rect, (start.X - ImagePatch.ActualWidth / 2));
                Canvas.SetTop(rect, (start.Y - ImagePatch.ActualHeight / 2));

                // Removing first keeps the same Rectangle from being added to the canvas twice,
                // which WPF rejects with an exception.
                PatchMarkingWindow_ClearMetricRegion((metricRegions)i);
                cnv.Children.Add(rect);
            }
            // The derived noise patches are re-added without a prior remove, relying on the canvas
            // having just been cleared.
            for(int i=0;i<noisePatches.Count;i++)
            {
                Rectangle rect = noisePatches[i];
                rect.StrokeThickness = 2 * (1 / previewScaleTransform.ScaleX);
                Point start = new Point(noisePatchesPoints[i].X, noisePatchesPoints[i].Y);
                
                Canvas.SetLeft(rect, (start.X - ImagePatch.ActualWidth / 2));
                Canvas.SetTop(rect, (start.Y - ImagePatch.ActualHeight / 2));

                cnv.Children.Add(rect);
            }
        }

        /// <summary>
        /// Runs after each mouse-up and key press. Each block marks its metric done once, guarded
        /// by its flag, and raises Click on the next radio button, which runs
        /// PatchMarkingWindow_RadioButtonClick to select that metric, scroll to it and swap the
        /// context menu; IsChecked is then set so the button shows as checked. The order is
        /// resolution, edge, high-contrast dead leaves, low-contrast dead leaves, noise.
        /// </summary>
        private void PatchMarkingWindow_updateMetricsDone()
        {
            // Needs the star-chart box plus all three points.
            if(chartsOrPlainsSet[(int)metricRegions.ResMTF_ROIStarChart] && resCenterPointCounter == resCenterPointsNum && !resMtfDone)
            {
                resMtfDone = true;
                MetricStatus = "ResolutionDone!!";
                radio_btn_edge_MTF.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                radio_btn_edge_MTF.IsChecked = true;
                PatchMarkingWindow_updateMetricBtnColor();
            }
            if(chartsOrPlainsSet[(int)metricRegions.Edge_EdgeMtfTRHC] && chartsOrPlainsSet[(int)metricRegions.Edge_EdgeMtfTRLC] && chartsOrPlainsSet[(int)metricRegions.Edge_EdgeMtfBLHC] && chartsOrPlainsSet[(int)metricRegions.Edge_EdgeMtfBLLC] && !edgMtfDone)
            {
                edgMtfDone = true;
                MetricStatus = "EdgeDone!!";
                radio_btn_hi_dd_leavs.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                radio_btn_hi_dd_leavs.IsChecked = true;
                PatchMarkingWindow_updateMetricBtnColor();
            }
            if(chartsOrPlainsSet[(int)metricRegions.HiDL_DLChart] && chartsOrPlainsSet[(int)metricRegions.HiDL_PlainGray] && !hiDlDone)
            {
                hiDlDone = true;
                MetricStatus = "HiDlDone!!";
                radio_btn_low_dd_leaves.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                radio_btn_low_dd_leaves.IsChecked = true;
                PatchMarkingWindow_updateMetricBtnColor();
            }
            if(chartsOrPlainsSet[(int)metricRegions.LowDL_DLChart] && chartsOrPlainsSet[(int)metricRegions.LowDL_PlainGray] && !lowDlDone)
            {
                lowDlDone = true;
                MetricStatus = "LoDlDone!!";
                radio_btn_noise.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                radio_btn_noise.IsChecked = true;
                PatchMarkingWindow_updateMetricBtnColor();
            }
            // This block has no done-flag guard, so while the single patch and four start points
            // exist, every call re-sorts the points and rebuilds all twenty patches.
            if(chartsOrPlainsSet[(int)metricRegions.Noise_OneNoisePatch] && noiseStartPointsCounter == noiseStartPointsNum)
            {
                noiseDone = true;
                MetricStatus = "NoiseDone!!";
                PatchMarkingWindow_SortNoisePoints();
                PatchMarkingWindow_ShowAllNoisePatches();
                PatchMarkingWindow_updateMetricBtnColor();
            }
            // Tests the star-chart box, the four edge boxes, both dead-leaves charts and the
            // single noise patch; it changes only the status text and sets no flag.
            if(chartsOrPlainsSet[(int)metricRegions.ResMTF_ROIStarChart]&& chartsOrPlainsSet[(int)metricRegions.Edge_EdgeMtfTRHC]&& chartsOrPlainsSet[(int)metricRegions.Edge_EdgeMtfTRLC]&& chartsOrPlainsSet[(int)metricRegions.Edge_EdgeMtfBLHC]&& chartsOrPlainsSet[(int)metricRegions.Edge_EdgeMtfBLLC]&& chartsOrPlainsSet[(int)metricRegions.HiDL_DLChart]&& chartsOrPlainsSet[(int)metricRegions.LowDL_DLChart]&& chartsOrPlainsSet[(int)metricRegions.Noise_OneNoisePatch])
            {
                MetricStatus = "Done With All Markings!!";
            }
        }

        /// <summary>
        /// Swaps two entries in place; both indices must lie within the list.
        /// </summary>
        public static void SwapPoints(List<Point> pointsList,int i,int j)
       {
            Point swap = pointsList[i];
            pointsList[i] = pointsList[j];
            pointsList[j] = swap;
        }

        /// <summary>
        /// Stable ascending sort by Y, in place, so points with equal Y keep their order. With n
        /// points it makes n-1 passes; an empty or one-item list is left untouched.
        /// </summary>
        public static void BubbleSort(List<Point> pointsList)
        {
            int noOfelem = pointsList.Count;
            for (int i = 0; i < noOfelem - 1; i++)
            {
                for (int j = 0; j < noOfelem - i - 1; j++)
                {
                    if (pointsList[j].Y > pointsList[j + 1].Y)
                    {
                        SwapPoints(pointsList, j, j + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Puts the noise start points into top, left, right, bottom order whatever the click
        /// order: after sorting by Y the first is topmost and the last bottommost, and the middle
        /// two are ordered by X. Example: (500,100), (900,400), (100,410), (500,800) already sort
        /// to that order, then 900 &gt; 100 swaps the middle pair, giving left (100,410) and right
        /// (900,400).
        /// </summary>
        private void PatchMarkingWindow_SortNoisePoints()
        {
            BubbleSort(noiseStartPoints);
            if(noiseStartPoints[1].X > noiseStartPoints[2].X)
            {
                SwapPoints(noiseStartPoints, 1, 2);
            }
        }

        /// <summary>
        /// Rebuilds all twenty derived patches from the single marked patch and the sorted start
        /// points. width is the rounded mean of the marked patch's width and height and is the step
        /// between patches; each drawn patch is about half of it, inset by about a quarter.
        /// Example: a 100 by 102 patch gives width 203&gt;&gt;1 = 101, gap (int)(25.25+0.5)-1 = 24
        /// and patch size 101/2+1 = 51, so top patches start at TopStart.X + i*101 + 24.
        /// </summary>
        private void PatchMarkingWindow_ShowAllNoisePatches()
        {
            PatchMarkingWindow_ClearAllNoisepatches();

            int width = ((int)(chartsOrPlains[(int)metricRegions.Noise_OneNoisePatch].Width + chartsOrPlains[(int)metricRegions.Noise_OneNoisePatch].Height + 1) >> 1);
            int gap = (int)((width / 4.0) + 0.5) - 1;
            int patchWidth = (width / 2) + 1, patchHeight = (width / 2) + 1;
            // Relies on PatchMarkingWindow_SortNoisePoints having ordered the list;
            // TOPVNPATCHOFFSEL is 0, so TopStart is the first entry.
            Point TopStart = noiseStartPoints[TOPVNPATCHOFFSEL], LeftStart = noiseStartPoints[1], RightStart = noiseStartPoints[2], BottomStart = noiseStartPoints[3];
            Rect noisePatchStart = new Rect(new Size(patchWidth, patchHeight));
            int i = 0;

            // Top and bottom strips step along X at a fixed Y; left and right strips step along Y
            // at a fixed X.
            noisePatchStart.Y = TopStart.Y + gap;
            for (i = 0; i < NUMVISUALNOISEPERSTIRP; i++)
            {
                noisePatchStart.X = TopStart.X + i * width + gap;
                PatchMarkingWindow_DrawNoiseRect(noisePatchStart, TOPVNPATCHOFFSEL+i, patchWidth, patchHeight);
            }

            noisePatchStart.X = LeftStart.X + gap;
            for (i = 0; i < NUMVISUALNOISEPERSTIRP; i++)
            {
                noisePatchStart.Y = LeftStart.Y + i * width + gap;
                PatchMarkingWindow_DrawNoiseRect(noisePatchStart, LEFTVNPATCHOFFSEL + i, patchWidth, patchHeight);
            }

            noisePatchStart.X = RightStart.X + gap;
            for (i = 0; i < NUMVISUALNOISEPERSTIRP; i++)
            {
                noisePatchStart.Y = RightStart.Y + i * width + gap;
                PatchMarkingWindow_DrawNoiseRect(noisePatchStart,RIGHTVNPATCHOFFSEL+i, patchWidth, patchHeight);
            }

            noisePatchStart.Y = BottomStart.Y + gap;
            for (i = 0; i < NUMVISUALNOISEPERSTIRP; i++)
            {
                noisePatchStart.X = BottomStart.X + i * width + gap;
                PatchMarkingWindow_DrawNoiseRect(noisePatchStart, BOTTOMVNPATCHOFFSEL+i, patchWidth, patchHeight);
            }
        }

        /// <summary>
        /// Draws one derived patch in the DarkViolet used for Noise_AllNoisePatches and stores its
        /// rectangle and corner at offset. Because the lists are emptied first and offsets arrive
        /// as 0 to 19 in order, each Insert lands at the end; an offset past the current count
        /// would throw. It also replaces the shared rect field.
        /// </summary>
        private void PatchMarkingWindow_DrawNoiseRect(Rect start,int offset,int width,int height)
        {
            this.rect = new Rectangle
            {
                Stroke = Brushes.DarkViolet,
                StrokeThickness = 2 * (1 / previewScaleTransform.ScaleX),
                Width = width,
                Height = height
            };
            Canvas.SetLeft(rect, (start.X - ImagePatch.ActualWidth / 2));
            Canvas.SetTop(rect, (start.Y - ImagePatch.ActualHeight / 2));
            noisePatches.Insert(offset,this.rect);
            noisePatchesPoints.Insert(offset, start);
            cnv.Children.Add(this.rect);
        }

        /// <summary>
        /// Takes every derived patch off the canvas and empties both lists; the marked single patch
        /// and the start points stay.
        /// </summary>
        private void PatchMarkingWindow_ClearAllNoisepatches()
        {
            Rectangle rect;
            noisePatchesPoints.Clear();
            for (int i = 0; i < noisePatches.Count; i++)
            {
                rect = noisePatches[i];
                cnv.Children.Remove(rect);
            }
            noisePatches.Clear();
        }

        /// <summary>
        /// A left press does one of three things. With Ctrl held, or inside the viewport while no
        /// marking mode is on, it starts a pan by recording the position and capturing the mouse.
        /// In point mode it places the next point, and in rectangle mode it starts a new region.
        /// The viewport test keeps presses outside the viewport area, such as on scroll bars, from
        /// starting a pan.
        /// </summary>
        private void PatchMarkingWindow_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer scrollViewer = (ScrollViewer)sender;
            Point clickPoint = e.GetPosition(scrollViewer);

            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                scrollViewer.Cursor = Cursors.SizeAll;
                lastMousePoint = clickPoint;
                Mouse.Capture(scrollViewer);

            }
            else if (clickPoint.X <= scrollViewer.ViewportWidth && clickPoint.Y < scrollViewer.ViewportHeight && !ellipse && !rectangle)
            {
                scrollViewer.Cursor = Cursors.SizeAll;

                lastMousePoint = clickPoint;

                Mouse.Capture(scrollViewer);
            }
            else if(ellipse)
            {
                // Points are taken relative to the image so they are stored in image coordinates;
                // clicks outside the image are ignored.
                Point point = e.GetPosition(ImagePatch);
                // get the click position
                if (point.X > 0 && point.X <= ImagePatch.ActualWidth && point.Y > 0 && point.Y < ImagePatch.ActualHeight)
                {
                    switch (currMetricPoints)
                    {
                        case metricPoints.circlePoints:
                            {
                                // Once the counter reaches three, further clicks do nothing until
                                // a point is undone. An existing list entry at the counter index
                                // is overwritten, otherwise one is appended, keeping list index
                                // and marker name equal to the counter.
                                if (resCenterPointCounter != resCenterPointsNum)
                                {
                                    if (resCenterPointCounter < resCenterPointsNum)
                                    {
                                        if ((resMtfCenterPoints.Count()) <= resCenterPointCounter)
                                        {
                                            resMtfCenterPoints.Add(point);
                                        }
                                        else
                                        {
                                            resMtfCenterPoints[resCenterPointCounter] = point;
                                        }
                                        PatchMarkingWindow_AddPoints(point, resEllipseName + resCenterPointCounter);
                                        resCenterPointCounter++;
                                    }
                                    if (resCenterPointCounter > 0)
                                    {
                                        undo_btn.IsEnabled = true;
                                    }
                                    else
                                    {
                                        undo_btn.IsEnabled = false;
                                    }
                                }
                                break;
                            }
                        case metricPoints.noiseStartPoints:
                            {
                                // Same rules as the star-chart points, capped at four start
                                // points; the points are sorted later, so their click order does
                                // not matter.
                                if (noiseStartPointsCounter != noiseStartPointsNum)
                                {
                                    if (noiseStartPointsCounter < noiseStartPointsNum)
                                    {
                                        if ((noiseStartPoints.Count()) <= noiseStartPointsCounter)
                                        {
                                            noiseStartPoints.Add(point);
                                        }
                                        else
                                        {
                                            noiseStartPoints[noiseStartPointsCounter] = point;
                                        }
                                        PatchMarkingWindow_AddPoints(point, noiseEllipseName + noiseStartPointsCounter);
                                        noiseStartPointsCounter++;
                                    }
                                    if (noiseStartPointsCounter > 0)
                                    {
                                        undo_btn.IsEnabled = true;
                                    }
                                    else
                                    {
                                        undo_btn.IsEnabled = false;
                                    }
                                }
                                break;
                            }
                    }
                }
            }
            else if (rectangle)
            {
                // get the click position
                rectStartPoint = e.GetPosition(ImagePatch);
                // Starting a drag on a slot that already has a region removes the old outline and
                // clears its flag; if the button is released without a move, the slot stays unset
                // even though the new, still empty rectangle is on the canvas.
                if (rectStartPoint.X > 0 && rectStartPoint.X <= ImagePatch.ActualWidth && rectStartPoint.Y > 0 && rectStartPoint.Y < ImagePatch.ActualHeight)
                {
                    if (chartsOrPlainsSet[(int)currentMetricRegionMarking])
                    {
                        PatchMarkingWindow_ClearMetricRegion(currentMetricRegionMarking);
                        chartsOrPlainsSet[(int)currentMetricRegionMarking] = false;
                    }
                    /* Create the Rectangle */
                    rect = new Rectangle
                    {
                        Stroke = PatchMarkingWindow_GetMetricRegionColor(currentMetricRegionMarking),
                        StrokeThickness = 2 * (1 / previewScaleTransform.ScaleX)
                    };

                    /* Add to the Canvas */
                    cnv.Children.Add(this.rect);
                }
            }
        }

        /// <summary>
        /// Ends any pan or drag. Clearing rectangle means one region menu choice allows a single
        /// drag, while point mode stays on so further clicks keep placing points. The done check
        /// runs last, so a just-finished region or point can complete its metric.
        /// </summary>
        private void PatchMarkingWindow_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer scrollViewer = (ScrollViewer)sender;
            scrollViewer.Cursor = Cursors.Arrow;
            scrollViewer.ReleaseMouseCapture();
            this.lastMousePoint = null;

            this.rect = null;
            this.rectangle = false;
            PatchMarkingWindow_updateMetricsDone();
        }

        /// <summary>
        /// Each notch changes the scale by a tenth of its current value: 1.0 becomes 1.1 on a
        /// forward notch or 0.9 on a backward one. Shrinking stops once either scale is at or below
        /// 0.01. The canvas is then cleared and rebuilt so markers and strokes are sized for the
        /// new scale, and Handled keeps the ScrollViewer from also scrolling.
        /// </summary>
        private void PatchMarkingWindow_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            Grid grid = (Grid)((ScrollViewer)sender).Content;

            if (e.Delta > 0)
            {
                previewScaleTransform.ScaleX += ((previewScaleTransform.ScaleX) / 10);
                previewScaleTransform.ScaleY += ((previewScaleTransform.ScaleY) / 10);
            }
            if (e.Delta < 0 && previewScaleTransform.ScaleX > 0.01 && previewScaleTransform.ScaleY > 0.01)
            {
                previewScaleTransform.ScaleX -= ((previewScaleTransform.ScaleX) / 10);
                previewScaleTransform.ScaleY -= ((previewScaleTransform.ScaleY) / 10);
            }

            PatchMarkingWindow_ClearCanvas();
            PatchMarkingWindow_UpdateSizeInfo();
            PatchMarkingWindow_UpdatePoints();
            PatchMarkingWindow_UpdateRectangleRegions();
            
            e.Handled = true;
        }

        /// <summary>
        /// Refreshes the size labels, scrolls while panning, and in rectangle mode with the left
        /// button held resizes the region being drawn. The scroll offset moves opposite to the
        /// mouse delta, so the image follows the pointer.
        /// </summary>
        private void PatchMarkingWindow_OnMouseMove(object sender, MouseEventArgs e)
        {
            ScrollViewer scrollViewer = (ScrollViewer)sender;
            
            this.PatchMarkingWindow_UpdateSizeInfo();
            if (this.lastMousePoint.HasValue)
            {
                Point pos = e.GetPosition(scrollViewer);
                double dX = pos.X - this.lastMousePoint.Value.X;
                double dY = pos.Y - this.lastMousePoint.Value.Y;

                this.lastMousePoint = pos;

                previewScrollViewer.ScrollToHorizontalOffset(previewScrollViewer.HorizontalOffset - dX);
                previewScrollViewer.ScrollToVerticalOffset(previewScrollViewer.VerticalOffset - dY);
            }

            if(rectangle)
            {
                // rect is null until a press inside the image has created one, and again after
                // mouse-up.
                if (e.LeftButton != MouseButtonState.Pressed || this.rect == null)
                    return;

                // get the position of the mouse relative to the Image
                Point pos = e.GetPosition(ImagePatch);

                // unknown here means no region was chosen, which shows a message on each move
                // instead of drawing.
                if (currentMetricRegionMarking != metricRegions.unknown)
                {
                    PatchMarkingWindow_AddMetricRegion(pos, currentMetricRegionMarking);
                }
                else
                {
                    MessageBox.Show("Please select a menu item");
                }
            }
        }

        /// <summary>
        /// Turns a context-menu choice into a marking mode. Both flags start true, and the item's
        /// Name clears the one that does not apply, so region items leave rectangle mode on and the
        /// two point items leave point mode on. Choosing an item again discards what was marked for
        /// it: the region's outline and flag (plus the twenty derived patches for the noise patch),
        /// or every placed point of that kind.
        /// </summary>
        private void ImageMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            currentMetricRegionMarking = metricRegions.unknown;

            rectangle = true;
            ellipse = true;

            undo_btn.IsEnabled = false;
            
            if (item.Name == "ROIStarChart")
            {
                currentMetricRegionMarking = metricRegions.ResMTF_ROIStarChart;
                MetricStatus = "Resolution Metric [Select ROI]";
            }
            else if (item.Name == "EdgeRegionTRHC")
            {
                currentMetricRegionMarking = metricRegions.Edge_EdgeMtfTRHC;
                MetricStatus = "Edge Metric [Select EdgeRegionTRHC]";
            }
            else if (item.Name == "EdgeRegionTRLC")
            {
                currentMetricRegionMarking = metricRegions.Edge_EdgeMtfTRLC;
                MetricStatus = "Edge Metric [Select EdgeRegionTRLC]";
            }
            else if (item.Name == "EdgeRegionBLHC")
            {
                currentMetricRegionMarking = metricRegions.Edge_EdgeMtfBLHC;
                MetricStatus = "Edge Metric [Select EdgeRegionBLHC]";
            }
            else if (item.Name == "EdgeRegionBLLC")
            {
                currentMetricRegionMarking = metricRegions.Edge_EdgeMtfBLLC;
                MetricStatus = "Edge Metric [Select EdgeRegionBLLC]";
            }
            else if (item.Name == "HiDLChart")
            {
                currentMetricRegionMarking = metricRegions.HiDL_DLChart;
                MetricStatus = "HiDL Metric [Select ROI]";
            }
            else if (item.Name == "HiDLPlainGrayRegion")
            {
                currentMetricRegionMarking = metricRegions.HiDL_PlainGray;
                MetricStatus = "HiDL Metric [Select Plain ROI]";
            }
            else if (item.Name == "LowDLChart")
            {
                currentMetricRegionMarking = metricRegions.LowDL_DLChart;
                MetricStatus = "LoDL Metric [Select ROI]";
            }
            else if (item.Name == "LowDLPlainGrayRegion")
            {
                currentMetricRegionMarking = metricRegions.LowDL_PlainGray;
                MetricStatus = "LoDL Metric [Select Plain ROI]";
            }
            else if (item.Name == "NoisePatch")
            {
                currentMetricRegionMarking = metricRegions.Noise_OneNoisePatch;
                MetricStatus = "Noise Metric [Select Noise ROI]";
            }
            else
            {
                rectangle = false;
            }

            if (item.Name == "CirclePoints")
            {
                this.currMetricPoints = metricPoints.circlePoints;
                MetricStatus = "Resolution Metric [Select Center, InRadius, OutRadius]";
                if (resCenterPointCounter > 0)
                {
                    undo_btn.IsEnabled = true;
                }
            }
            else if(item.Name == "StartLocation")
            {
                this.currMetricPoints = metricPoints.noiseStartPoints;
                MetricStatus = "Noise Metric [Select Start Points in Top, Left, Right, Bottom Order]";
                if (noiseStartPointsCounter > 0)
                {
                    undo_btn.IsEnabled = true;
                }
            }
            else
            {
                ellipse = false;
            }
            if (rectangle)
            {
                if (chartsOrPlainsSet[(int)currentMetricRegionMarking])
                {
                    PatchMarkingWindow_ClearMetricRegion(currentMetricRegionMarking);
                    chartsOrPlainsSet[(int)currentMetricRegionMarking] = false;
                    if(metricRegions.Noise_OneNoisePatch == currentMetricRegionMarking)
                    {
                        PatchMarkingWindow_ClearAllNoisepatches();
                    }
                }
            }
            else if(ellipse)
            {
                switch (currMetricPoints)
                {
                    case metricPoints.circlePoints:
                        {
                            // Undoes points one at a time so markers and list entries go away
                            // together; the loop ends because ellipse is true and currMetricPoints
                            // was just set, so each call lowers the counter.
                            while (resCenterPointCounter != 0)
                            {
                                this.Remove_EllipsePoints();
                            }
                            break;
                        }
                    case metricPoints.noiseStartPoints:
                        {
                            // Derived patches depend on the start points, so they are removed
                            // before the points.
                            if (chartsOrPlainsSet[(int)metricRegions.Noise_OneNoisePatch])
                            {
                                PatchMarkingWindow_ClearAllNoisepatches();
                            }
                            while (noiseStartPointsCounter != 0)
                            {
                                this.Remove_EllipsePoints();
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Resets all marking modes, then sets the metric or refine mode from the button's Name.
        /// Metric buttons scroll to a fixed position given as a fraction of the image size times
        /// the current scale. Example: an image 2744 wide at scale 0.5 gives a horizontal offset of
        /// 2061*2744/5488*0.5 = 515.25 for the resolution button.
        /// </summary>
        private void PatchMarkingWindow_RadioButtonClick(object sender, RoutedEventArgs e)
        {
            RadioButton item = (RadioButton)sender;
            currentMetricRegionMarking = metricRegions.unknown;
            rectangle = false;
            ellipse = false;
            undo_btn.IsEnabled = false;
            currentMetric = metrics.Unknown;
            currentRefineMetric = refineMetrics.Unknown;

            if (item.Name == "radio_btn_res_MTF")
            {
                MetricStatus = "Start Marking for Resolution";
                currentMetric = metrics.ResMTF;
                previewScrollViewer.ScrollToHorizontalOffset(((2061.0*ImagePatch.ActualWidth)/5488.0)*previewScaleTransform.ScaleX);
                previewScrollViewer.ScrollToVerticalOffset(((1368.0*ImagePatch.ActualHeight)/4160.0)*previewScaleTransform.ScaleY);
            }
            if (item.Name == "radio_btn_edge_MTF")
            {
                MetricStatus = "Start Marking for Edge";
                currentMetric = metrics.EdgeMTF;
                previewScrollViewer.ScrollToHorizontalOffset(((3611.0 * ImagePatch.ActualWidth) / 5488.0) * previewScaleTransform.ScaleX);
                previewScrollViewer.ScrollToVerticalOffset(((1064.0 * ImagePatch.ActualHeight) / 4160.0) * previewScaleTransform.ScaleY);
            }
            if (item.Name == "radio_btn_hi_dd_leavs")
            {
                MetricStatus = "Start Marking for HiDD";
                currentMetric = metrics.HiDL;
                previewScrollViewer.ScrollToHorizontalOffset(((3453.0 * ImagePatch.ActualWidth) / 5488.0) * previewScaleTransform.ScaleX);
                previewScrollViewer.ScrollToVerticalOffset(((2764.0 * ImagePatch.ActualHeight) / 4160.0) * previewScaleTransform.ScaleY);
            }
            if (item.Name == "radio_btn_low_dd_leaves")
            {
                MetricStatus = "Start Marking for LoDD";
                currentMetric = metrics.LowDL;
                previewScrollViewer.ScrollToHorizontalOffset(((1314.0 * ImagePatch.ActualWidth) / 5488.0) * previewScaleTransform.ScaleX);
                // The vertical offset here is multiplied by ScaleX; the wheel and load handlers
                // change both scales together.
                previewScrollViewer.ScrollToVerticalOffset(((616.0 * ImagePatch.ActualHeight) / 4160.0) * (previewScaleTransform.ScaleX));
            }
            if (item.Name == "radio_btn_noise")
            {
                MetricStatus = "Start Marking for Noise";
                currentMetric = metrics.Noise;
                previewScrollViewer.ScrollToHorizontalOffset(((1622.0 * ImagePatch.ActualWidth) / 5488.0) * previewScaleTransform.ScaleX);
                previewScrollViewer.ScrollToVerticalOffset(((987.0 * ImagePatch.ActualHeight) / 4160.0) * previewScaleTransform.ScaleY);
            }
            if (item.Name == "radio_btn_ref_low_dd_leaves")
            {
                MetricStatus = "Refine Metric for LoDL";
                currentRefineMetric = refineMetrics.LowDL;
            }
            if (item.Name == "radio_btn_ref_hi_dd_leavs")
            {
                MetricStatus = "Refine Metric for HiDL";
                currentRefineMetric = refineMetrics.HiDL;
            }
            
            PatchMarkingWindow_updateMetricBtnColor();

            // A refine button immediately starts the refine passes for its contrast mode.
            if (currentRefineMetric != refineMetrics.Unknown)
            {
                PatchMarking_ShowLcOrHcImage(currentRefineMetric);
            }
        }

        /// <summary>
        /// Starting color for every button; nothing else sets them back to gray.
        /// </summary>
        private void PatchMarkingWindow_InitMetricBtnColor()
        {
            this.radio_btn_res_MTF.Foreground = grayBrush;
            this.radio_btn_edge_MTF.Foreground = grayBrush;
            this.radio_btn_hi_dd_leavs.Foreground = grayBrush;
            this.radio_btn_low_dd_leaves.Foreground = grayBrush;
            this.radio_btn_noise.Foreground = grayBrush;
            this.radio_btn_ref_low_dd_leaves.Foreground = grayBrush;
            this.radio_btn_ref_hi_dd_leavs.Foreground = grayBrush;
        }

        /// <summary>
        /// Paints the current metric's button red and attaches its context menu, then paints every
        /// finished metric or refine mode green, so green overrides red. Earlier colors are not
        /// reset, so a visited but unfinished button stays red. With an Unknown metric the image
        /// grid keeps its previous context menu.
        /// </summary>
        private void PatchMarkingWindow_updateMetricBtnColor()
        {
            switch(currentMetric)
            {
                case metrics.ResMTF:
                    radio_btn_res_MTF.Foreground = redBrush;
                    ImageGrid.ContextMenu = CtxMenuResMTF;
                    break;
                case metrics.EdgeMTF:
                    radio_btn_edge_MTF.Foreground = redBrush;
                    ImageGrid.ContextMenu = CtxMenuEdgeMTF;
                    break;
                case metrics.HiDL:
                    radio_btn_hi_dd_leavs.Foreground = redBrush;
                    ImageGrid.ContextMenu = CtxMenuHiDL;
                    break;
                case metrics.LowDL:
                    radio_btn_low_dd_leaves.Foreground = redBrush;
                    ImageGrid.ContextMenu = CtxMenuLowDL;
                    break;
                case metrics.Noise:
                    radio_btn_noise.Foreground = redBrush;
                    ImageGrid.ContextMenu = CtxMenuNoise;
                    break;
            }

            switch(currentRefineMetric)
            {
                case refineMetrics.LowDL:
                    radio_btn_ref_low_dd_leaves.Foreground = redBrush;
                    break;
                case refineMetrics.HiDL:
                    radio_btn_ref_hi_dd_leavs.Foreground = redBrush;
                    break;
            }
            
            if(resMtfDone)
            {
                radio_btn_res_MTF.Foreground = greenBrush;
            }
            if(edgMtfDone)
            {
                radio_btn_edge_MTF.Foreground = greenBrush;
            }
            if(hiDlDone)
            {
                radio_btn_hi_dd_leavs.Foreground = greenBrush;
            }
            if(lowDlDone)
            {
                radio_btn_low_dd_leaves.Foreground = greenBrush;
            }
            if(noiseDone)
            {
                radio_btn_noise.Foreground = greenBrush;
            }
            if(LowDLIterationDone)
            {
                radio_btn_ref_low_dd_leaves.Foreground = greenBrush;
            }
            if (HiDLIterationDone)
            {
                radio_btn_ref_hi_dd_leavs.Foreground = greenBrush;
            }
        }

       
        /// <summary>
        /// Ctrl+Z removes the last point of the active point kind; the done check runs for every
        /// key.
        /// </summary>
        private void Image_keyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Z && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {                
                this.Remove_EllipsePoints();
            }
            PatchMarkingWindow_updateMetricsDone();
        }

        /// <summary>
        /// Undoes the most recent point of the active kind: lowers the counter, removes both
        /// markers found by name in the canvas's logical tree, and drops the list entry at that
        /// index. Nothing happens outside point mode or when no points exist, and done flags
        /// already set are not cleared.
        /// </summary>
        private void Remove_EllipsePoints()
        {
            if (ellipse)
            {
                switch (this.currMetricPoints)
                {
                    case metricPoints.circlePoints:
                        {
                            if (resCenterPointCounter != 0)
                            {
                                resCenterPointCounter--;
                                
                                // Names use the counter after decrementing: removing the third
                                // star-chart point looks for "resC_2" and "resC_2_strk".
                                UIElement ellipseStart = LogicalTreeHelper.FindLogicalNode(cnv, resEllipseName + resCenterPointCounter) as UIElement, ellipseStartStroke = LogicalTreeHelper.FindLogicalNode(cnv, resEllipseName + resCenterPointCounter + EllipseStrokeName) as UIElement;
                                cnv.Children.Remove(ellipseStart);
                                cnv.Children.Remove(ellipseStartStroke);
                                resMtfCenterPoints.RemoveAt(resCenterPointCounter);
                                if (resCenterPointCounter == 0)
                                {
                                    undo_btn.IsEnabled = false;
                                }
                            }
                            break;
                        }
                    case metricPoints.noiseStartPoints:
                        {
                            if(noiseStartPointsCounter != 0)
                            {
                                noiseStartPointsCounter--;

                                UIElement ellipseStart = LogicalTreeHelper.FindLogicalNode(cnv,noiseEllipseName + noiseStartPointsCounter) as UIElement, ellipseStartStroke = LogicalTreeHelper.FindLogicalNode(cnv,noiseEllipseName + noiseStartPointsCounter + EllipseStrokeName) as UIElement;
                                cnv.Children.Remove(ellipseStart);
                                cnv.Children.Remove(ellipseStartStroke);
                                noiseStartPoints.RemoveAt(noiseStartPointsCounter);
                                if (noiseStartPointsCounter == 0)
                                {
                                    undo_btn.IsEnabled = false;
                                }
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Saving requires all five metrics done. The chosen name is used for the XML and, with its
        /// extension replaced, for the text summary: "charts.xml" also produces "charts.txt".
        /// </summary>
        private void PatchMarkingWindow_MetricDoneClick(object sender, RoutedEventArgs e)
        {
            if(resMtfDone && edgMtfDone && hiDlDone && lowDlDone && noiseDone)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";

                bool? userClickedOk = dialog.ShowDialog();

                if (userClickedOk == true)
                {
                    string fileName = dialog.FileName;
                    string FileName = Regex.Replace(fileName, @"\.\w+$", ".txt");
                    this.WritePatchCoordXml(fileName);
                    this.WritePatchCoordTxt(FileName);
                }
            }
            else
            {
                MessageBox.Show("Please update all the metrics");
            }
        }

        /// <summary>
        /// Loads an XML in the layout written by WritePatchCoordXml. XmlResolver is null so
        /// external resources referenced by the document are not resolved. Each reader stores its
        /// region in the slot lists and draws it; a missing element makes a lookup return null and
        /// the read stops with an exception.
        /// </summary>
        private void PatchMarkingWindow_ReadAndLoadPatchCoordXml(string FileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(FileName);

            this.readImageInfo(doc, ImagePath);
            this.readVNCoord(doc, noiseStartPoints, metricRegions.Noise_OneNoisePatch);
            // The top-right high-contrast edge is read from SlantedEdge2; the writer emits that
            // box under both SlantedEdge2 and SlantedEdgeTRHC.
            this.readBoxCoord(doc, "SlantedEdge2", metricRegions.Edge_EdgeMtfTRHC);
            this.readBoxCoord(doc, "SlantedEdgeBLLC", metricRegions.Edge_EdgeMtfBLLC);
            this.readBoxCoord(doc, "SlantedEdgeBLHC", metricRegions.Edge_EdgeMtfBLHC);
            this.readBoxCoord(doc, "SlantedEdgeTRLC", metricRegions.Edge_EdgeMtfTRLC);
            this.readDeadleafCoord(doc, "hcDeadLeaf", metricRegions.HiDL_DLChart, metricRegions.HiDL_PlainGray);
            this.readDeadleafCoord(doc, "lcDeadLeaf", metricRegions.LowDL_DLChart, metricRegions.LowDL_PlainGray);
            // The star chart is read last and replaces resMtfCenterPoints, so its InCenter is
            // index 0.
            this.readStarchartCoord(doc, resMtfCenterPoints, metricRegions.ResMTF_ROIStarChart);
        }

        /// <summary>
        /// Writes the root Patch element with sections in a fixed order: image path, visual noise,
        /// edge boxes, both dead-leaves blocks, star chart. Coordinates are truncated to integers;
        /// indenting and one attribute per line affect only formatting.
        /// </summary>
        private void WritePatchCoordXml(string FileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;

            XmlWriter xmlWriter = XmlWriter.Create(FileName, settings);

            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("Patch");

            this.writeImageInfo(xmlWriter, ImagePath);
            this.writeVNCoord(xmlWriter, noiseStartPoints,metricRegions.Noise_OneNoisePatch);
            this.writeBoxCoord(xmlWriter, "SlantedEdge2", metricRegions.Edge_EdgeMtfTRHC);
            this.writeBoxCoord(xmlWriter, "SlantedEdgeBLLC", metricRegions.Edge_EdgeMtfBLLC);
            this.writeBoxCoord(xmlWriter, "SlantedEdgeBLHC", metricRegions.Edge_EdgeMtfBLHC);
            this.writeBoxCoord(xmlWriter, "SlantedEdgeTRLC", metricRegions.Edge_EdgeMtfTRLC);
            // Second copy of the top-right high-contrast box; readers of this file take it from
            // SlantedEdge2.
            this.writeBoxCoord(xmlWriter, "SlantedEdgeTRHC", metricRegions.Edge_EdgeMtfTRHC);
            this.writeDeadleafCoord(xmlWriter, "hcDeadLeaf", metricRegions.HiDL_DLChart, metricRegions.HiDL_PlainGray);
            this.writeDeadleafCoord(xmlWriter, "lcDeadLeaf", metricRegions.LowDL_DLChart, metricRegions.LowDL_PlainGray);
            this.writeStarchartCoord(xmlWriter, resMtfCenterPoints,metricRegions.ResMTF_ROIStarChart);

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            xmlWriter.Close();
        }

        /// <summary>
        /// Stores the source image path as the text of an Image element.
        /// </summary>
        private void writeImageInfo(XmlWriter xmlWriter, string ImagePath)
        {
            xmlWriter.WriteStartElement("Image");
            xmlWriter.WriteString(ImagePath);
            xmlWriter.WriteEndElement();
        }

        private void readImageInfo(XmlDocument xmlDocument, string ImagePath)
        {
            XmlNode ImageNode = xmlDocument.DocumentElement["Image"];
            ImagePath = ImageNode.InnerText;

        }

        /// <summary>
        /// Writes one child per start point, named top, left, right, bottom in list order, each as
        /// integer "x y", then PatchSize as the rounded mean of the marked patch's width and
        /// height: 100 by 103 gives 204&gt;&gt;1 = 102. List order matches the names once
        /// PatchMarkingWindow_SortNoisePoints has run; more than four points would run past the
        /// name list.
        /// </summary>
        private void writeVNCoord(XmlWriter xmlWriter, List<Point> noisePatchPoints,metricRegions mRegion)
        {
            xmlWriter.WriteStartElement("VN");
            xmlWriter.WriteStartElement("PatchPos");
            List<string> posStrings = new List<string>();
            posStrings.Add("top");
            posStrings.Add("left");
            posStrings.Add("right");
            posStrings.Add("bottom");
            int counter = 0;
            foreach (Point point in noisePatchPoints)
            {
                xmlWriter.WriteStartElement(posStrings[counter]);
                xmlWriter.WriteString(string.Format("{0} {1}", (int)point.X, (int)point.Y));
                xmlWriter.WriteEndElement();
                counter++;
            }

            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("PatchSize");

            int widthHeight;
            int wHdone = (int)(chartsOrPlains[(int)mRegion].Width + chartsOrPlains[(int)mRegion].Height + 1) >> 1;
            widthHeight = wHdone;

            xmlWriter.WriteString(string.Format("{0}", widthHeight));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        private void readVNCoord(XmlDocument xmlDocument, List<Point> noisePatchPoints,metricRegions mRegion)
        {
            Point noiseStartPoint = new Point();
            XmlNode NoiseNode = xmlDocument.DocumentElement["VN"];
            XmlNode NoisePosNode = NoiseNode.SelectSingleNode("PatchPos");
            noisePatchPoints.Clear(); noiseStartPointsCounter = 0;
            foreach (XmlNode innerNode in NoisePosNode)
            {
                string[] Positions = innerNode.InnerText.Split(' ');
                noiseStartPoint.X = Convert.ToDouble(Positions[0]);
                noiseStartPoint.Y = Convert.ToDouble(Positions[1]);
                noisePatchPoints.Add(noiseStartPoint);
                PatchMarkingWindow_AddPoints(noiseStartPoint, noiseEllipseName + noiseStartPointsCounter);
                noiseStartPointsCounter++;
            }
            XmlNode NoiseSizeNode = NoiseNode.SelectSingleNode("PatchSize");
            // PatchMarkingWindow_AddMetricRegion reads rectStartPoint and the shared rect, so both
            // are set first, and the rectangle goes onto the canvas before
            // PatchMarkingWindow_ShowAllNoisePatches overwrites rect.
            rectStartPoint = noisePatchPoints[0];
            noiseStartPoint.X = noisePatchPoints[0].X + Convert.ToDouble(NoiseSizeNode.InnerText);
            noiseStartPoint.Y = noisePatchPoints[0].Y + Convert.ToDouble(NoiseSizeNode.InnerText);
            this.rect = new Rectangle
            {
                Stroke = PatchMarkingWindow_GetMetricRegionColor(metricRegions.Noise_OneNoisePatch),
                StrokeThickness = 2 * (1 / previewScaleTransform.ScaleX)
            };
            PatchMarkingWindow_AddMetricRegion(noiseStartPoint, mRegion);
            cnv.Children.Add(this.rect);
            PatchMarkingWindow_ShowAllNoisePatches();

        }

        /// <summary>
        /// Writes a region as integer startPos and endPos, endPos being start plus size: a box at
        /// (10.7, 20.2) of 30 by 40 becomes "10 20" and "40 60".
        /// </summary>
        private void writeBoxCoord(XmlWriter xmlWriter, string name,metricRegions mRegion)
        {
            xmlWriter.WriteStartElement(name);
            xmlWriter.WriteStartElement("startPos");
            xmlWriter.WriteString(string.Format("{0} {1}", (int)chartsOrPlainsStartPoints[(int)mRegion].X, (int)chartsOrPlainsStartPoints[(int)mRegion].Y));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("endPos");
            xmlWriter.WriteString(string.Format("{0} {1}", (int)(chartsOrPlainsStartPoints[(int)mRegion].X + chartsOrPlains[(int)mRegion].Width), (int)(chartsOrPlainsStartPoints[(int)mRegion].Y + chartsOrPlains[(int)mRegion].Height)));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Restores one region slot from startPos and endPos and draws it. A dotted name such as
        /// "hcDeadLeaf.DeadLeafROI" matches no direct child, so it falls back to the child named
        /// after the dot inside the element named before it.
        /// </summary>
        private void readBoxCoord(XmlDocument xmlDocument, string name, metricRegions mRegion)
        {
            XmlNode BoxNode = xmlDocument.DocumentElement[name];
            if(BoxNode == null)
            {
                string[] attach = name.Split('.');
                BoxNode = xmlDocument.DocumentElement[attach[0]].SelectSingleNode(attach[1]);
            }
            Point PointIndividual = new Point();
            XmlNode startPosNode = BoxNode.SelectSingleNode("startPos");
            string[] startPos = startPosNode.InnerText.Split(' ');
            PointIndividual.X = Convert.ToDouble(startPos[0]);
            PointIndividual.Y = Convert.ToDouble(startPos[1]);
            chartsOrPlainsStartPoints[(int)mRegion] = PointIndividual;
            XmlNode endPosNode = BoxNode.SelectSingleNode("endPos");
            string[] ednPos = endPosNode.InnerText.Split(' ');
            PointIndividual.X = Convert.ToDouble(ednPos[0]);
            PointIndividual.Y = Convert.ToDouble(ednPos[1]);

            rectStartPoint = chartsOrPlainsStartPoints[(int)mRegion];
            this.rect = new Rectangle
            {
                Stroke = PatchMarkingWindow_GetMetricRegionColor(mRegion),
                StrokeThickness = 2 * (1 / previewScaleTransform.ScaleX)
            };
            
            PatchMarkingWindow_AddMetricRegion(PointIndividual,mRegion);
            cnv.Children.Add(this.rect);

        }

        /// <summary>
        /// Writes a dead-leaves block: the chart box, the plain-region box, and two sets of fixed
        /// corner entries.
        /// </summary>
        private void writeDeadleafCoord(XmlWriter xmlWriter, string name,metricRegions mRegion1, metricRegions mRegion2)
        {
            xmlWriter.WriteStartElement(name);
            this.writeBoxCoord(xmlWriter, "DeadLeafROI",mRegion1);
            this.writeBoxCoord(xmlWriter, "NoisePatchROI",mRegion2);
            this.writeIncenter(name, xmlWriter, "in_centers");
            this.writeIncenter(name, xmlWriter, "in_centers_updated");
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Reads both boxes of a dead-leaves block through the dotted-name fallback of
        /// readBoxCoord; the in-center entries are not read.
        /// </summary>
        private void readDeadleafCoord(XmlDocument xmlDocument, string name, metricRegions mRegion1, metricRegions mRegion2)
        {
            XmlNode DeadleafCoordNode = xmlDocument.DocumentElement[name];
            this.readBoxCoord(xmlDocument, name+".DeadLeafROI", mRegion1);
            this.readBoxCoord(xmlDocument, name+".NoisePatchROI", mRegion2);
        }

        /// <summary>
        /// Writes four fixed corner entries chosen by block name; the values come from the code,
        /// not from the markings, and any other name yields an empty element.
        /// </summary>
        private void writeIncenter(string name, XmlWriter xmlWriter, string subNode)
        {
            xmlWriter.WriteStartElement(subNode);
            if (name == "hcDeadLeaf")
            {
                xmlWriter.WriteStartElement("top_left");
                xmlWriter.WriteString("127 100");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("top_right");
                xmlWriter.WriteString("550 96");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("bottom_right");
                xmlWriter.WriteString("549 517");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("bottom_left");
                xmlWriter.WriteString("129 513");
                xmlWriter.WriteEndElement();
            }
            else if (name == "lcDeadLeaf")
            {
                xmlWriter.WriteStartElement("top_left");
                xmlWriter.WriteString("53 46");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("top_right");
                xmlWriter.WriteString("638 40");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("bottom_right");
                xmlWriter.WriteString("642 548");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("bottom_left");
                xmlWriter.WriteString("50 550");
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the star chart as its box corner, a square size (rounded mean of width and
        /// height), the center relative to the box corner, and the inner and outer radii as
        /// horizontal distances from the center. Example: box at (1000,800) with points (1150,950),
        /// (1180,952), (1290,948) gives InCenter "150 150", innerRadius 30 and outerRadius 140.
        /// Needs the three points in center, inner, outer order.
        /// </summary>
        private void writeStarchartCoord(XmlWriter xmlWriter, List<Point> resChartPoints,metricRegions mRegion)
        {
            xmlWriter.WriteStartElement("StarChart0");
            xmlWriter.WriteStartElement("startPos");
            xmlWriter.WriteString(string.Format("{0} {1}", (int)chartsOrPlainsStartPoints[(int)mRegion].X, (int)chartsOrPlainsStartPoints[(int)mRegion].Y));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("PatchSize");
            xmlWriter.WriteString(string.Format("{0}", ((int)(chartsOrPlains[(int)mRegion].Width + chartsOrPlains[(int)mRegion].Height + 1) >> 1)));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("InCenter");
            int xInCenter = (int)(resChartPoints[0].X - chartsOrPlainsStartPoints[(int)mRegion].X);
            int yInCenter = (int)(resChartPoints[0].Y - chartsOrPlainsStartPoints[(int)mRegion].Y);
            xmlWriter.WriteString(string.Format("{0} {1}", xInCenter, yInCenter));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("innerRadius");
            int innerRadius = (int)(resChartPoints[1].X - resChartPoints[0].X);
            xmlWriter.WriteString(string.Format("{0}", innerRadius));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("outerRadius");
            int outerRadius = (int)(resChartPoints[2].X - resChartPoints[0].X);
            xmlWriter.WriteString(string.Format("{0}", outerRadius));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Inverse of writeStarchartCoord: redraws the box as a PatchSize square, then rebuilds the
        /// three points, replacing any existing ones and leaving the counter at three. Only X
        /// distances are stored, so the radius points are placed right of the center at its Y: the
        /// earlier example reloads as (1150,950), (1180,950), (1290,950).
        /// </summary>
        private void readStarchartCoord(XmlDocument xmlDocument, List<Point> resChartPoints,metricRegions mRegion)
        {
            Point resChartPoint = new Point();
            XmlNode StarChart0Node = xmlDocument.DocumentElement["StarChart0"];
            XmlNode startPosNode = StarChart0Node.SelectSingleNode("startPos");
            string[] startPos = startPosNode.InnerText.Split(' ');
            resChartPoint.X = Convert.ToDouble(startPos[0]);
            resChartPoint.Y = Convert.ToDouble(startPos[1]);
            chartsOrPlainsStartPoints[(int)mRegion] = resChartPoint;

            XmlNode PatchSizeNode = StarChart0Node.SelectSingleNode("PatchSize");
            rectStartPoint = chartsOrPlainsStartPoints[(int)mRegion];
            // The end corner is start plus PatchSize on both axes, so a non-square marked box
            // comes back square.
            resChartPoint.X = chartsOrPlainsStartPoints[(int)mRegion].X + Convert.ToDouble(PatchSizeNode.InnerText);
            resChartPoint.Y = chartsOrPlainsStartPoints[(int)mRegion].Y + Convert.ToDouble(PatchSizeNode.InnerText);
            this.rect = new Rectangle
            {
                Stroke = PatchMarkingWindow_GetMetricRegionColor(mRegion),
                StrokeThickness = 2 * (1 / previewScaleTransform.ScaleX)
            };

            PatchMarkingWindow_AddMetricRegion(resChartPoint, mRegion);
            cnv.Children.Add(this.rect);

            XmlNode InCenterNode = StarChart0Node.SelectSingleNode("InCenter");
            string[] innerCenter = InCenterNode.InnerText.Split(' ');
            resChartPoint.X = chartsOrPlainsStartPoints[(int)mRegion].X + Convert.ToDouble(innerCenter[0]);
            resChartPoint.Y = chartsOrPlainsStartPoints[(int)mRegion].Y + Convert.ToDouble(innerCenter[1]);
            resChartPoints.Clear(); resCenterPointCounter = 0;
            resChartPoints.Add(resChartPoint);
            PatchMarkingWindow_AddPoints(resChartPoint, resEllipseName + resCenterPointCounter); resCenterPointCounter++;

            XmlNode innerRadiusNode = StarChart0Node.SelectSingleNode("innerRadius");
            resChartPoint.X = resChartPoints[0].X + Convert.ToDouble(innerRadiusNode.InnerText);
            resChartPoints.Add(resChartPoint);
            PatchMarkingWindow_AddPoints(resChartPoint, resEllipseName + resCenterPointCounter); resCenterPointCounter++;
            XmlNode outerRadiusNode = StarChart0Node.SelectSingleNode("outerRadius");
            resChartPoint.X = resChartPoints[0].X + Convert.ToDouble(outerRadiusNode.InnerText);
            resChartPoints.Add(resChartPoint);
            PatchMarkingWindow_AddPoints(resChartPoint, resEllipseName + resCenterPointCounter); resCenterPointCounter++;
        }

        /// <summary>
        /// Writes a readable summary: the star-chart points, every region as x, y, width, height,
        /// the noise start points, and the single noise patch box. Values are written as doubles in
        /// the current culture, not truncated as in the XML. The label lists hold three and four
        /// names, matching the point caps.
        /// </summary>
        private void WritePatchCoordTxt(string FileName)
        {
            StreamWriter sw = new StreamWriter(FileName);
            Point resChartPoint = chartsOrPlainsStartPoints[(int)metricRegions.ResMTF_ROIStarChart],  mtfRoi = chartsOrPlainsStartPoints[(int)metricRegions.Edge_EdgeMtfTRHC], mtfRoi2 = chartsOrPlainsStartPoints[(int)metricRegions.Edge_EdgeMtfTRLC], mtfRoi3 = chartsOrPlainsStartPoints[(int)metricRegions.Edge_EdgeMtfBLHC], mtfRoi4 = chartsOrPlainsStartPoints[(int)metricRegions.Edge_EdgeMtfBLLC], deadleafRoi = chartsOrPlainsStartPoints[(int)metricRegions.HiDL_DLChart], noisePatchRoi = chartsOrPlainsStartPoints[(int)metricRegions.HiDL_PlainGray], deadleafRoi2 = chartsOrPlainsStartPoints[(int)metricRegions.LowDL_DLChart], noisePatchRoi2 = chartsOrPlainsStartPoints[(int)metricRegions.LowDL_PlainGray],visualNoiseRoi = chartsOrPlainsStartPoints[(int)metricRegions.Noise_OneNoisePatch];
            Rectangle resChart = chartsOrPlains[(int)metricRegions.ResMTF_ROIStarChart];
            Rectangle mtfRegion = chartsOrPlains[(int)metricRegions.Edge_EdgeMtfTRHC];
            Rectangle mtfRegion2 = chartsOrPlains[(int)metricRegions.Edge_EdgeMtfTRLC];
            Rectangle mtfRegion3 = chartsOrPlains[(int)metricRegions.Edge_EdgeMtfBLHC];
            Rectangle mtfRegion4 = chartsOrPlains[(int)metricRegions.Edge_EdgeMtfBLLC];
            Rectangle deadleaf = chartsOrPlains[(int)metricRegions.HiDL_DLChart];
            Rectangle noisePatch = chartsOrPlains[(int)metricRegions.HiDL_PlainGray];
            Rectangle deadleaf2 = chartsOrPlains[(int)metricRegions.LowDL_DLChart];
            Rectangle noisePatch2 = chartsOrPlains[(int)metricRegions.LowDL_PlainGray];
            Rectangle visioNNoise = chartsOrPlains[(int)metricRegions.Noise_OneNoisePatch];
            int counter = 0;
            List<string> posStrings = new List<string>();
            posStrings.Add("Center");
            posStrings.Add("Inner Periphery");
            posStrings.Add("Outer Periphery");
            foreach (Point point in resMtfCenterPoints)
            {
                sw.WriteLine("Starchart {0} : {1}, {2} ", posStrings[counter++], point.X, point.Y);
            }

            sw.WriteLine("Starchart Box : {0}, {1}, {2}, {3} ", resChartPoint.X, resChartPoint.Y, resChart.Width, resChart.Height);
            sw.WriteLine("Slanted Edge Box: {0}, {1}, {2}, {3} ", mtfRoi.X, mtfRoi.Y, mtfRegion.Width, mtfRegion.Height);
            sw.WriteLine("Slanted Edge Box: {0}, {1}, {2}, {3} ", mtfRoi2.X, mtfRoi2.Y, mtfRegion2.Width, mtfRegion2.Height);
            sw.WriteLine("Slanted Edge Box: {0}, {1}, {2}, {3} ", mtfRoi3.X, mtfRoi3.Y, mtfRegion3.Width, mtfRegion3.Height);
            sw.WriteLine("Slanted Edge Box: {0}, {1}, {2}, {3} ", mtfRoi4.X, mtfRoi4.Y, mtfRegion4.Width, mtfRegion4.Height);
            sw.WriteLine("High Contrast Deadleaf ROI Box: {0}, {1}, {2}, {3} ", deadleafRoi.X, deadleafRoi.Y, deadleaf.Width, deadleaf.Height);
            sw.WriteLine("High Contrast Deadleaf Noise Box: {0}, {1}, {2}, {3} ", noisePatchRoi.X, noisePatchRoi.Y, noisePatch.Width, noisePatch.Height);
            sw.WriteLine("Low Contrast Deadleaf ROI Box: {0}, {1}, {2}, {3} ", deadleafRoi2.X, deadleafRoi2.Y, deadleaf2.Width, deadleaf2.Height);
            sw.WriteLine("Low Contrast Deadleaf Noise Box: {0}, {1}, {2}, {3} ", noisePatchRoi2.X, noisePatchRoi2.Y, noisePatch2.Width, noisePatch2.Height);
            
            posStrings.Clear();
            posStrings.Add("top");
            posStrings.Add("left");
            posStrings.Add("right");
            posStrings.Add("bottom");
            counter = 0;
            foreach (Point point in noiseStartPoints)
            {
                sw.WriteLine("Visual Noise {0} : {1}, {2} ", posStrings[counter++], point.X, point.Y);
            }
            sw.WriteLine("Visual Noise Patch Box: {0}, {1}, {2}, {3} ", visualNoiseRoi.X, visualNoiseRoi.Y, visioNNoise.Width, visioNNoise.Height);

            sw.Close();
        }

        /// <summary>
        /// Raised through NotifyPropertyChanged each time MetricStatus is set.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void onClosing(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs the two native refine passes for one contrast mode and shows each result in a
        /// RefinePatchMarking dialog. The low-contrast mode asks for the starting XML the first
        /// time; the high-contrast mode reuses basicXmlFile. The whole two-pass sequence repeats
        /// while the dialog returns retry, and cancel ends it.
        /// </summary>
        private void PatchMarking_ShowLcOrHcImage(refineMetrics ContrastMode)
        {
            WindowResult res = WindowResult.ok;
            string currentXmlPath = null;
            string outputfolder;
            string[] images;
            int i = 0;
            int index = 0;

            if (ContrastMode == refineMetrics.LowDL)
            {
                images = LCImages;
            }
            else
            {
                images = HCImages;
            }

            Image im = new Image();

            if (ImagePath == null)
            {
                MessageBox.Show("Please open a valid image", "Patch Marking Tool");
                return;
            }

            // Once the low-contrast passes are done the file dialog is skipped and basicXmlFile,
            // by then the temp.xml path, is reused.
            if((!LowDLIterationDone) && ContrastMode==refineMetrics.LowDL)
            {
                OpenFileDialog OpenXmlFiledialog = new OpenFileDialog();
                OpenXmlFiledialog.Filter = "xml files (*.xml)|*.xml";
                OpenXmlFiledialog.Title = "Select xml";

                bool? userClickedOk = OpenXmlFiledialog.ShowDialog();

                if (userClickedOk == true)
                {
                    basicXmlFile = OpenXmlFiledialog.FileName;
                }
            }

            if (basicXmlFile != null)
            {
                try
                {
                    // The starting XML is copied to temp.xml under rootFolder unless it already is
                    // that file; an IOException during the copy is ignored and refining goes on.
                    if(Path.Combine(rootFolder, "temp.xml") != basicXmlFile)
                    {
                        Directory.CreateDirectory(rootFolder);
                        File.Copy(basicXmlFile, Path.Combine(rootFolder, "temp.xml"), true);
                    }
                }
                catch (IOException)
                {

                }

                do
                {
                    outputfolder = outputFolder;
                    currentXmlPath = basicXmlFile;


                    // Pass 0 uses the chosen XML and pass 1 uses temp.xml under rootFolder.
                    for (i = 0; i < 2; i++)
                    {
                        this.Cursor = Cursors.Wait;

                        string RefinePath = Path.Combine(rootFolder, outputfolder);

                        // The output folder is emptied before every pass so an image left from an
                        // earlier run cannot pass the existence check below.
                        if (Directory.Exists(RefinePath))
                        {
                            Directory.Delete(RefinePath, true);
                        }

                        System.IO.Directory.CreateDirectory(RefinePath);
                        Console.WriteLine("The directory was created successfully at {0}.", System.IO.Directory.GetCreationTime(RefinePath));

                        int mode;
                        if (ContrastMode == refineMetrics.LowDL)
                        {
                            mode = 0;
                        }
                        else
                        {
                            mode = 1;
                        }

                        // Native call with mode 0 for low contrast or 1 for high, plus the pass
                        // index; success is judged by the presence of the expected output image,
                        // not by a return value.
                        _nativInterface.refinePatchMarking(ImagePath, currentXmlPath, RefinePath, mode, i);

                        if (!File.Exists(Path.Combine(RefinePath, images[i])))
                        {
                            MessageBox.Show("Something went wrong!!! Computation failed", "Patch Marking Tool");
                            break;
                        }
                        else
                        {
                            Uri uri = new Uri(Path.Combine(RefinePath, images[i]));
                            BitmapImage bi = new BitmapImage();
                            bi.BeginInit();
                            // OnLoad reads the whole file at EndInit and IgnoreImageCache bypasses
                            // the image cache, so the file is not held open and a later run's file
                            // at the same path is read afresh.
                            bi.CacheOption = BitmapCacheOption.OnLoad;
                            bi.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                            bi.UriSource = uri;
                            bi.EndInit();
                            im.Source = bi;
                            index = i;
                            RefinePatchMarking dialogBox = new RefinePatchMarking();
                            // The third argument is the contrast value times 16 plus the pass: 0
                            // and 1 for low contrast, 16 and 17 for high contrast.
                            dialogBox.RefinePatchMarking_CreatePatch(currentXmlPath, im, ((int)ContrastMode * 16) + index);

                            this.Cursor = null;
                            dialogBox.ShowDialog(out res);

                            if (res == WindowResult.cancel)
                            {
                                break;
                            }

                            im.Source = null;
                            if (i < 1)
                            {
                                currentXmlPath = Path.Combine(rootFolder, @"temp.xml");
                            }
                        }                        
                    }
                    // index is 1 only once the second pass was reached; temp.xml then becomes the
                    // base file for later runs and for refine-done. After a successful
                    // low-contrast sequence the high-contrast radio button is clicked in code,
                    // which re-enters this method for the high-contrast passes before this call
                    // returns.
                    if (index == 1)
                    {
                        basicXmlFile = currentXmlPath;

                        if (res == WindowResult.ok)
                        {
                            if (ContrastMode == refineMetrics.LowDL)
                            {
                                LowDLIterationDone = true;
                                radio_btn_ref_hi_dd_leavs.IsEnabled = true;
                                radio_btn_ref_hi_dd_leavs.IsChecked = true;
                                radio_btn_ref_hi_dd_leavs.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                                PatchMarkingWindow_updateMetricBtnColor();
                            }
                            else if (ContrastMode == refineMetrics.HiDL)
                            {
                                HiDLIterationDone = true;
                            }
                        }                        
                        if (LowDLIterationDone && HiDLIterationDone )
                        {
                            refine_btn_done.IsEnabled = true;
                        }
                    }
                } while (res == WindowResult.retry);
            }
            else
            {
                MessageBox.Show("Please choose a valid xml file", "Patch Marking Tool");
            }
        }

        /// <summary>
        /// Copies the refined base XML to a chosen path and closes the window; a cancelled dialog
        /// shows a message and keeps the window open.
        /// </summary>
        private void PatchMarkingWindow_RefineDoneBtnClick(object sender, EventArgs e)
        {
            if (basicXmlFile != null)
            {
                string destFile = null;
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";

                bool? userClickedOk = dialog.ShowDialog();

                if (userClickedOk == true)
                {
                    destFile = dialog.FileName;
                }

                if (destFile != null)
                {
                    File.Copy(basicXmlFile, destFile, true);
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Please give a valid destination path", "Patch Marking Tool", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                MessageBox.Show("Refining not started", "Patch Marking Tool", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void PatchMarkingWindow_UndoBtnClick(object sender, EventArgs e)
        {
            this.Remove_EllipsePoints();
        }

        /// <summary>
        /// Callers here pass the name explicitly; the CallerMemberName default applies only when it
        /// is left out.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Auto-detection: the native call writes temp.xml under rootFolder from the opened image
        /// and the reference image. On success the view is zoomed to 0.2, the XML is loaded into
        /// the region and point lists, and all five metrics are marked done so saving is allowed;
        /// on failure the user is asked to mark manually.
        /// </summary>
        private void PatchMarkingWindow_LoadBtnClick(object sender, RoutedEventArgs e)
        {
            string DirectoryName = Path.GetDirectoryName(ImagePath);
            string TempXMLLocation = Path.Combine(rootFolder, @"temp.xml");
            // Resolved against the current directory at this moment and stored, so later calls
            // reuse the full path.
            refImagePath = Path.GetFullPath(refImagePath);
            this.Cursor = Cursors.Wait;
            bool x = _nativInterface.detectPatches(ImagePath, refImagePath, TempXMLLocation);
            this.Cursor = null;

            if (x)
            {
                /* Scale Down to Normal*/
                previewScaleTransform.ScaleX = previewScaleTransform.ScaleY = 0.2;
                // Offsets equal the image size at the new scale, for example 1000 for an image
                // 5000 wide.
                previewScrollViewer.ScrollToHorizontalOffset(ImagePatch.ActualWidth * previewScaleTransform.ScaleX);
                previewScrollViewer.ScrollToVerticalOffset(ImagePatch.ActualHeight * previewScaleTransform.ScaleY);

                /* Update points read from the XML */
                PatchMarkingWindow_ReadAndLoadPatchCoordXml(TempXMLLocation);
                // Flags are set without checking which sections the XML held; a missing element
                // throws in the readers before these lines run.
                resMtfDone = true;
                edgMtfDone = true;
                hiDlDone = true;
                lowDlDone = true;
                noiseDone = true;

                PatchMarkingWindow_updateMetricBtnColor();
            }
            else
            {
                MessageBox.Show("Error: Couldn't Load Patches! Please Mark Manually..");
            }

        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
