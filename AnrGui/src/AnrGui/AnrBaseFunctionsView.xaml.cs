/*
 * Code-behind for a WPF dialog that plots a gain-versus-luma limit curve from view-model sliders
 * and overlays per-POI statistics taken from processed results. The constructor builds a colour
 * swatch and a checkbox for each POI from the DC image view model. It then fills the view model's
 * nested stats table through GenerateStatistics and draws the chart and the UV plane. Pass, filter
 * and threshold events, the gain buttons, checkbox toggles and motion tagging all end in
 * RecalculateYGraph. That method clears the chart and redraws it from the table entry keyed by
 * current pass, filter, threshold, image file path and POI.
 */
using ANR.Properties;
using AnrTfCore;
using AnrTfGui;
using RalnoZa;
using ChromatixFrameworkIPE.DCImages;
using DataModel.ISPCode;
using DataViewModel.Modules;
using Rainbow;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Color = System.Drawing.Color;
using Graphics = System.Drawing.Graphics;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;

namespace AnrGui
{
    /// <summary>
    /// The main ANR dialog UI.
    /// </summary>
    public partial class AnrBaseFunctionsView : PassesDialog
    {
        /// <summary>
        /// The view model for this view.
        /// </summary>
        public AnrBaseFunctionsVM m_viewModel
        {
            get
            {
                // The `as` cast yields null when the stored base view model is some other type, so
                // every member below relies on the constructor having set an AnrBaseFunctionsVM.
                return m_passesVM as AnrBaseFunctionsVM;
            }
            set
            {
                m_passesVM = value;
            }
        }

        // Model
        private readonly ANR.ANRModel m_anrModel;

        /// <summary>
        /// May be null; the constructor then builds zero POIs and no checkboxes.
        /// </summary>
        private readonly DCImageVM m_dcvm;
        /// <summary>
        /// RecalculateYGraph checks this for null before using its file path as a stats key, but
        /// the POI loop and the handlers dereference it directly.
        /// </summary>
        private readonly ChromatixYuvImage m_processImage;

        /// <summary>
        /// Parallel arrays: POIs[i] belongs to POIsCheckBoxs[i], and the checkbox name carries i so
        /// handlers can map a box back to its POI.
        /// </summary>
        private POI[] POIs { get; }
        private CheckBox[] POIsCheckBoxs { get; }

        /// <summary>
        /// The main dialog constructor.
        /// </summary>
        /// <param name="model">The model</param>
        public AnrBaseFunctionsView(ANR.ANRModel model)
        {
            InitializeComponent();
            m_anrModel = model;

            // Initialize view model
            m_viewModel = new AnrBaseFunctionsVM(
                vm: model.AnrVM,
                RecalculateYGraph,
                ScaleGrid
                );
            m_dcvm = model.DCImageViewModel;
            // Each of these three changes reruns SetNewConfiguration, so the chart always shows
            // the stats slice the view model currently selects.
            m_viewModel.PassChanged += VMPassChanged;
            m_viewModel.FilterChanged += VMFilterChanged;
            m_viewModel.ThresholdChanged += VMThresholdChanged;
            DataContext = m_viewModel;

            // Get the image
            m_processImage = model.ProcessImage;

            // Initializing the POIs and their checkbox
            var n = m_dcvm?.DCRectsLength ?? 0;
            // With a null m_dcvm, n is zero, both arrays are empty and the loop builds nothing.
            POIs = new POI[n];
            POIsCheckBoxs = new CheckBox[n];
            for (int i = 0; i < n; i++)
            {
                var POI = m_dcvm.GetDCRect(i, m_processImage.YuvInfo);
                POIs[i] = POI;

                // --- Color display on tagging interface ---
                var StackPanelPOI = new StackPanel()
                {
                    Orientation = Orientation.Horizontal
                };

                // The swatch shows the pixel colour at the POI in the first image's bitmap.
                var rectanglePOIColor = new System.Windows.Shapes.Rectangle()
                {
                    Fill = new SolidColorBrush(m_processImage.First.Bitmap.PixelAt(POI)),
                    Margin = new Thickness(5),
                    VerticalAlignment = VerticalAlignment.Center,
                    Width = 20,
                    Height = 20,
                };

                // The Name "POI{i}" is parsed back by CheckBoxChanged with Substring(3), so the
                // prefix length and index format must stay in step; IsChecked starts true so every
                // POI is plotted at first.
                var POICheckBox = new CheckBox
                {
                    Margin = new Thickness(5),
                    VerticalAlignment = VerticalAlignment.Center,
                    Content = string.Format("POI {0}: {1}", i + 1, POI),
                    Name = string.Format("POI{0}", i),
                    IsChecked = true,
                };
                POIsCheckBoxs[i] = POICheckBox;

                // Removing before adding leaves exactly one subscription of each handler on the
                // box.
                POICheckBox.Checked -= CheckBoxChanged;
                POICheckBox.Checked += CheckBoxChanged;
                POICheckBox.Unchecked -= CheckBoxChanged;
                POICheckBox.Unchecked += CheckBoxChanged;
                POICheckBox.MouseEnter -= CheckBoxPOI_MouseEnter;
                POICheckBox.MouseEnter += CheckBoxPOI_MouseEnter;
                POICheckBox.MouseLeave -= CheckBoxPOI_MouseLeave;
                POICheckBox.MouseLeave += CheckBoxPOI_MouseLeave;

                StackPanelPOI.Children.Add(rectanglePOIColor);
                StackPanelPOI.Children.Add(POICheckBox);
                StackPanelPOIs.Children.Add(StackPanelPOI);

                // Graph redraw, in case point of interest changed
                m_viewModel.POIModeChanged += RecalculateYGraph;
            }
            // Statistics must be in the view model before SetNewConfiguration draws, because
            // RecalculateYGraph only reads them and never computes them.
            GenerateStatistics();

            // ---Set the displayed variables in the interface---
            SetNewConfiguration();

            ColorPallete.Source = RalnoZa.WPFUtilities.SourceFromBitmap(ANR.Properties.Resources.uvPlane);
            ImageUVLimitRP.Source = RalnoZa.WPFUtilities.SourceFromBitmap(ANR.Properties.Resources.reserved_params_icon);
            // Replaces the palette image set two lines above with a copy that has the UV limit
            // square drawn on it.
            RedrawUVPlane();

            Chart.Zoom100();
        }

        private void VMPassChanged(Pass pass)
        {
            SetNewConfiguration();
        }
        private void VMFilterChanged(Filter filter)
        {
            SetNewConfiguration();
        }
        private void VMThresholdChanged(Threshold threshold)
        {
            SetNewConfiguration();
        }

        /// <summary>
        /// Updates the displayed values based on what is read from the headers
        /// </summary>
        private void SetNewConfiguration()
        {
            // Lets the view model update its state before the curve is redrawn; Zoom100 then
            // resets the chart view to the new data.
            m_viewModel.SetPostState();
            RecalculateYGraph();
            Chart.Zoom100();
        }

        /// <summary>
        /// Function that sketches the proposed y-limit curve from the UI.
        /// </summary>
        private void RecalculateYGraph()
        {
            // 0 - Retrieve the slider values
            double[] sliderValues = m_viewModel.GetYSlidersValues();
            // Each slider becomes one point, spaced 15.9375 apart on x; with 17 sliders, index 16
            // lands at 16 × 15.9375 = 255.
            float[] gainsF = new float[sliderValues.Length];
            float[] xsF = new float[sliderValues.Length];

            for (var i = 0; i < sliderValues.Length; i++)
            {
                xsF[i] = 15.9375f * i;
                gainsF[i] = (float)sliderValues[i];
            }


            // Clearing first means each call rebuilds every line and annotation instead of
            // stacking onto earlier ones.
            Chart.ClearLines();
            Chart.ClearAnnotations();

            // plot the interpolated y sliders curve (y limit)
            var linePlot = Chart.AddLine(LineType.Line, QCColors.Red, QCColors.Red, "", MarkerType.Triangle, 2.0f, null);

            linePlot.AddPoints("Dark<-->Bright", xsF, gainsF, "Y", "Gain", false);

            var usePOIModeArea = m_viewModel.IsPOIModeArea;
            var usePOIModePoint = m_viewModel.IsPOIModePoing;

            // Stats are indexed by current pass, filter and threshold, then image file path; if
            // this image has no entry, only the red limit curve is drawn.
            if (m_processImage != null && m_viewModel.m_stats[m_viewModel.CurrPass][m_viewModel.CurrFilter][m_viewModel.CurrThreshold].TryGetValue(m_processImage.FilePath, out var stats))
            {
                for (var i = 0; i < POIs.Length; i++)
                {
                    var POI = POIs[i];

                    // Skips POIs that are unchecked, missing from this image's stats or flagged
                    // invalid.
                    if (POIsCheckBoxs[i].IsChecked != true || !stats.TryGetValue(POI, out StatInfo stat) || !stat.IsValid )
                        continue;
                    Console.WriteLine($"{i} - AVGs: {stat}");

                    

                    // The U and V averages are passed to InterpolateUV with ±UVLimit (truncated to
                    // int) as Clamp bounds. The result shifts every plotted min, max and median
                    // down; for example, an offset of 3 moves a 10–20 range to 7–17.
                    var UVLimit = (int)m_viewModel.UVLimit.Value;
                    var extraVOffset = (float)m_viewModel.InterpolateUV(
                        RalnoZa.Utilities.Clamp<float>(-UVLimit, UVLimit, stat.UAverage),
                        RalnoZa.Utilities.Clamp<float>(-UVLimit, UVLimit, stat.VAverage));

                    // Area and point modes are tested separately, so both sets can be drawn at
                    // once; the area mode uses the Large fields and its colour depends on
                    // POI.Motion.
                    if (usePOIModeArea)
                    {
                        var color = POI.Motion ? QCColors.CoralDark : QCColors.CoralLight;

                        var lineArea = Chart.AddLine(LineType.Line, color, color, "", MarkerType.Diamond, 4.0f, null);
                        // A vertical segment at x = YAverage, running from the shifted minimum to
                        // the shifted maximum.
                        lineArea.AddPoints("Line", new float[] { stat.YAverage, stat.YAverage }, new float[] { stat.MinLarge - extraVOffset, stat.MaxLarge - extraVOffset }, "", "", false);

                        var linePOIMedian = Chart.AddLine(LineType.Scatter, color, color, "", MarkerType.Triangle, 4.0f, null);
                        linePOIMedian.AddPoints("POI Median", new float[] { stat.YAverage }, new float[] { stat.MedianLarge - extraVOffset }, "", "", false);
                    }

                    // The point mode uses the Small fields. The numbered label below sits at the
                    // shifted Large minimum when area mode is on, otherwise at the shifted Small
                    // minimum.
                    if (usePOIModePoint)
                    {
                        var color = POI.Motion ? QCColors.Brider : QCColors.Red;

                        var linePOI = Chart.AddLine(LineType.Line, color, color, "", MarkerType.Diamond, 4.0f, null);
                        linePOI.AddPoints("POI", new float[] { stat.YAverage, stat.YAverage }, new float[] { stat.MinSmall - extraVOffset, stat.MaxSmall - extraVOffset }, "", "", false);

                        var linePOIMedian = Chart.AddLine(LineType.Scatter, color, color, "", MarkerType.Triangle, 4.0f, null);
                        linePOIMedian.AddPoints("POI Median", new float[] { stat.YAverage }, new float[] { stat.MedianSmall - extraVOffset }, "", "", false);
                    }

                    // Annotation for POIs
                    Chart.AddAnnotation(
                        (i + 1).ToString(),
                        stat.YAverage,
                        (usePOIModeArea ? stat.MinLarge : stat.MinSmall) - extraVOffset,
                        new QCColor(253, 99, 71),
                        700, 0);
                };
            }
        }

        /// <summary>
        /// Function that redraws the reserved parameters graph with the new UVLimit.
        /// </summary>
        private void RedrawUVPlane()
        {
            // Drawing goes onto a new Bitmap built from the resource rather than onto the resource
            // image itself.
            var bitmap = new Bitmap(ANR.Properties.Resources.uvPlane);
            Graphics g = Graphics.FromImage(bitmap);

            double uvlimit = m_viewModel.UVLimit.Value;
            // Ratio of the limit to 128; for example, a UVLimit of 64 gives 0.5.
            double halfUvLimitPercentage = uvlimit / 128f;

            var width = bitmap.Width / 2;
            var height = bitmap.Height / 2;
            // width and height are half the bitmap size. For a 256-pixel-wide bitmap with ratio
            // 0.5, width is 128, the square's corner is (64, 64) and its side is 128, spanning
            // 64–192; both coordinates come from width.
            var squareInnerCenter = (int)(width - width * halfUvLimitPercentage);
            var squareInnerSize = (int)((width * halfUvLimitPercentage) * 2);

            // Dashed rectangle internal limits
            var dashGuide = new System.Drawing.Pen(Color.Black, 2);
            dashGuide.DashPattern = new float[] { 2, 2 };

            g.DrawRectangle(dashGuide, new Rectangle(squareInnerCenter, squareInnerCenter, squareInnerSize, squareInnerSize));

            // Black markers at the corners, edge midpoints and center of the plane
            for (int k = -1; k <= 1; k++)
            {
                for (int j = -1; j <= 1; j++)
                {
                    // k and j in −1..1 give x values of 0, width and 2×width (y likewise from
                    // height); subtracting 3 centres each 6×6 marker on that point.
                    g.FillRectangle(System.Drawing.Brushes.Black, new Rectangle(Convert.ToInt32(width + k * width) - 3, Convert.ToInt32(height + j * height) - 3, 6, 6));
                }
            }

            // The Graphics is released before the bitmap is converted to a WPF image source.
            g.Dispose();
            ColorPallete.Source = RalnoZa.WPFUtilities.SourceFromBitmap(bitmap);
        }


        #region Buttons
        /// <summary>
        /// Changing the gain changes the slider values, so the curve is redrawn and the zoom reset.
        /// </summary>
        private void GainUpButton_Click(object sender, RoutedEventArgs e)
        {
            m_viewModel.GainUp();
            RecalculateYGraph();
            Chart.Zoom100();
        }
        private void GainDownButton_Click(object sender, RoutedEventArgs e)
        {
            m_viewModel.GainDown();
            RecalculateYGraph();
            Chart.Zoom100();
        }
        /// <summary>
        /// Resets only in the view model; nothing here redraws the chart or the UV plane.
        /// </summary>
        private void ResetColorSliders_Click(object sender, EventArgs e)
        {
            m_viewModel.ResetColorSliders();
        }

        private void CheckBoxChanged(object sender, RoutedEventArgs e)
        {
            var checkBox = sender as CheckBox;

            if (checkBox == null)
                return;

            // Recovers the POI index from the name; "POI12" gives 12.
            var POINum = Convert.ToInt32(checkBox.Name.Substring(3));

            var POI = POIs[POINum];
            var stats = m_viewModel.m_stats[m_viewModel.CurrPass][m_viewModel.CurrFilter][m_viewModel.CurrThreshold];
            if (stats.ContainsKey(m_processImage.FilePath) && stats[m_processImage.FilePath].ContainsKey(POI))
            {
                // Only the entry for the current pass, filter and threshold gets the Enabled flag.
                // The redraw itself filters by IsChecked, and it runs only when that entry exists.
                stats[m_processImage.FilePath][POI].Enabled = checkBox.IsChecked == true;
                RecalculateYGraph();
            }
        }

        private void ButtonSelectall_Click(object sender, RoutedEventArgs e)
        {
            // Setting IsChecked raises Checked or Unchecked for each box whose state changes, so
            // CheckBoxChanged runs once per changed box.
            foreach (var POICheckBox in POIsCheckBoxs)
            {
                POICheckBox.IsChecked = true;
            }
        }

        private void ButtonDeselectall_Click(object sender, RoutedEventArgs e)
        {
            foreach (var POICheckBox in POIsCheckBoxs)
            {
                POICheckBox.IsChecked = false;
            }
        }
        private void ButtonTagAsMotion_Click(object sender, RoutedEventArgs e)
        {
            // Redraws afterwards because RecalculateYGraph picks line colours from each POI's
            // Motion flag.
            m_viewModel.MotionTag(POIs, POIsCheckBoxs, true);
            RecalculateYGraph();
        }

        private void ButtonUnTag_Click(object sender, RoutedEventArgs e)
        {
            m_viewModel.MotionTag(POIs, POIsCheckBoxs, false);
            RecalculateYGraph();
        }
        #endregion

        #region Custom POI selection
        public void CheckBoxPOI_MouseEnter(object sender, MouseEventArgs e)
        {
            var checkBoxPOI = sender as CheckBox;
            // The popup opens only when the model has a first image; its crop size and bitmap go
            // to the view model with the popup controls.
            if (m_anrModel.ProcessImage?.First != null)
            {
                var data = m_anrModel.ProcessImage?.First;
                m_viewModel.CheckBoxPOIMouseEnter(checkBoxPOI, data.ChannelCropWidth, data.ChannelCropHeight, data.Bitmap, POIs, ImagePopupPOIColor, PopupPOIColor, this);
            }
        }

        public void CheckBoxPOI_MouseLeave(object sender, MouseEventArgs e)
        {
            PopupPOIColor.IsOpen = false;
        }
        #endregion

        private void GenerateStatistics()
        {
            // Without ANR processed results no stats are gathered, and the chart then shows only
            // the limit curve.
            if (m_dcvm?.CurrentProcessedResults is not ANR.ProcessedResultsAnr currentProcessedResults)
            {
                RecalculateYGraph();
                return;
            }

            bool resultOK = true;
            for (int i = 0; i < POIs.Length; i++)
            {
                var POI = POIs[i];

                Console.WriteLine($"Collecting statistics for POI: {i}, {POI}");
                // Per-pass info is fetched twice for the POI, with {0,0,0,0} and {7,4,2,1}. The
                // first call feeds the temporal fields and the Y, U and V averages; the second
                // feeds the spatial fields.
                var BaseFunctionsDialog_temporalInfo = AnrBaseFunctionsVM.BaseFunctionsDialogInfoForAllPasses(currentProcessedResults, POI, new int[] { 0, 0, 0, 0 });
                var BaseFunctionsDialog_spatialInfo = AnrBaseFunctionsVM.BaseFunctionsDialogInfoForAllPasses(currentProcessedResults, POI, new int[] { 7, 4, 2, 1 });
                // A null from either call marks the run as failed and skips this POI, while the
                // remaining POIs are still processed.
                if (BaseFunctionsDialog_temporalInfo == null || BaseFunctionsDialog_spatialInfo == null)
                {
                    resultOK = false;
                    continue;
                }

                StatRes currResTemporal = null;
                StatRes currResSpatial = null;
                // Covers every Filter × Threshold × pass combination, with the pass count taken
                // from the temporal array's length.
                foreach (Filter filter in Enum.GetValues(typeof(Filter)))
                {
                    foreach (Threshold threshold in Enum.GetValues(typeof(Threshold)))
                    {
                        for (Pass pass = 0; (int)pass < BaseFunctionsDialog_temporalInfo.Length; ++pass)
                        {
                            // Existing entries are left alone, so values and Enabled flags already
                            // stored for this file and POI survive a repeated call.
                            if (m_viewModel.m_stats[pass][filter][threshold].ContainsKey(m_processImage.FilePath) && m_viewModel.m_stats[pass][filter][threshold][m_processImage.FilePath].ContainsKey(POI))
                            {
                                // Already assigned
                                continue;
                            }
                            // Maps the filter and threshold pair to the matching result; for
                            // example, CHROMA with U picks ChromaUDeriv from both info arrays.
                            if (filter.Equals(Filter.LUMA) && threshold.Equals(Threshold.Y))
                            {
                                currResTemporal = BaseFunctionsDialog_temporalInfo[(int)pass].LumaYDeriv;
                                currResSpatial = BaseFunctionsDialog_spatialInfo[(int)pass].LumaYDeriv;
                            }
                            else if (filter.Equals(Filter.LUMA) && threshold.Equals(Threshold.U))
                            {
                                currResTemporal = BaseFunctionsDialog_temporalInfo[(int)pass].LumaUDeriv;
                                currResSpatial = BaseFunctionsDialog_spatialInfo[(int)pass].LumaUDeriv;
                            }
                            else if (filter.Equals(Filter.LUMA) && threshold.Equals(Threshold.V))
                            {
                                currResTemporal = BaseFunctionsDialog_temporalInfo[(int)pass].LumaVDeriv;
                                currResSpatial = BaseFunctionsDialog_spatialInfo[(int)pass].LumaVDeriv;
                            }
                            else if (filter.Equals(Filter.CHROMA) && threshold.Equals(Threshold.Y))
                            {
                                currResTemporal = BaseFunctionsDialog_temporalInfo[(int)pass].ChromaYDeriv;
                                currResSpatial = BaseFunctionsDialog_spatialInfo[(int)pass].ChromaYDeriv;
                            }
                            else if (filter.Equals(Filter.CHROMA) && threshold.Equals(Threshold.U))
                            {
                                currResTemporal = BaseFunctionsDialog_temporalInfo[(int)pass].ChromaUDeriv;
                                currResSpatial = BaseFunctionsDialog_spatialInfo[(int)pass].ChromaUDeriv;
                            }
                            else if (filter.Equals(Filter.CHROMA) && threshold.Equals(Threshold.V))
                            {
                                currResTemporal = BaseFunctionsDialog_temporalInfo[(int)pass].ChromaVDeriv;
                                currResSpatial = BaseFunctionsDialog_spatialInfo[(int)pass].ChromaVDeriv;
                            }

                            // The per-file dictionary is created when the first POI for this file
                            // is stored in that slot.
                            if (!m_viewModel.m_stats[pass][filter][threshold].ContainsKey(m_processImage.FilePath))
                            {
                                m_viewModel.m_stats[pass][filter][threshold][m_processImage.FilePath] = new Dictionary<POI, StatInfo>();
                            }
                            // Arguments follow the order temporal min, max and median, then
                            // spatial min, max and median, then Y, U and V averages; the entry is
                            // stored as valid.
                            m_viewModel.m_stats[pass][filter][threshold][m_processImage.FilePath][POIs[i]] = new StatInfo((float)currResTemporal.Min, (float)currResTemporal.Max, (float)currResTemporal.Median, (float)currResSpatial.Min, (float)currResSpatial.Max, (float)currResSpatial.Median, BaseFunctionsDialog_temporalInfo[(int)pass].yAvgThr, BaseFunctionsDialog_temporalInfo[(int)pass].uAvgThr, BaseFunctionsDialog_temporalInfo[(int)pass].vAvgThr, true, POI);
                        }
                    }
                }
            }
            if (!resultOK)
            {
                // A single message lists the target folder, however many POIs failed.
                MessageBox.Show(string.Format("No valid simulator output at:{0}{1}", Environment.NewLine, currentProcessedResults.TargetFolder.FullName));
            }

            // Redraws once after all POIs are processed.
            RecalculateYGraph();
        }
    }
}
