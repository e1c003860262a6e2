/*
 * Builds a dialog that plots threshold curves on a chart and overlays per-POI statistics taken
 * from the current simulation results. The constructor reads the DC rectangles into POIs and
 * builds one row per POI, made of a colour swatch and a checkbox. It then calls GenerateStatistics
 * to fill the view model's m_stats and m_avgStats from the "sad" and "anr" result data, and only
 * after that picks the initial pass and threshold and draws. Every later trigger routes back to
 * RecalculateYGraph, whether a view-model event, a button, a checkbox or a frame change. That
 * method rebuilds the chart from scratch each time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AnrTfCore;
using AnrTfGui;
using RalnoZa;
using ChromatixFramework;
using ChromatixFrameworkIPE;
using ChromatixFrameworkIPE.DCImages;
using ChromatixFrameworkIPE.SimulatorResults;
using Rainbow;
using ISPCode = DataModel.ISPCode;
using Pass = DataModel.ISPCode.Pass;
using Rectangle = System.Windows.Shapes.Rectangle;
using Threshold = DataModel.ISPCode.Threshold;

namespace TfGui
{
    public partial class TfBaseFunctionsView : PassesDialog
    {
        private readonly TF.TFModel m_model;
        private readonly DCImageVM m_dcvm;
        /// <summary>
        /// POIs and POIsCheckBoxs are parallel arrays of the same length, indexed by DC rectangle
        /// index. CheckBoxChanged recovers that index from the checkbox name.
        /// </summary>
        private readonly ISPCode.POI[] POIs;
        private readonly ChromatixYuvImage m_processImage;
        private readonly CheckBox[] POIsCheckBoxs;

        /// <summary>
        /// Typed view over the base class's m_passesVM. The 'as' cast yields null if m_passesVM
        /// holds some other view-model type.
        /// </summary>
        private TfBaseFunctionsVM m_viewModel
        {
            get { return m_passesVM as TfBaseFunctionsVM; }
            set { m_passesVM = value; }
        }

        public TfBaseFunctionsView(TF.TFModel model)
        {
            InitializeComponent();

            m_model = model;
            // RecalculateYGraph is handed to the view model as a callback before any POI or
            // statistics exist. It therefore has to cope with empty arrays and null m_stats.
            m_viewModel = new TfBaseFunctionsVM(model, RecalculateYGraph);
            m_dcvm = model.DCImageViewModel;

            // CalculateLowerIndications_func reads this index as the count of indications and
            // fills every lower index.
            m_viewModel.IndicationsIndex = 8;

            m_viewModel.PassChanged += VMPassChanged;
            m_viewModel.FilterChanged += VMFilterChanged;
            m_viewModel.ThresholdChanged += VMThresholdChanged;

            DataContext = m_viewModel;

            m_processImage = model.ProcessImage;

            // With no DC image view model the length is 0. No POI rows are built, and the
            // statistics and graph loops do nothing.
            int length = m_dcvm?.DCRectsLength ?? 0;

            POIs = new ISPCode.POI[length];
            POIsCheckBoxs = new CheckBox[length];
            for (int dcRectIndex = 0; dcRectIndex < length; dcRectIndex++)
            {
                ISPCode.POI p = m_dcvm.GetDCRect(dcRectIndex, m_processImage.YuvInfo);
                POIs[dcRectIndex] = p;

                StackPanel stackPanelLine = new StackPanel { Orientation = Orientation.Horizontal };
                Rectangle rectanglePOIColor = new Rectangle
                {
                    Fill = new SolidColorBrush(m_processImage.First.Bitmap.PixelAt(p)),
                    Margin = new Thickness(5.0),
                    VerticalAlignment = VerticalAlignment.Center,
                    Width = 20.0,
                    Height = 20.0
                };
                CheckBox checkBoxPOI = new CheckBox
                {
                    Margin = new Thickness(5.0),
                    VerticalAlignment = VerticalAlignment.Center,
                    Content = $"POI {dcRectIndex + 1}: {p}",
                    Name = $"POI{dcRectIndex}",
                    IsChecked = true
                };
                POIsCheckBoxs[dcRectIndex] = checkBoxPOI;
                // Each handler is removed before it is added, so each stays subscribed to this
                // checkbox only once.
                checkBoxPOI.Checked -= CheckBoxChanged;
                checkBoxPOI.Checked += CheckBoxChanged;
                checkBoxPOI.Unchecked -= CheckBoxChanged;
                checkBoxPOI.Unchecked += CheckBoxChanged;
                checkBoxPOI.MouseEnter -= CheckBoxPOI_MouseEnter;
                checkBoxPOI.MouseEnter += CheckBoxPOI_MouseEnter;
                checkBoxPOI.MouseLeave -= CheckBoxPOI_MouseLeave;
                checkBoxPOI.MouseLeave += CheckBoxPOI_MouseLeave;
                stackPanelLine.Children.Add(rectanglePOIColor);
                stackPanelLine.Children.Add(checkBoxPOI);
                StackPanelPOIs.Children.Add(stackPanelLine);

                m_viewModel.POIModeChanged += RecalculateYGraph;
            }

            // Statistics and FrameIndex.Maximum have to be in place before the pass, frame and
            // threshold below are applied. The first SetNewConfiguration reads all of them.
            GenerateStatistics();

            // The initial pass and threshold mirror the DC image view. All and UV have no
            // statistics view here and fall back to Y.
            m_viewModel.CurrPass = (Pass)(m_dcvm?.DCIndex ?? 0);
            // The frame is clamped to the last frame found by GenerateStatistics. For example, DC
            // frame 7 with 5 frames gives Maximum 4, so the value is 4. Without a DC view model,
            // int.MaxValue selects the last frame.
            FrameIndex.Value = Math.Min(m_dcvm?.FrameIndex ?? int.MaxValue, FrameIndex.Maximum);

            Threshold t = m_dcvm?.Show ?? Threshold.All;
            m_viewModel.CurrThreshold = t == Threshold.All || t == Threshold.UV ? Threshold.Y : t;
            SetNewConfiguration();
            // This raw UV-plane image is replaced right away by RedrawUVPlane, which draws the
            // limit square on a copy.
            ColorPallete.Source = WPFUtilities.SourceFromBitmap(TF.Properties.Resources.uvPlane);

            ImageUVLimitRP.Source = WPFUtilities.SourceFromBitmap(TF.Properties.Resources.reserved_params_icon);
            RedrawUVPlane();
            Chart.Zoom100();
        }

        private void VMPassChanged(Pass pass)
        {
            SetNewConfiguration();
        }

        private void VMFilterChanged(ISPCode.Filter filter)
        {
            SetNewConfiguration();
        }

        private void VMThresholdChanged(Threshold threshold)
        {
            SetNewConfiguration();
        }

        /// <summary>
        /// Shared by pass, filter, threshold and indication changes. It redraws, then resets the
        /// zoom so the new data is fully in view.
        /// </summary>
        private void SetNewConfiguration()
        {
            RecalculateYGraph();
            Chart.Zoom100();
        }

        /// <summary>
        /// Draws three lines from the view model's Y slider values. One is the slider values
        /// themselves, and the other two are linear maps of them, mult times x plus offset. When
        /// statistics exist, a marker set and a numbered annotation are added for each checked POI.
        /// The chart is cleared first, so each call is a full redraw.
        /// </summary>
        private void RecalculateYGraph()
        {
            // Recalculate all sliders value according to the slider offset and mult.
            double[] Ys = m_viewModel.GetYSlidersValues();
            float[] xs = new float[Ys.Length];
            float[] Y_FS0s = new float[Ys.Length];
            float[] Y_FSMaxs = new float[Ys.Length];

            float fs0OffsetFloat = (float)m_viewModel.Fs0OffsetDouble;
            float fs0MultFloat = (float)m_viewModel.Fs0MultDouble;
            float fsMaxOffsetFloat = (float)m_viewModel.FsMaxOffsetDouble;
            float fsMaxMultFloat = (float)m_viewModel.FsMaxMultDouble;

            for (int i = 0; i < Ys.Length; i++)
            {
                xs[i] = (float)Ys[i];
                // Worked example: slider value 100 with FS0 mult 2 and offset 10 gives 210. FS=MAX
                // is built the same way with its own mult and offset.
                Y_FS0s[i] = xs[i] * fs0MultFloat + fs0OffsetFloat;
                Y_FSMaxs[i] = xs[i] * fsMaxMultFloat + fsMaxOffsetFloat;
            }

            Chart.ClearLines();
            Chart.ClearAnnotations();
            ChartLine lineThresholds = Chart.AddLine(LineType.Line, QCColors.Blue, QCColors.Blue, "", MarkerType.Diamond, 2);
            lineThresholds.AddPoints("Thr", xs, "", "Thr", false, true);
            ChartLine l0 = Chart.AddLine(LineType.Line, QCColors.Red, QCColors.Red, "", MarkerType.None, 2);
            l0.AddPoints("FS=0", Y_FS0s, "", "FS=0", false, true);
            ChartLine lMax = Chart.AddLine(LineType.Line, QCColors.Maroon, QCColors.Maroon, "", MarkerType.None, 2);
            lMax.AddPoints("FS=MAX", Y_FSMaxs, "", "FS = MAX", false, true);

            // m_stats is null when the "sad" or "anr" data is missing. In that case only the three
            // lines are drawn.
            if (m_viewModel.m_stats == null) { return; }

            bool isPOIModePoing = m_viewModel.IsPOIModePoing;
            bool isPOIModeArea = m_viewModel.IsPOIModeArea;

            int uvLimit = (int)m_viewModel.UVLimit.Value;
            int frameIndex = (int)FrameIndex.Value;

            // Bit depth comes from the processed input image, then the block's output depth, then
            // 10.
            int imageBits = m_model.DCImageViewModel?.CurrentProcessedResults?.Input?.GetImage(0)?.First?.BPP ??
                            ((ChromatixISPModel)m_model)?.Block?.OutputBpp ?? 10;
            // xMult maps an average luma in pixel units onto the slider index scale. With 16
            // sliders and 10 bits, an average of 512 becomes 512 * 16 / 1024 = 8. U and V averages
            // are scaled by the largest slider value over 2^bits instead.
            double inverseBits = 1.0 / (1 << imageBits);
            double xMult = xs.Length * inverseBits;
            double yUvMax = m_viewModel.GetYSlidersMax() * inverseBits;

            for (int poiIndex = 0; poiIndex < POIs.Length; poiIndex++)
            {
                ISPCode.POI poi = POIs[poiIndex];
                // Unchecked POIs are skipped, and so are frames where GenerateStatistics stored no
                // result for the current pass. The visible set follows IsChecked directly, not the
                // Enabled flag.
                if (POIsCheckBoxs[poiIndex].IsChecked != true || 
                    !m_viewModel.m_stats[poi][frameIndex].ContainsKey(m_viewModel.CurrPass)) { continue; }

                TfBaseFunctionRes tfbfResults = m_viewModel.m_stats[poi][frameIndex][m_viewModel.CurrPass][m_viewModel.CurrThreshold];
                StatRes[,] statResults = m_viewModel.m_avgStats[poi];
                Console.WriteLine($"{poiIndex} - AVGs: {tfbfResults}");
                float avgY = (float)(statResults[frameIndex, 0].Avg * xMult);
                float avgU = (float)(statResults[frameIndex, 1].Avg * yUvMax);
                float avgV = (float)(statResults[frameIndex, 2].Avg * yUvMax);
                // U and V are clamped to plus or minus the UV limit before interpolation. The
                // interpolated value is subtracted from every plotted statistic of this POI.
                float interYUV = (float)m_viewModel.InterpolateUV(
                    Utilities.Clamp(-uvLimit, uvLimit, avgU),
                    Utilities.Clamp(-uvLimit, uvLimit, avgV));

                // Area and point modes are tested independently, so both marker sets can appear.
                // Area mode draws a vertical min-to-max segment at the POI's average luma plus a
                // median dot. Colours depend on the POI's motion tag.
                if (isPOIModeArea)
                {
                    QCColors c = poi.Motion ? QCColors.LightGreen : QCColors.LightBlue;
                    ChartLine chartLineMinMax = Chart.AddLine(LineType.Line, c, c, "", MarkerType.None, 4);
                    chartLineMinMax.AddPoints("", new[] { avgY, avgY }, new[] {tfbfResults.Min - interYUV, tfbfResults.Max - interYUV}, "", "", false, true);
                    ChartLine chartLineMedian = Chart.AddLine(LineType.HorizontalScatter, c, c, "", MarkerType.Circle, 4);
                    chartLineMedian.AddPoints("", new[] { avgY }, new[] { tfbfResults.Median - interYUV }, "", "", false, true);
                }
                if (isPOIModePoing)
                {
                    QCColors c = poi.Motion ? QCColors.Maroon : QCColors.Red;
                    ChartLine chartLineAvg = Chart.AddLine(LineType.HorizontalScatter, c, c, "", MarkerType.Circle, 4);
                    chartLineAvg.AddPoints("", new[] { avgY }, new[] { tfbfResults.Current - interYUV }, "", "", false, true);
                }
                // The one-based label sits at the minimum in area mode, otherwise at the current
                // value.
                Chart.AddAnnotation((poiIndex + 1).ToString(), avgY,
                    (isPOIModeArea ? tfbfResults.Min : tfbfResults.Current) - interYUV,
                    new QCColor(253, 99, 71), 700);
            }
        }

        /// <summary>
        /// Draws on a copy of the UV-plane resource. It adds a dashed square centred on the image
        /// whose side is the UV limit over 128 times the full width. For a 200-pixel image and
        /// limit 64 the ratio is 0.5, giving x = y = 50 and side 100. The top offset also uses the
        /// width-based x.
        /// </summary>
        private void RedrawUVPlane()
        {
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(TF.Properties.Resources.uvPlane);
            System.Drawing.Graphics tmp = System.Drawing.Graphics.FromImage(bmp);

            double UV_Limit_x2 = m_viewModel.UVLimit.Value;
            double UV_Limit_x2_ratio = UV_Limit_x2 / 128;

            int halfWidth = bmp.Width / 2;
            int halfHeight = bmp.Height / 2;
            int x = (int)(halfWidth - halfWidth * UV_Limit_x2_ratio);
            int width = (int)(halfWidth * UV_Limit_x2_ratio * 2);
            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black, 2)
            {
                DashPattern = new float[] { 2, 2 }
            };
            tmp.DrawRectangle(p, new System.Drawing.Rectangle(x, x, width, width));

            // h and w each run over -1, 0 and 1. This puts 6-pixel markers at the four corners,
            // the four edge midpoints and the centre.
            for (int h = -1; h <= 1; h++)
            {
                for (int w = -1; w <= 1; w++)
                {
                    tmp.FillRectangle(System.Drawing.Brushes.Black,
                        new System.Drawing.Rectangle(Convert.ToInt32(halfWidth + h * halfWidth) - 3,
                            Convert.ToInt32(halfHeight + w * halfHeight) - 3, 6, 6));
                }
            }
            // The Graphics object is released before the bitmap is converted for display.
            tmp.Dispose();
            ColorPallete.Source = WPFUtilities.SourceFromBitmap(bmp);
        }

        /// <summary>
        /// Gain changes move the slider values, so the lines are rebuilt.
        /// </summary>
        private void GainUpButton_Click(object sender, RoutedEventArgs e)
        {
            m_viewModel.GainUp();
            RecalculateYGraph();
        }

        private void GainDownButton_Click(object sender, RoutedEventArgs e)
        {
            m_viewModel.GainDown();
            RecalculateYGraph();
        }

        private void Zoom_Click(object sender, RoutedEventArgs e)
        {
            Chart.Zoom100();
        }

        /// <summary>
        /// Fills every indication below the current one by interpolating linearly between fixed
        /// start values and the values captured at the current index. The start values are mult 8
        /// for FS=MAX, mult 16 for FS=0 and offset 0 for both. Each setter is called after
        /// IndicationsIndex is switched to that lower index. The loop then restores the original
        /// index and clears the message label.
        /// </summary>
        private void CalculateLowerIndications_func(object sender, EventArgs e)
        {
            int indications = m_viewModel.IndicationsIndex;

            long firstFSMaxMultVal = m_viewModel.FsMaxMultLong;
            long firstFSMaxOffsetVal = m_viewModel.FsMaxOffsetLong;
            long firstFS0MultVal = m_viewModel.Fs0MultLong;
            long firstFS0OffsetVal = m_viewModel.Fs0OffsetLong;

            for (int ind = 0; ind < indications; ind++)
            {
                m_viewModel.IndicationsIndex = ind;

                float partOfMax = ((float)ind) / ((float)indications);

                // Worked example: with 8 indications, a captured FS=MAX mult of 24 and ind 2,
                // partOfMax is 0.25. That gives 24 * 0.25 + 8 * 0.75 = 12, and a captured offset
                // of 40 becomes 10.
                m_viewModel.FsMaxMultLong = (long)Math.Round(firstFSMaxMultVal * partOfMax + 8f * (1f - partOfMax));
                m_viewModel.FsMaxOffsetLong = (long)Math.Round(firstFSMaxOffsetVal * partOfMax);

                m_viewModel.Fs0MultLong = (long)Math.Round(firstFS0MultVal * partOfMax + 16f * (1f - partOfMax));
                m_viewModel.Fs0OffsetLong = (long)Math.Round(firstFS0OffsetVal * partOfMax);
            }

            m_viewModel.IndicationsIndex = indications;

            showMessage("");
        }

        private void ResetColorSliders_Click(object sender, EventArgs e)
        {
            m_viewModel.ResetColorSliders();
        }

        private void FrameIndex_OnValueChanged(object sender, EventArgs e)
        {
            RecalculateYGraph();
        }

        /// <summary>
        /// Copies the checkbox state into the Enabled flag of this POI's result for the current
        /// pass and threshold in every frame. Other passes and thresholds keep their flags. If no
        /// statistics exist, it returns without redrawing.
        /// </summary>
        private void CheckBoxChanged(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb == null) { return; }

            int cbIndex = Convert.ToInt32(cb.Name.Substring(3));
            ISPCode.POI roi = POIs[cbIndex];

            Dictionary<Pass, Dictionary<Threshold, TfBaseFunctionRes>>[] tfbfResults = 
                m_viewModel.m_stats?[roi];
            if (tfbfResults == null) { return; }

            for (int frameIndex = 0; frameIndex < tfbfResults.Length; frameIndex++)
            {
                // Frames that have no data for the current pass are left unchanged.
                if (!tfbfResults[frameIndex].ContainsKey(m_viewModel.CurrPass)) { continue; }

                TfBaseFunctionRes tfbfResult = tfbfResults[frameIndex][m_viewModel.CurrPass][m_viewModel.CurrThreshold];
                tfbfResult.Enabled = cb.IsChecked == true;
            }

            RecalculateYGraph();
        }

        /// <summary>
        /// Setting IsChecked raises Checked only on boxes whose state actually changes. Each change
        /// runs CheckBoxChanged and a redraw.
        /// </summary>
        private void ButtonSelectall_Click(object sender, RoutedEventArgs e)
        {
            foreach (CheckBox checkBox in POIsCheckBoxs)
            {
                checkBox.IsChecked = true;
            }
        }

        private void ButtonDeselectall_Click(object sender, RoutedEventArgs e)
        {
            foreach (CheckBox checkBox in POIsCheckBoxs)
            {
                checkBox.IsChecked = false;
            }
        }

        /// <summary>
        /// Marker colours depend on each POI's motion flag, so the chart is redrawn after tagging.
        /// </summary>
        private void ButtonTagAsMotion_Click(object sender, RoutedEventArgs e)
        {
            m_viewModel.MotionTag(POIs, POIsCheckBoxs, true);
            RecalculateYGraph();
        }

        private void ButtonUnTag_Click(object sender, RoutedEventArgs e)
        {
            m_viewModel.MotionTag(POIs, POIsCheckBoxs, false);
            RecalculateYGraph();
        }

        private void Indications_comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetNewConfiguration();
        }

        private void showMessage(String message)
        {
            MessageLabel.Foreground = new SolidColorBrush(Colors.Red);
            MessageLabel.FontSize = 10;
            MessageLabel.Content = message;
        }

        /// <summary>
        /// Uses the bitmap and crop size of the frame selected on the slider. If that frame has no
        /// image data, no popup is requested.
        /// </summary>
        public void CheckBoxPOI_MouseEnter(object sender, MouseEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            int frameIndex = (int)FrameIndex.Value;
            ChromatixImageData imageData = m_model.ProcessImage?[frameIndex];
            if (imageData != null)
            {
                m_viewModel.CheckBoxPOIMouseEnter(
                    cb,
                    imageData.ChannelCropWidth, 
                    imageData.ChannelCropHeight,
                    imageData.Bitmap,
                    POIs,
                    ImagePopupPOIColor,
                    PopupPOIColor,
                    this);
            }
        }

        /// <summary>
        /// Hides the POI colour popup opened on mouse enter.
        /// </summary>
        public void CheckBoxPOI_MouseLeave(object sender, MouseEventArgs e)
        {
            PopupPOIColor.IsOpen = false;
        }

        /// <summary>
        /// Builds the statistics that RecalculateYGraph and CheckBoxChanged read. For each POI and
        /// frame it stores a map from pass to threshold to TfBaseFunctionRes taken from the "sad"
        /// data. It also stores per-channel StatRes for Y, U and V from image 0 of the "anr" data
        /// at full resolution. FrameIndex.Maximum is set from the "sad" frame count even when the
        /// "anr" data later turns out to be missing.
        /// </summary>
        private void GenerateStatistics()
        {
            SimulatorData processedResult = m_model.DCImageViewModel?.CurrentProcessedResults?.DataByName("sad");
            if (processedResult == null) { return; }

            int framesNumber = processedResult.Frames;

            FrameIndex.Maximum = Math.Max(0, framesNumber - 1);

            m_viewModel.m_stats =
                new Dictionary<ISPCode.POI, Dictionary<Pass, Dictionary<Threshold, TfBaseFunctionRes>>[]>();

            m_viewModel.m_avgStats = new Dictionary<ISPCode.POI, StatRes[,]>();

            var stats = m_viewModel.m_stats;
            var avgStats = m_viewModel.m_avgStats;

            ChromatixYuvImage anr = m_model.DCImageViewModel?.CurrentProcessedResults?.DataByName("anr")?.GetImage(0);
            // With no "anr" image, m_stats is reset to null so drawing stops after the lines,
            // while m_avgStats stays an empty dictionary.
            if (anr == null) { m_viewModel.m_stats = null; return; }
            YCbCrDCImageReaderInfo info = new YCbCrDCImageReaderInfo(anr.YuvInfo);

            // Scratch arrays are refilled for every pass. Each result is given the current
            // element, not the array, so later refills do not reach results already built.
            StatRes[] sres = new StatRes[3];
            int[] c = new int[3];
            for (int poiIndex = 0; poiIndex < POIs.Length; poiIndex++)
            {
                ISPCode.POI poi = POIs[poiIndex];

                var sresList = new Dictionary<Pass, Dictionary<Threshold, TfBaseFunctionRes>>[framesNumber];
                stats[poi] = sresList;

                StatRes[,] avgSresList = new StatRes[framesNumber, 3];
                avgStats[poi] = avgSresList;

                int startX = poi.X, startY = poi.Y;

                Console.WriteLine($"Collecting statistics for POI: {poiIndex}, x: {startX}, y: {startY}");

                ISPCode.POI roiScaled =
                    new ISPCode.POI(
                        startX,
                        startY,
                        info.Width,
                        info.Height,
                        ISPCode.POI.Raduses[0]);

                // Chroma coordinates are scaled by the chroma-to-luma size ratio. For example, x
                // 100 with width 1920 and chroma width 960 gives 50.
                ISPCode.POI cRoiScaled =
                    new ISPCode.POI(
                        startX * info.ChromaWidth / info.Width,
                        startY * info.ChromaHeight / info.Height,
                        info.ChromaWidth,
                        info.ChromaHeight,
                        ISPCode.POI.Raduses[0]);

                for (int frameIndex = 0; frameIndex < framesNumber; frameIndex++)
                {
                    sresList[frameIndex] = new Dictionary<Pass, Dictionary<Threshold, TfBaseFunctionRes>>();
                    avgSresList[frameIndex, 0] = new StatRes(anr[frameIndex].Ch0DataNoDecode, roiScaled,
                        info.Width);
                    avgSresList[frameIndex, 1] = new StatRes(anr[frameIndex].Ch1DataNoDecode, cRoiScaled,
                        info.ChromaWidth);
                    avgSresList[frameIndex, 2] = new StatRes(anr[frameIndex].Ch2DataNoDecode, cRoiScaled,
                        info.ChromaWidth);

                    // The pass index also selects the pass sizes, the radius in Raduses and the
                    // image inside the "sad" data. These must hold at least NumOfPasses entries.
                    for (int passIndex = 0;
                        passIndex < m_model.IspCore.Configuration.NumOfPasses;
                        passIndex++)
                    {
                        Pass pass = (Pass)passIndex;

                        var resultPerThreshold = new Dictionary<Threshold, TfBaseFunctionRes>();

                        System.Drawing.Size passSize = info.PassSizes[passIndex];
                        System.Drawing.Size passCSize = info.PassCSizes[passIndex];

                        ChromatixYuvImage currResults = processedResult.GetImage(passIndex);
                        ChromatixImageData currYuvResult = currResults[frameIndex];
                        // A missing frame leaves this pass out of the frame's stats. The later
                        // lookups in RecalculateYGraph and CheckBoxChanged skip missing passes.
                        if (currYuvResult == null) { continue; }
                        sresList[frameIndex][pass] = resultPerThreshold;

                        // Start coordinates are scaled to this pass's resolution with integer
                        // division. For x 100, full width 1920 and pass width 480 the result is
                        // 25. A chroma width of 240 gives 100 * 240 / 1920 = 12.5, floored to 12.
                        int tmpStartX = startX * passSize.Width / info.Width;
                        int tmpStartY = startY * passSize.Height / info.Height;

                        int tmpStartCX = startX * passCSize.Width / info.Width;
                        int tmpStartCY = startY * passCSize.Height / info.Height;

                        ISPCode.POI tmpRoi = new ISPCode.POI(tmpStartX, tmpStartY, passSize.Width, passSize.Height,
                            ISPCode.POI.Raduses[passIndex]);
                        ISPCode.POI tmpRoiC = new ISPCode.POI(tmpStartCX, tmpStartCY, passCSize.Width,
                            passCSize.Height, ISPCode.POI.Raduses[passIndex]);

                        sres[0] = new StatRes(currYuvResult.Ch0DataNoDecode, tmpRoi, passSize.Width);
                        sres[1] = new StatRes(currYuvResult.Ch1DataNoDecode, tmpRoiC, passCSize.Width);
                        sres[2] = new StatRes(currYuvResult.Ch2DataNoDecode, tmpRoiC, passCSize.Width);

                        // Single-pixel samples at the scaled start point, read from row-major
                        // buffers as y * width + x.
                        c[0] = currYuvResult.Ch0DataNoDecode[
                            tmpStartY * passSize.Width + tmpStartX];
                        c[1] = currYuvResult.Ch1DataNoDecode[
                            tmpStartCY * passCSize.Width + tmpStartCX];
                        c[2] = currYuvResult.Ch2DataNoDecode[
                            tmpStartCY * passCSize.Width + tmpStartCX];

                        // Thresholds 0 to 2 are cast to Threshold, with 0 using the luma ROI and 1
                        // and 2 the chroma ROI. The constructor never selects All or UV as the
                        // current threshold, so lookups only ask for these three keys.
                        for (int threshold = 0; threshold < 3; threshold++)
                        {
                            ISPCode.POI currPoi = threshold == 0 ? tmpRoi : tmpRoiC;
                            resultPerThreshold[(Threshold)threshold] = new TfBaseFunctionRes(
                                currPoi,
                                sres[threshold],
                                c[threshold],
                                threshold == 0 ? 5 : 4);
                        }
                    }
                }
            }
        }
    }
}
