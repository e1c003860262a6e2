/*
 * Edits the extreme-color luma target settings of an AEC metering parameter tree and plots them on
 * an interactive chart, with a red-to-green ratio on x and a blue-to-green ratio on y.
 * ParseAECData binds the threshold and interpolation parameters to the form controls and keeps
 * references to them. updateMCCData stores chart marks and per-patch statistics, seeds several
 * thresholds from them and calls UpdateChart, which draws the patch scatter, the red and blue
 * threshold lines with their low/high bands, and the green boundary computed by CalculateGreenTH.
 * Dragging chart points writes into the parameters, and editing controls moves the chart lines.
 * Each direction detaches the opposite handler while it writes, and m_ParameterPassed keeps the
 * control handlers idle until a chart exists.
 */
using ChromatixExtension.TriggerTuning;
using RalnoZa;
using ChromatixFramework;
using RALNOZA.WPF.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AECExtremeColor.xaml
    /// </summary>
    public partial class AECExtremeColor : UserControl
    {
        #region Local variable

        /*********** General Tuning  ************/
        private Parameter m_ExtremeColorTriggers = null;

        /// <summary>
        /// Red threshold and its interpolation fraction; the red lines sit at x = thres and x =
        /// thres * (1 ± interpPct).
        /// </summary>
        private Parameter m_ExtremeColorRTH = null;
        private Parameter m_ExtremeColorRTH_IntPct = null;

        /// <summary>
        /// Blue threshold and its interpolation fraction; these drive horizontal lines at y = thres
        /// and y = thres * (1 ± interpPct).
        /// </summary>
        private Parameter m_ExtremeColorBTH = null;
        private Parameter m_ExtremeColorBTH_IntPct = null;

        /// <summary>
        /// Green R threshold: the x where the green boundary meets the x axis; its interpPct widens
        /// the low/high green band on x.
        /// </summary>
        private Parameter m_ExtremeColorRGTH = null;
        private Parameter m_ExtremeColorRGTH_IntPct = null;

        /// <summary>
        /// Green B threshold: the y where the green boundary meets the y axis; its interpPct widens
        /// the low/high green band on y.
        /// </summary>
        private Parameter m_ExtremeColorBGTH = null;
        private Parameter m_ExtremeColorBGTH_IntPct = null;

        /// <summary>
        /// Green center parameters; only interpPct enters CalculateGreenTH, as the intercept offset
        /// of the low and high diagonals.
        /// </summary>
        private Parameter m_ExtremeColorGCTH = null;
        private Parameter m_ExtremeColorGCTH_IntPct = null;

        /// <summary>
        /// Chart mark coordinates. Both must be nonzero before the chart is drawn, and
        /// CalculateGreenTH uses their midpoint with (1, 1) as the anchor of the green diagonal.
        /// </summary>
        private float m_Mark4Rg;
        private float m_Mark4Bg;
        /// <summary>
        /// Single patch values copied from m_patchStats in updateMCCData; patch n is read from
        /// column n - 1 (patch 4 from column 3), row 0 for rg and row 1 for bg.
        /// </summary>
        private float m_rgPatch4;
        private float m_bgPatch4;
        private float m_rgPatch7;
        private float m_rgPatch16;
        private float m_bgPatch6;
        private float m_bgPatch18;
        /// <summary>
        /// Per-patch statistics: row 0 supplies the x values and row 1 the y values of the patch
        /// scatter, and each row needs at least 18 columns for updateMCCData.
        /// </summary>
        private float[][] m_patchStats;
        /// <summary>
        /// Corner points of the main green boundary, filled by CalculateGreenTH: the diagonal's y
        /// at x = RG threshold, and its x at y = BG threshold.
        /// </summary>
        private float m_GthyIntersection1;
        private float m_GthxIntersection2;
        /// <summary>
        /// Band limits: BG and RG thresholds scaled by (1 ± their interpPct), giving the horizontal
        /// and vertical legs of the low and high green lines.
        /// </summary>
        private float m_GthLowminBGTh;
        private float m_GthHighmaxBGTh;
        private float m_GthLowminRGTh;
        private float m_GthHighmaxRGTh;
        /// <summary>
        /// Diagonal crossings of the low and high green lines with their vertical legs (y) and
        /// horizontal legs (x).
        /// </summary>
        private float m_GthLowyIntersectionMin;
        private float m_GthHighyIntersectionMax;
        private float m_GthLowxIntersectionMin;
        private float m_GthHighxintersectionMax;
        /// <summary>
        /// Set only after UpdateChart has drawn the chart; every control ValueChanged handler
        /// returns at once while it is false, because they look up chart lines by name.
        /// </summary>
        private bool m_ParameterPassed = false;

        /// <summary>
        /// Full path of the last image chosen in buttonOpenFile_Click, exposed through ImageFile.
        /// </summary>
        private string m_ImageFilePath;

        /// <summary>
        /// Per-region channel averages from the grid statistics, in row-major region order; the
        /// green entry is the mean of the two green-channel averages.
        /// </summary>
        private float[] m_pRAvg;
        private float[] m_pGAvg;
        private float[] m_pBAvg;

        #endregion

        /// <summary>
        /// Public flag raised together with m_ParameterPassed once the chart has been drawn, and
        /// set false again at construction.
        /// </summary>
        public bool m_isploted = false;

        /// <summary>
        /// Parses the parameter tree before storing the marks, so inside ParseAECData both marks
        /// are still zero and no chart is drawn there; the chart is first drawn by updateMCCData. A
        /// null parameter is logged and then thrown as an exception.
        /// </summary>
        public AECExtremeColor(Parameter aecParam, float Mark4RG, float Mark4BG, float[][] patchStats)
        {
            this.InitializeComponent();
            DataContext = this;
            m_isploted = false;

            if (aecParam != null)
            {
                ParseAECData(aecParam);
            }
            else
            {
                ChromatixMain.Log("[Error] AEC XSDs not detected.");
                throw new Exception("Error: AEC XSDs not detected.");
            }
            // The chart marks are passed in the order updateMCCData expects.
            updateMCCData(Mark4RG, Mark4BG, patchStats);
        }

        /// <summary>
        /// Can be called again when new chart data arrives. With a zero mark or null stats it
        /// stores the inputs but leaves the thresholds, the chart and the flags unchanged.
        /// </summary>
        public void updateMCCData(float Mark4RG, float Mark4BG, float[][] patchStats)
        {
            this.m_Mark4Bg = Mark4BG;
            this.m_Mark4Rg = Mark4RG;
            this.m_patchStats = patchStats;
            if (this.m_Mark4Bg != 0 && this.m_Mark4Rg != 0 && this.m_patchStats != null)
            {
                // Reads fixed patch columns, so patchStats must hold two rows of at least 18
                // values, or this throws IndexOutOfRangeException.
                this.m_rgPatch4 = this.m_patchStats[0][3];
                this.m_bgPatch4 = this.m_patchStats[1][3];
                this.m_rgPatch7 = this.m_patchStats[0][6];
                this.m_rgPatch16 = this.m_patchStats[0][15];
                this.m_bgPatch6 = this.m_patchStats[1][5];
                this.m_bgPatch18 = this.m_patchStats[1][17];
                // Each control's Parameter is the same object as the matching m_ExtremeColor*
                // field, so these writes change the values that UpdateChart reads next.
                ExRedThresThreshold.Parameter.Value = this.m_rgPatch4;
                // Example: rgPatch16 = 0.4 gives 0.75 + 0.25 * 0.4 = 0.85.
                RGThreshold.Parameter.Value = 0.75f + 0.25f * this.m_rgPatch16;

                BGThreshold.Parameter.Value = this.m_bgPatch6;
                // Half the distance from patch 4 to (1, 1); e.g. rgPatch4 = 0.6 and bgPatch4 = 0.7
                // give sqrt(0.16 + 0.09) / 2 = 0.25.
                CenterThreshold.Parameter.Value = (float)System.Math.Sqrt(System.Math.Pow(1 - this.m_rgPatch4, 2) + System.Math.Pow(1 - this.m_bgPatch4, 2)) / 2;
                // Midway between 1 and patch 18's bg value; e.g. 0.6 gives 0.8.
                ExBlueThresThreshold.Parameter.Value = ((1 + this.m_bgPatch18) / 2);
                // The thresholds must be written first, because UpdateChart and CalculateGreenTH
                // read them from the parameters. The flags are raised only after the lines named
                // in the handlers exist.
                UpdateChart();
                m_ParameterPassed = true;
                m_isploted = true;
            }
        }

        /// <summary>
        /// Detaches every bound control from its parameter and lowers m_ParameterPassed, so the
        /// control handlers stop touching the chart until data is parsed and plotted again.
        /// </summary>
        public void clearAECExtremeColor()
        {
            CheckboxEnable.Parameter = null;
            thresLumaLow.Parameter = null;
            threscolorStart.Parameter = null;
            thresLumaHigh.Parameter = null;
            threscolorEnd.Parameter = null;

            RGThreshold.Parameter = null;
            RGInterpolation.Parameter = null;
            BGThreshold.Parameter = null;
            BGInterpolation.Parameter = null;
            CenterThreshold.Parameter = null;
            CenterInterpolation.Parameter = null;

            ExRedThresThreshold.Parameter = null;
            ExRedThresInterpolation.Parameter = null;
            ExBlueThresThreshold.Parameter = null;
            ExBlueThresInterpolation.Parameter = null;

            m_ExtremeColorTriggers = null;

            m_ExtremeColorRTH = null;
            m_ExtremeColorBTH = null;

            m_ExtremeColorRGTH = null;
            m_ExtremeColorBGTH = null;
            m_ParameterPassed = false;
        }

        #region Data Population

        /// <summary>
        /// Each step looks up the "Metering" child of the given node. The fine-tune step must run
        /// before UpdateChart because it fills the parameter fields the chart math reads; the chart
        /// is drawn here only when both marks are already nonzero.
        /// </summary>
        public void ParseAECData(Parameter parameter)
        {
            ParseAECExtremeGeneral(parameter["Metering"]);
            ParseAECTriggerData(parameter["Metering"]);
            ParseAECFineTuneData(parameter["Metering"]);
            if (this.m_Mark4Bg != 0 && this.m_Mark4Rg != 0)
            {
                UpdateChart();
                m_ParameterPassed = true;
                m_isploted = true;
            }
        }

        /// <summary>
        /// For each of the green R, green B, green center, red and blue thresholds, it takes the
        /// "thres" and "interpPct" children, binds them to the matching control and keeps the
        /// reference for the chart math. On an exception the message box shows it, and fields
        /// assigned before the failing lookup keep their new values.
        /// </summary>
        public void ParseAECFineTuneData(Parameter param)
        {
            try
            {
                if (param != null)
                {
                    m_ExtremeColorRGTH = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresGreenR"]["thres"];
                    RGThreshold.Parameter = m_ExtremeColorRGTH;

                    m_ExtremeColorRGTH_IntPct = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresGreenR"]["interpPct"];
                    RGInterpolation.Parameter = m_ExtremeColorRGTH_IntPct;

                    m_ExtremeColorBGTH = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresGreenB"]["thres"];
                    BGThreshold.Parameter = m_ExtremeColorBGTH;

                    m_ExtremeColorBGTH_IntPct = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresGreenB"]["interpPct"];
                    BGInterpolation.Parameter = m_ExtremeColorBGTH_IntPct;

                    m_ExtremeColorGCTH = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresGreenCenter"]["thres"];
                    CenterThreshold.Parameter = m_ExtremeColorGCTH;

                    m_ExtremeColorGCTH_IntPct = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresGreenCenter"]["interpPct"];
                    CenterInterpolation.Parameter = m_ExtremeColorGCTH_IntPct;
                    
                    m_ExtremeColorRTH = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresRed"]["thres"];
                    ExRedThresThreshold.Parameter = m_ExtremeColorRTH;

                    m_ExtremeColorRTH_IntPct = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresRed"]["interpPct"];
                    ExRedThresInterpolation.Parameter = m_ExtremeColorRTH_IntPct;

                    m_ExtremeColorBTH = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresBlue"]["thres"];
                    ExBlueThresThreshold.Parameter = m_ExtremeColorBTH;

                    m_ExtremeColorBTH_IntPct = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresBlue"]["interpPct"];
                    ExBlueThresInterpolation.Parameter = m_ExtremeColorBTH_IntPct;
                }
            }
            catch (Exception exp)
            {
                // The whole exception text is shown and parsing simply stops, so any later fields
                // stay as they were.
                MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// Returns title strings
        /// </summary>
        public List<string> TitleStrings
        {
            get
            {
                // A new two-entry list is built on each read and used as the trigger table's
                // column titles.
                return new List<string>() {
                    "Trigger",
                    "Data"
                };
            }
        }

        /// <summary>
        /// Title and Parameter must be set before Initialize; nothing happens when no trigger node
        /// was found.
        /// </summary>
        public void PopulateTriggerTable()
        {
            if (m_ExtremeColorTriggers != null)
            {
                AECTrigger.Title = TitleStrings;
                AECTrigger.Parameter = m_ExtremeColorTriggers;
                AECTrigger.Initialize();
            }
        }

        /// <summary>
        /// Updates the chart
        /// </summary>
        public void UpdateChart()
        {
            // Rebuilds every line from the current parameter values. The scatter call needs
            // m_patchStats to be non-null, and the threshold math needs all ten threshold
            // parameters bound.
            if (ExtremeColorPlot != null)
            {
                ExtremeColorPlot.ClearLines();
                #region Variable definition
                // Index 0 is used for red lines, 1 for blue, 2 for green and 3 for the patch
                // scatter.
                List<QCColor[]> colors = new List<QCColor[]>();
                colors.Add(new QCColor[] { QCColor.Red, QCColor.Red });
                colors.Add(new QCColor[] { QCColor.Blue, QCColor.Blue });
                colors.Add(new QCColor[] { QCColor.Green, QCColor.Green });
                colors.Add(new QCColor[] { QCColor.Sky, QCColor.Sky });
                #endregion

                ExtremeColorPlot.ClearLines();
                ExtremeColorPlot.Zoom100();

                ExtremeColorPlot.AddLine(LineType.Scatter, colors[3][0], colors[3][1], "RGB for MCC", MarkerType.Circle, 2, null, false).AddPoints("", m_patchStats[0], m_patchStats[1], "", "", false);

                #region Calculating Threcshold points
                float[][] pointsGthline = new float[2][];
                float[][] pointsLowGthline = new float[2][];
                float[][] pointsHighGthline = new float[2][];

                // Red band example: thres 0.6 and interpPct 0.1 give low 0.54 and high 0.66; the
                // blue band below uses the same formula.
                float Rth = m_ExtremeColorRTH.FloatValue;
                float RLowth = m_ExtremeColorRTH.FloatValue * (1 - m_ExtremeColorRTH_IntPct.FloatValue);
                float RHighth = m_ExtremeColorRTH.FloatValue * (1 + m_ExtremeColorRTH_IntPct.FloatValue);


                float Bth = m_ExtremeColorBTH.FloatValue;
                float BlowTH = m_ExtremeColorBTH.FloatValue * (1 - m_ExtremeColorBTH_IntPct.FloatValue);
                float BhighTH = m_ExtremeColorBTH.FloatValue * (1 + m_ExtremeColorBTH_IntPct.FloatValue);

                // Must run first so the m_Gth* fields match the current thresholds before they are
                // copied into the point arrays.
                CalculateGreenTH();
                pointsGthline[0] = new float[4];
                pointsGthline[1] = new float[4];
                // Main green boundary, row 0 holding x and row 1 holding y: (0, BG) → (xInt2, BG)
                // → (RG, yInt1) → (RG, 0), a horizontal leg, a diagonal cut and a vertical leg
                // down to the x axis.
                pointsGthline[0][0] = 0;
                pointsGthline[1][0] = m_ExtremeColorBGTH.FloatValue;
                pointsGthline[0][1] = m_GthxIntersection2;
                pointsGthline[1][1] = m_ExtremeColorBGTH.FloatValue;
                pointsGthline[0][2] = m_ExtremeColorRGTH.FloatValue;
                pointsGthline[1][2] = m_GthyIntersection1;
                pointsGthline[0][3] = m_ExtremeColorRGTH.FloatValue;
                pointsGthline[1][3] = 0;

                pointsLowGthline[0] = new float[4];
                pointsLowGthline[1] = new float[4];

                pointsLowGthline[0][0] = 0;
                pointsLowGthline[1][0] = m_GthLowminBGTh;
                pointsLowGthline[0][1] = m_GthLowxIntersectionMin;
                pointsLowGthline[1][1] = m_GthLowminBGTh;
                pointsLowGthline[0][2] = m_GthLowminRGTh;
                pointsLowGthline[1][2] = m_GthLowyIntersectionMin;
                pointsLowGthline[0][3] = m_GthLowminRGTh;
                pointsLowGthline[1][3] = 0;


                pointsHighGthline[0] = new float[4];
                pointsHighGthline[1] = new float[4];

                pointsHighGthline[0][0] = 0;
                pointsHighGthline[1][0] = m_GthHighmaxBGTh;
                pointsHighGthline[0][1] = m_GthHighxintersectionMax;
                pointsHighGthline[1][1] = m_GthHighmaxBGTh;
                pointsHighGthline[0][2] = m_GthHighmaxRGTh;
                pointsHighGthline[1][2] = m_GthHighyIntersectionMax;
                pointsHighGthline[0][3] = m_GthHighmaxRGTh;
                pointsHighGthline[1][3] = 0;
                #endregion

                #region Drawing flat basemap
                // The red lines take x values (the handlers read cp.X and move them with x =
                // value), while the blue lines further down take y values.
                ChartLine Rth_Line = ExtremeColorPlot.AddSingleDimensionLine(Rth, null, false, true, null, null, colors[0][0], "Red TH", 0, 3, null);
                Rth_Line.LineThickness = 4;

                // Removing before adding keeps at most one subscription of this handler on the
                // point; removal works with a new delegate because delegates with the same target
                // and method compare equal.
                Rth_Line.Points[0].ValueChanging -= new ChartPoint.ValueChangeEventHandler(RedThPointValue_Changed);
                Rth_Line.Points[0].ValueChanging += new ChartPoint.ValueChangeEventHandler(RedThPointValue_Changed);

                ChartLine RthLow_Line = ExtremeColorPlot.AddSingleDimensionLine(RLowth, null, false, false, null, null, colors[0][0], "Red TH Low", 0, 3, null);
                RthLow_Line.LineThickness = 2;

                ChartLine RthHigh_Line = ExtremeColorPlot.AddSingleDimensionLine(RHighth, null, false, false, null, null, colors[0][0], "Red TH High", 0, 3, null);
                RthHigh_Line.LineThickness = 2;

                // Dragging the main blue line's point writes its Y into the blue threshold through
                // BlueThPointValue_Changed.
                ChartLine Bth_Line = ExtremeColorPlot.AddSingleDimensionLine(Bth, null, true, true, null, null, colors[1][0], "Blue TH", 0, 2, null);
                Bth_Line.LineThickness = 4;

                Bth_Line.Points[0].ValueChanging += new ChartPoint.ValueChangeEventHandler(BlueThPointValue_Changed);
                ChartLine BthLow_Line = ExtremeColorPlot.AddSingleDimensionLine(BlowTH, null, true, false, null, null, colors[1][0], "Blue TH Low", 0, 2, null);
                BthLow_Line.LineThickness = 2;

                ChartLine BthHigh_Line = ExtremeColorPlot.AddSingleDimensionLine(BhighTH, null, true, false, null, null, colors[1][0], "Blue TH High", 0, 2, null);
                BthHigh_Line.LineThickness = 2;
                #endregion

                #region Drawing Gth line to plot area

                // The main boundary is split into three lines so its two axis endpoints can be
                // draggable controls: point 0 of TH1 moves in y (BG threshold) and the last point
                // of TH3 moves in x (RG threshold).
                ChartLine line = ExtremeColorPlot.AddLine(LineType.Line, colors[2][0], colors[2][1], "Green TH1", MarkerType.Circle, 0, null);
                line.YEditable = true;
                // Draggable start point at (0, BG); its ValueChanged feeds
                // GthLine1ThPointValue_Changed.
                ChartPoint p0 = line.AddPoint("Green TH", new PointD(pointsGthline[0][0], pointsGthline[1][0]), "", "", false, null, true, double.NaN, double.NaN);
                p0.Control = true;
                p0.ValueChanged -= new ChartPoint.ValueChangeEventHandler(GthLine1ThPointValue_Changed);
                p0.ValueChanged += new ChartPoint.ValueChangeEventHandler(GthLine1ThPointValue_Changed);
                line.AddPoint("Green TH", new PointD(pointsGthline[0][1], pointsGthline[1][1]), "", "", false, null, true, double.NaN, double.NaN);
                line.LineThickness = 4;

                ChartLine line2 = ExtremeColorPlot.AddLine(LineType.Line, colors[2][0], colors[2][1], "Green TH2", MarkerType.Circle, 0, null);
                line2.AddPoint("Green TH", new PointD(pointsGthline[0][1], pointsGthline[1][1]), "", "", false, null, true, double.NaN, double.NaN);
                line2.AddPoint("Green TH", new PointD(pointsGthline[0][2], pointsGthline[1][2]), "", "", false, null, true, double.NaN, double.NaN);
                line2.LineThickness = 4;

                // TH3 runs from the diagonal corner (RG, yInt1) down to (RG, 0); the bottom point
                // is draggable in x.
                ChartLine line3 = ExtremeColorPlot.AddLine(LineType.Line, colors[2][0], colors[2][1], "Green TH3", MarkerType.Circle, 0, null);
                line3.XEditable = true;
                line3.AddPoint("Green TH", new PointD(pointsGthline[0][2], pointsGthline[1][2]), "", "", false, null, true, double.NaN, double.NaN);
                ChartPoint line3p1 = line3.AddPoint("Green TH", new PointD(pointsGthline[0][3], pointsGthline[1][3]), "", "", false, null, true, double.NaN, double.NaN);
                line3p1.Control = true;
                line3p1.ValueChanged -= new ChartPoint.ValueChangeEventHandler(GthLine3ThPointValue_Changed);
                line3p1.ValueChanged += new ChartPoint.ValueChangeEventHandler(GthLine3ThPointValue_Changed);
                line3.LineThickness = 4;
                

                // The low and high bands are plain four-point lines with the same shape as the
                // main boundary, and UpdateGthPoints moves their points by index 0–3.
                ChartLine LowGthline = ExtremeColorPlot.AddLine(LineType.Line, colors[2][0], colors[2][1], "GthLowLine", MarkerType.Circle, 0, null);
                LowGthline.AddPoints("", pointsLowGthline[0], pointsLowGthline[1], "", "", false);
                LowGthline.LineThickness = 2;

                ChartLine HighGthline = ExtremeColorPlot.AddLine(LineType.Line, colors[2][0], colors[2][1], "GthHighLine", MarkerType.Circle, 0, null);
                HighGthline.AddPoints("", pointsHighGthline[0], pointsHighGthline[1], "", "", false);
                HighGthline.LineThickness = 2;

                ExtremeColorPlot.Zoom100();
                #endregion
            }
        }

        /// <summary>
        /// Calcualte green threshold
        /// </summary>
        public void CalculateGreenTH()
        {
            // Slope of the line through (RG, 0) and (0, BG), so it is -BG / RG. A zero RG makes
            // the slope infinite, and a zero BG makes the divisions by the slope below produce
            // infinities or NaN.
            float grline_slope = (0 - this.m_ExtremeColorBGTH.FloatValue) / (this.m_ExtremeColorRGTH.FloatValue - 0);
            // Midpoint between the chart mark and (1, 1); the green diagonal is drawn through this
            // point with the slope above.
            float mcc_centerx = (1F + this.m_Mark4Rg) / 2;
            float mcc_centery = (1F + this.m_Mark4Bg) / 2;
            // Worked example: BG = RG = 0.8 gives slope -1; marks of 0.8 give center (0.9, 0.9)
            // and intercept 1.8.
            float grline_center_yintercept = mcc_centery - grline_slope * mcc_centerx;
            // The diagonal's y at x = RG; in the example -0.8 + 1.8 = 1.0.
            this.m_GthyIntersection1 = grline_slope * this.m_ExtremeColorRGTH.FloatValue + grline_center_yintercept;
            // The diagonal's x at y = BG; in the example (0.8 - 1.8) / -1 = 1.0, so the boundary
            // runs (0, 0.8) → (1.0, 0.8) → (0.8, 1.0) → (0.8, 0).
            this.m_GthxIntersection2 = (this.m_ExtremeColorBGTH.FloatValue - grline_center_yintercept) / grline_slope;
            // The center interpolation fraction is used as an offset of the diagonal's y
            // intercept.
            float dist_from_center = this.m_ExtremeColorGCTH_IntPct.FloatValue;
            float center_top_x = mcc_centerx - dist_from_center / ((float)System.Math.Sqrt(1 + grline_slope * grline_slope));
            float center_top_y = grline_slope * center_top_x + (grline_center_yintercept - dist_from_center);

            float center_bottom_x = mcc_centerx + dist_from_center / ((float)System.Math.Sqrt(1 + grline_slope * grline_slope));
            float center_bottom_y = grline_slope * center_bottom_x + (grline_center_yintercept + dist_from_center);

            // Algebraically these reduce to the center intercept minus and plus dist_from_center;
            // the top/bottom x values cancel out. With an offset of 0.1 in the example they give
            // 1.7 and 1.9.
            float low_gth_c = center_top_y - grline_slope * center_top_x;
            float high_gth_c = center_bottom_y - grline_slope * center_bottom_x;

            // Example with interpPct 0.1: RG limits 0.72 and 0.88. Low diagonal at x = 0.72 gives
            // y = -0.72 + 1.7 = 0.98, and high at x = 0.88 gives y = -0.88 + 1.9 = 1.02.
            this.m_GthLowminRGTh = this.m_ExtremeColorRGTH.FloatValue*(1 - this.m_ExtremeColorRGTH_IntPct.FloatValue);
            this.m_GthHighmaxRGTh = this.m_ExtremeColorRGTH.FloatValue*(1 + this.m_ExtremeColorRGTH_IntPct.FloatValue);
            this.m_GthLowyIntersectionMin = grline_slope * this.m_GthLowminRGTh + low_gth_c;
            this.m_GthHighyIntersectionMax = grline_slope * this.m_GthHighmaxRGTh + high_gth_c;


            // BG limits follow the same rule; in the example 0.72 and 0.88.
            this.m_GthLowminBGTh = this.m_ExtremeColorBGTH.FloatValue*(1 - this.m_ExtremeColorBGTH_IntPct.FloatValue);
            this.m_GthHighmaxBGTh = this.m_ExtremeColorBGTH.FloatValue*(1 + this.m_ExtremeColorBGTH_IntPct.FloatValue);
            // x where each shifted diagonal reaches its BG limit; in the example (0.72 - 1.7) / -1
            // = 0.98 and (0.88 - 1.9) / -1 = 1.02.
            this.m_GthLowxIntersectionMin = (m_GthLowminBGTh - low_gth_c)/grline_slope;
            this.m_GthHighxintersectionMax = (this.m_GthHighmaxBGTh - high_gth_c)/grline_slope;
        }

        /// <summary>
        /// Extracts trigger metering node from AEC metering node
        /// </summary>
        /// <param name="param">AEC metering node</param>
        public void ParseAECTriggerData(Parameter param)
        {
            // If the zone node is not found, the previously stored trigger node and table are left
            // unchanged.
            Parameter trigger = param["mtrLumaTarget"]["extrmClrLumaTarget"].Find("extrmClrLumaTargetZone");
            if (trigger != null)
            {
                this.m_ExtremeColorTriggers = trigger;
                PopulateTriggerTable();
            }
        }

        /// <summary>
        /// Parses AEC xsd general information
        /// </summary>
        /// <param name="param">AEC metering node</param>
        public void ParseAECExtremeGeneral(Parameter param)
        {
            // The inner handler shows the full exception text; the outer one shows only the
            // message of anything thrown outside the inner block. Controls bound before a failing
            // lookup stay bound.
            try
            {
                if (param != null)
                {
                    try
                    {
                        CheckboxEnable.ShowName = true;
                        // ShowName is set before the parameter is assigned to the enable checkbox.
                        CheckboxEnable.Parameter = param["mtrLumaTarget"]["extrmClrLumaTarget"]["enableExtrmClr"];
                        thresLumaLow.Parameter = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresLumaLow"];
                        threscolorStart.Parameter = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresColorStatsPct"]["start"];
                        thresLumaHigh.Parameter = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresLumaHigh"];
                        threscolorEnd.Parameter = param["mtrLumaTarget"]["extrmClrLumaTarget"]["thresColorStatsPct"]["end"];
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show(exp.ToString());
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        #endregion

        #region Channel Average Values
        /// <summary>
        /// Replaces all three average arrays on each call. The counts and sums are parsed from
        /// their text values, and a parse failure propagates to the caller.
        /// </summary>
        private void calculateChannelAvg(MetadataObject statsData)
        {
            // The region grid size sets the array length; e.g. 64 × 48 regions give 3072 entries.
            uint horzRegionCount = uint.Parse(statsData["Horizontal Region Count"].Value.ToString());
            uint vertRegionCount = uint.Parse(statsData["Vertical Region Count"].Value.ToString());
            uint totalRegionCount = horzRegionCount * vertRegionCount;

            m_pRAvg = new float[totalRegionCount];
            m_pBAvg = new float[totalRegionCount];
            m_pGAvg = new float[totalRegionCount];

            int idx = 0;

            // Rows outer and columns inner, with idx counting up, so entry idx = row *
            // horzRegionCount + column matches the order of the "Channel Data" entries.
            for (int i = 0; i < vertRegionCount; ++i)
            {
                for (int j = 0; j < horzRegionCount; ++j)
                {
                    UInt32 rSum = UInt32.Parse(statsData["Channel Data"][idx]["R Sum"].Value.ToString());
                    UInt32 bSum = UInt32.Parse(statsData["Channel Data"][idx]["B Sum"].Value.ToString());
                    UInt32 gSum = UInt32.Parse(statsData["Channel Data"][idx]["G/GR Sum"].Value.ToString());
                    UInt32 ySum = UInt32.Parse(statsData["Channel Data"][idx]["Y/GB Sum"].Value.ToString());
                    UInt16 rCount = UInt16.Parse(statsData["Channel Data"][idx]["R Count"].Value.ToString());
                    UInt16 bCount = UInt16.Parse(statsData["Channel Data"][idx]["B Count"].Value.ToString());
                    UInt16 gCount = UInt16.Parse(statsData["Channel Data"][idx]["G/GR Count"].Value.ToString());
                    UInt16 yCount = UInt16.Parse(statsData["Channel Data"][idx]["Y/GB Count"].Value.ToString());

                    m_pRAvg[idx] = calc_avg(rCount, rSum);
                    m_pBAvg[idx] = calc_avg(bCount, bSum);

                    float gAvg = calc_avg(gCount, gSum);
                    float yAvg = calc_avg(yCount, ySum);

                    // Example: G/GR sum 2000 over 10 and Y/GB sum 1800 over 10 give averages 200
                    // and 180, so green is 190. A zero-count half contributes 0 and halves the
                    // result.
                    m_pGAvg[idx] = (gAvg + yAvg) / 2;

                    ++idx;
                }
            }
        }

        /// <summary>
        /// Returns 0 for a zero count instead of dividing by zero.
        /// </summary>
        private float calc_avg(UInt16 count, UInt32 sum)
        {
            float result = 0;
            if (count > 0)
            {
                result = (float)(sum) / (float)(count);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Opens a user-chosen image, reads its grid statistics and white-balance decision from the
        /// metadata, and replaces the "Grid stats" scatter on the chart with gain-corrected ratios
        /// per region.
        /// </summary>
        private void buttonOpenFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            string fileName = null;

            if (true == dlg.ShowDialog())
            {
                fileName = Path.GetFullPath(dlg.FileNames[0]);
                ImageFile = fileName;
                textBoxLoadFile.Text = ImageFile;
                IMetadata metadataObject = OpenImageAndGetMetadata(ImageFile);

                if (null != metadataObject)
                {
                    // Sections are matched by exact name; the first match is used and a missing
                    // section gives null.
                    MetadataObject awbGridStats = Array.Find(metadataObject.Sections, x => x.Name == "AWB Bayer Grid Stats");
                    MetadataObject awbFrameDecision = Array.Find(metadataObject.Sections, x => x.Name == "AWB CurFrameDecision");
                    // Gains default to 1, so the ratios stay uncorrected when the decision section
                    // is absent, too short or fails to parse.
                    float r_gain = 1;
                    float b_gain = 1;
                    if (awbFrameDecision != null)
                    {
                        try
                        {
                            // The gains come from the entry at index 2, so the section needs at
                            // least three entries.
                            if (awbFrameDecision.Count >= 3)
                            {
                                r_gain = float.Parse(awbFrameDecision[2]["Point"]["R/G Ratio"].Value.ToString());
                                b_gain = float.Parse(awbFrameDecision[2]["Point"]["B/G Ratio"].Value.ToString());
                            }
                        }
                        catch (Exception eCCD)
                        {
                            MessageBox.Show(eCCD.Message);
                        }
                    }
                    float[][] pointsAWBBG = new float[2][];

                    if (null != awbGridStats)
                    {
                        calculateChannelAvg(awbGridStats);
                        if (null != m_pRAvg &&
                            null != m_pBAvg &&
                            null != m_pGAvg)
                        {
                            pointsAWBBG[0] = new float[m_pGAvg.Length];
                            pointsAWBBG[1] = new float[m_pGAvg.Length];
                            // Regions whose green average is 0 are skipped and keep the array
                            // default, so they plot at (0, 0).
                            for (int index = 0; index != m_pGAvg.Length; ++index)
                            {
                                if (0 != m_pGAvg[index])
                                {
                                    // Ratio divided by the frame gain; e.g. R average 300, G
                                    // average 200 and r_gain 1.5 give 1.5 / 1.5 = 1.0.
                                    pointsAWBBG[0][index] = m_pRAvg[index] / m_pGAvg[index] * (1/r_gain);
                                    pointsAWBBG[1][index] = m_pBAvg[index] / m_pGAvg[index] * (1/b_gain);
                                }
                            }
                        }
                        // Any earlier grid scatter is removed first, so repeated loads replace the
                        // points instead of stacking lines.
                        ChartLine targetLine = ExtremeColorPlot.GetLine("Grid stats");
                        if (null != targetLine)
                        {
                            ExtremeColorPlot.RemoveLine(targetLine);
                        }
                        
                        ExtremeColorPlot.AddLine(LineType.Scatter, QCColor.Yellow, QCColor.Yellow, "Grid stats", MarkerType.Circle, 2, null, false).AddPoints("", pointsAWBBG[0], pointsAWBBG[1], "", "", false);
                        ExtremeColorPlot.Refresh();
                        ChromatixMain.Log("[info]Image load finished.");
                    }
                    else
                    {
                        MessageBox.Show("No stats information was detected in the metadata", "Error");
                    }
                }
            }
        }

        /// <summary>
        /// Returns the metadata of the first image data block, or null after telling the user why.
        /// The extension test lower-cases the name first, so ".JPG" is accepted too.
        /// </summary>
        private IMetadata OpenImageAndGetMetadata(string JPGFilePath)
        {
            IMetadata returnObject = null;

            if (!String.IsNullOrWhiteSpace(JPGFilePath))
            {
                string extension = Path.GetExtension(JPGFilePath).ToLower();

                //--- Only jpeg images are allowed to be opened ---
                if (".jpg" == extension || ".jpeg" == extension)
                {
                    ChromatixImage chromatixImage = ChromatixImage.Load(
                                                                        Path.GetFullPath(JPGFilePath),
                                                                        null,
                                                                        ImageDataFormat.JPEG,
                                                                        true
                                                                       );
                    // If the loader returns null, the method returns null without showing a
                    // message.
                    if (null != chromatixImage)
                    {
                        ChromatixImageData chromatixImageData = chromatixImage.GetFirstChromatixImageData();

                        if (null != chromatixImageData.Metadata)
                        {
                            returnObject = chromatixImageData.Metadata;
                        }
                        else
                        {
                            MessageBox.Show("No valid metadata information found in the image", "Error");
                        }
                    }
                }
                else
                {
                    // Not a jpeg image....
                    MessageBox.Show("Only JPEG images can be opened", "Error");
                }
            }
            else
            {
                MessageBox.Show("No valid JPEG image was specified", "Error");
            }
            return returnObject;
        }

        private void AECTrigger_SelectionClick(AECTriggerNode selection)
        {
            return;
        }

        /// <summary>
        /// Runs while the main red line's point is being dragged: it writes the point's X into the
        /// red threshold and moves the low/high red lines to the new band.
        /// </summary>
        private void RedThPointValue_Changed(object sender, ChartPoint.ValueChangeEventData e)
        {
            // Detached while the parameter is written from the chart, so
            // ExRedThresThreshold_ValueChanged cannot move the line being dragged; it is
            // re-attached at the end.
            ExRedThresThreshold.ValueChanged -= new EventHandler(ExRedThresThreshold_ValueChanged);
            ChartPoint cp = sender as ChartPoint;

            ChartLine RthLow_Line = ExtremeColorPlot.GetLine("Red TH Low");
            ChartLine RthHigh_Line = ExtremeColorPlot.GetLine("Red TH High");
            ChartLine Rth_Line = ExtremeColorPlot.GetLine("Red TH");

            // The X value is converted through its text form into a float.
            m_ExtremeColorRTH.Value = float.Parse(cp.X.ToString());

            // Example: a dragged X of 0.5 with interpPct 0.2 moves the band lines to 0.4 and 0.6.
            float lTH = m_ExtremeColorRTH.FloatValue * (1 - m_ExtremeColorRTH_IntPct.FloatValue);
            float hTH = m_ExtremeColorRTH.FloatValue * (1 + m_ExtremeColorRTH_IntPct.FloatValue);

            ExtremeColorPlot.MoveCurrentLine(RthLow_Line, false, false, 0, 3, lTH, 0);
            ExtremeColorPlot.MoveCurrentLine(RthHigh_Line, false, false, 0, 3, hTH, 0);
            ExRedThresThreshold.ValueChanged += new EventHandler(ExRedThresThreshold_ValueChanged);
        }

        /// <summary>
        /// Blue counterpart of RedThPointValue_Changed: the dragged Y becomes the blue threshold
        /// and the band lines move along y.
        /// </summary>
        private void BlueThPointValue_Changed(object sender, ChartPoint.ValueChangeEventData e)
        {
            ExBlueThresThreshold.ValueChanged -= new EventHandler(ExBlueThresThreshold_ValueChanged);
            ChartPoint cp = sender as ChartPoint;

            ChartLine BthLow_Line = ExtremeColorPlot.GetLine("Blue TH Low");
            ChartLine BthHigh_Line = ExtremeColorPlot.GetLine("Blue TH High");
            m_ExtremeColorBTH.Value = float.Parse(cp.Y.ToString());

            float lTH = m_ExtremeColorBTH.FloatValue * (1 - m_ExtremeColorBTH_IntPct.FloatValue);
            float hTH = m_ExtremeColorBTH.FloatValue * (1 + m_ExtremeColorBTH_IntPct.FloatValue);
            ExtremeColorPlot.MoveCurrentLine(BthLow_Line, true, false, 0, 2, 0, lTH);
            ExtremeColorPlot.MoveCurrentLine(BthHigh_Line, true, false, 0, 2, 0, hTH);
            ExBlueThresThreshold.ValueChanged += new EventHandler(ExBlueThresThreshold_ValueChanged);
        }

        /// <summary>
        /// Dragging TH1's start point changes the BG threshold to the point's Y and then re-lays
        /// out the dependent green points.
        /// </summary>
        private void GthLine1ThPointValue_Changed(object sender, ChartPoint.ValueChangeEventData e)
        {
            ChartPoint cp = sender as ChartPoint;

            // Detached so BGThreshold_ValueChanged does not move point 0 back while it is being
            // dragged.
            BGThreshold.ValueChanged -= new EventHandler(BGThreshold_ValueChanged);
            m_ExtremeColorBGTH.Value = float.Parse(cp.Y.ToString());
            UpdateGthPoints();
            BGThreshold.ValueChanged += new EventHandler(BGThreshold_ValueChanged);
        }

        /// <summary>
        /// Recomputes the geometry and moves every green vertex except the two draggable axis
        /// endpoints (TH1 point 0 and TH3 point 1), which the control handlers move separately. The
        /// line names must match those created in UpdateChart.
        /// </summary>
        private void UpdateGthPoints()
        {
            CalculateGreenTH();

            // The shared corner is updated on both TH1 and TH2 so the segments stay joined.
            ExtremeColorPlot.GetLine("Green TH1").Points[1].Update(m_GthxIntersection2, m_ExtremeColorBGTH.FloatValue, double.NaN, true);

            ChartLine line2 = ExtremeColorPlot.GetLine("Green TH2");
            line2.Points[0].Update(m_GthxIntersection2, m_ExtremeColorBGTH.FloatValue, double.NaN, true);
            line2.Points[1].Update(m_ExtremeColorRGTH.FloatValue, m_GthyIntersection1, double.NaN, true);

            ExtremeColorPlot.GetLine("Green TH3").Points[0].Update(m_ExtremeColorRGTH.FloatValue - 0.005, m_GthyIntersection1, double.NaN, true);

            // The band lines are updated point by point in the same vertex order used to build
            // them.
            ChartLine LowGthline = ExtremeColorPlot.GetLine("GthLowLine");
            LowGthline.Points[0].Update(0, m_GthLowminBGTh, double.NaN, true);
            LowGthline.Points[1].Update(m_GthLowxIntersectionMin, m_GthLowminBGTh, double.NaN, true);
            LowGthline.Points[2].Update(m_GthLowminRGTh, m_GthLowyIntersectionMin, double.NaN, true);
            LowGthline.Points[3].Update(m_GthLowminRGTh, 0, double.NaN, true);

            ChartLine HighGthline = ExtremeColorPlot.GetLine("GthHighLine");
            HighGthline.Points[0].Update(0, m_GthHighmaxBGTh, double.NaN, true);
            HighGthline.Points[1].Update(m_GthHighxintersectionMax, m_GthHighmaxBGTh, double.NaN, true);
            HighGthline.Points[2].Update(m_GthHighmaxRGTh, m_GthHighyIntersectionMax, double.NaN, true);
            HighGthline.Points[3].Update(m_GthHighmaxRGTh, 0, double.NaN, true);
        }

        /// <summary>
        /// Dragging TH3's bottom point changes the RG threshold to the point's X;
        /// RGThreshold.ValueChanged is detached during the write for the same reason as in the TH1
        /// handler.
        /// </summary>
        private void GthLine3ThPointValue_Changed(object sender, ChartPoint.ValueChangeEventData e)
        {
            ChartPoint cp = sender as ChartPoint;

            RGThreshold.ValueChanged -= new EventHandler(RGThreshold_ValueChanged);
            m_ExtremeColorRGTH.Value = float.Parse(cp.X.ToString());
            UpdateGthPoints();
            RGThreshold.ValueChanged += new EventHandler(RGThreshold_ValueChanged);
        }

        /// <summary>
        /// Runs when the RG control changes: recomputes the green points, then moves TH3's bottom
        /// point to (RG, 0).
        /// </summary>
        private void RGThreshold_ValueChanged(object sender, EventArgs e)
        {
            if (m_ParameterPassed == false)
            {
                return;
            }
            try
            {
                UpdateGthPoints();
                ExtremeColorPlot.Refresh();
                ChartLine targetLine = ExtremeColorPlot.GetLine("Green TH3");
                ChartPoint targetPoint = targetLine.Points[1];
                // The point's Control flag is cleared and its drag handler detached during this
                // Update, so the move is not handled as a drag that would write RG again.
                targetPoint.Control = false;
                targetPoint.ValueChanged -= new ChartPoint.ValueChangeEventHandler(GthLine3ThPointValue_Changed);
                targetLine.Points[1].Update(m_ExtremeColorRGTH.FloatValue, 0, double.NaN, true);
                targetPoint.Control = true;
                targetPoint.ValueChanged += new ChartPoint.ValueChangeEventHandler(GthLine3ThPointValue_Changed);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// The interpolation only affects the band lines and their crossings, so a full green
        /// recompute is enough; the draggable endpoints stay in place.
        /// </summary>
        private void RGInterpolation_ValueChanged(object sender, EventArgs e)
        {
            if (m_ParameterPassed == false)
            {
                return;
            }
            try
            {
                UpdateGthPoints();
                ExtremeColorPlot.Refresh();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// Mirror of RGThreshold_ValueChanged for the BG threshold, which sets the start point of
        /// TH1 to (0, BG).
        /// </summary>
        private void BGThreshold_ValueChanged(object sender, EventArgs e)
        {
            if (m_ParameterPassed == false)
            {
                return;
            }
            try
            {
                UpdateGthPoints();
                ExtremeColorPlot.Refresh();
                ChartLine targetLine = ExtremeColorPlot.GetLine("Green TH1");
                ChartPoint targetPoint = targetLine.Points[0];
                targetPoint.Control = false;
                targetPoint.ValueChanged -= new ChartPoint.ValueChangeEventHandler(GthLine1ThPointValue_Changed);
                targetLine.Points[0].Update(0, m_ExtremeColorBGTH.FloatValue, double.NaN, true);
                targetPoint.Control = true;
                targetPoint.ValueChanged += new ChartPoint.ValueChangeEventHandler(GthLine1ThPointValue_Changed);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        private void BGInterpolation_ValueChanged(object sender, EventArgs e)
        {
            if (m_ParameterPassed == false)
            {
                return;
            }
            try
            {
                UpdateGthPoints();
                ExtremeColorPlot.Refresh();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        private void CenterThreshold_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A change in the center interpolation shifts both band diagonals through
        /// CalculateGreenTH.
        /// </summary>
        private void CenterInterpolation_ValueChanged(object sender, EventArgs e)
        {
            if (m_ParameterPassed == false)
            {
                return;
            }
            try
            {
                UpdateGthPoints();
                ExtremeColorPlot.Refresh();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// Runs when the red threshold control changes: moves the main red line and both band lines
        /// to match the parameter.
        /// </summary>
        private void ExRedThresThreshold_ValueChanged(object sender, EventArgs e)
        {
            if (m_ParameterPassed == false)
            {
                return;
            }
            try
            {
                ChartLine RthLow_Line = ExtremeColorPlot.GetLine("Red TH Low");
                ChartLine RthHigh_Line = ExtremeColorPlot.GetLine("Red TH High");
                ChartLine Rth_Line = ExtremeColorPlot.GetLine("Red TH");

                // Detached so moving the main line in code is not handled as a drag in
                // RedThPointValue_Changed; it is re-attached after the moves.
                Rth_Line.Points[0].ValueChanging -= new ChartPoint.ValueChangeEventHandler(RedThPointValue_Changed);
                float lTH = m_ExtremeColorRTH.FloatValue * (1 - m_ExtremeColorRTH_IntPct.FloatValue);
                float hTH = m_ExtremeColorRTH.FloatValue * (1 + m_ExtremeColorRTH_IntPct.FloatValue);

                ExtremeColorPlot.MoveCurrentLine(Rth_Line, false, true, 0, 3, m_ExtremeColorRTH.FloatValue, 0);
                ExtremeColorPlot.MoveCurrentLine(RthLow_Line, false, false, 0, 3, lTH, 0);
                ExtremeColorPlot.MoveCurrentLine(RthHigh_Line, false, false, 0, 3, hTH, 0);

                Rth_Line.Points[0].ValueChanging += new ChartPoint.ValueChangeEventHandler(RedThPointValue_Changed);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// Only the band lines depend on the interpolation, so the main red line is left where it
        /// is.
        /// </summary>
        private void ExRedThresInterpolation_ValueChanged(object sender, EventArgs e)
        {
            if (m_ParameterPassed == false)
            {
                return;
            }
            try
            {
                ChartLine RthLow_Line = ExtremeColorPlot.GetLine("Red TH Low");
                ChartLine RthHigh_Line = ExtremeColorPlot.GetLine("Red TH High");
                float lTH = m_ExtremeColorRTH.FloatValue * (1 - m_ExtremeColorRTH_IntPct.FloatValue);
                float hTH = m_ExtremeColorRTH.FloatValue * (1 + m_ExtremeColorRTH_IntPct.FloatValue);
                ExtremeColorPlot.MoveCurrentLine(RthLow_Line, false, false, 0, 3, lTH, 0);
                ExtremeColorPlot.MoveCurrentLine(RthHigh_Line, false, false, 0, 3, hTH, 0);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// Blue counterpart of ExRedThresThreshold_ValueChanged, moving the lines along y.
        /// </summary>
        private void ExBlueThresThreshold_ValueChanged(object sender, EventArgs e)
        {
            if (m_ParameterPassed == false)
            {
                return;
            }
            try
            {
                ChartLine BthLow_Line = ExtremeColorPlot.GetLine("Blue TH Low");
                ChartLine BthHigh_Line = ExtremeColorPlot.GetLine("Blue TH High");
                ChartLine Bth_Line = ExtremeColorPlot.GetLine("Blue TH");

                Bth_Line.Points[0].ValueChanging -= new ChartPoint.ValueChangeEventHandler(BlueThPointValue_Changed);
                float lTH = m_ExtremeColorBTH.FloatValue * (1 - m_ExtremeColorBTH_IntPct.FloatValue);
                float hTH = m_ExtremeColorBTH.FloatValue * (1 + m_ExtremeColorBTH_IntPct.FloatValue);
                ExtremeColorPlot.MoveCurrentLine(Bth_Line, true, true, 0, 2, 0, m_ExtremeColorBTH.FloatValue);
                ExtremeColorPlot.MoveCurrentLine(BthLow_Line, true, false, 0, 2, 0, lTH);
                ExtremeColorPlot.MoveCurrentLine(BthHigh_Line, true, false, 0, 2, 0, hTH);

                Bth_Line.Points[0].ValueChanging += new ChartPoint.ValueChangeEventHandler(BlueThPointValue_Changed);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// Moves only the blue band lines to thres * (1 ± interpPct).
        /// </summary>
        private void ExBlueThresInterpolation_ValueChanged(object sender, EventArgs e)
        {
            if (m_ParameterPassed == false)
            {
                return;
            }
            try
            {
                ChartLine BthLow_Line = ExtremeColorPlot.GetLine("Blue TH Low");
                ChartLine BthHigh_Line = ExtremeColorPlot.GetLine("Blue TH High");
                float lTH = m_ExtremeColorBTH.FloatValue * (1 - m_ExtremeColorBTH_IntPct.FloatValue);
                float hTH = m_ExtremeColorBTH.FloatValue * (1 + m_ExtremeColorBTH_IntPct.FloatValue);
                ExtremeColorPlot.MoveCurrentLine(BthLow_Line, true, false, 0, 2, 0, lTH);
                ExtremeColorPlot.MoveCurrentLine(BthHigh_Line, true, false, 0, 2, 0, hTH);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        #region Property
        /// <summary>
        /// Path of the image last opened through the file button.
        /// </summary>
        public string ImageFile
        {
            get
            {
                return m_ImageFilePath;
            }
            set
            {
                m_ImageFilePath = value;
            }
        }
        #endregion
    }
}
