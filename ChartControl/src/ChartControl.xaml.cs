using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Legends;
using OxyPlot.Series;
using RALNOZA.WPF.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace RalnoZa
{
    public partial class ChartControl : UserControl
    {
        /// <summary>
        /// Outlier palette indexed by outlier code, used when the caller passes no outlier colors.
        /// An entry left Undefined does not color a cell on its own, so the decision map gets to
        /// choose for that code.
        /// </summary>
        private static OxyColor[] defaultOutlierColors = new OxyColor[]
        {
            OxyColors.Undefined,
            OxyColors.Undefined,
            OxyColors.Aqua,
            OxyColors.Undefined,
            OxyColors.Lime
        };

        /// <summary>
        /// Decision palette indexed by decision code, used when the caller passes no decision
        /// colors. It has 16 entries, so a decision code of 16 or more is not mapped and the cell
        /// keeps the outlier color or falls back to Magenta.
        /// </summary>
        private static OxyColor[] defaultDecisionColors = new OxyColor[]
        {
            OxyColors.Blue,
            OxyColors.Blue,
            OxyColors.Blue,
            OxyColors.Blue,
            OxyColors.Yellow,
            OxyColors.Yellow,
            OxyColors.Red,
            OxyColors.Red,
            OxyColors.Yellow,
            OxyColors.Blue,
            OxyColors.Red,
            OxyColors.Red,
            OxyColors.Blue,
            OxyColors.Blue,
            OxyColors.Yellow,
            OxyColors.Yellow,
        };

        /// <summary>
        /// When true, the cursor position labels show coordinates cast to int, which drops the
        /// fraction, instead of the full double text.
        /// </summary>
        [Browsable(true)]
        public bool IntegerValues = false;
        /// <summary>
        /// Maps each registered color zone's data to the line that draws it. ColorZone_Modified
        /// looks the line up by data, while RemoveLine, the Shift press and the hover cursor look
        /// the entry up by line.
        /// </summary>
        private KeyValuePairCollection<ColorZoneData, ChartLine> m_colorZones;
        /// <summary>
        /// Each of these fields holds the one current line of its kind. The matching Add method
        /// removes the previous line, so there is at most one reference, gray, misleading, mesh or
        /// green line at a time.
        /// </summary>
        private ChartLine m_referencePoint;
        private ChartLine m_grayZone;
        private ChartLine m_misleadingColor;
        private ChartLine m_triangleMesh;
        /// <summary>
        /// Gain-arrow lines indexed by gain region. GainRegion, IsGainPoint and the Alt and Shift
        /// mouse actions map a line back to its region by its position in this list, so entries are
        /// not reordered.
        /// </summary>
        private List<ChartLine> m_triangleMeshGains;
        /// <summary>
        /// The four lines made by AddDistanceWeightVector. They are removed and replaced together
        /// on every call.
        /// </summary>
        private List<ChartLine> m_distanceWeightVectors;
        /// <summary>
        /// Registry of horizontal and vertical limit lines. Hit testing, axis-transform stretching,
        /// extent fitting, connector creation and MoveLine all find entries here by their
        /// ChartLine.
        /// </summary>
        private List<SingleDimLine> m_singleDimLines;
        /// <summary>
        /// Registry of connectors between pairs of limit lines, searched by ChartLine in
        /// MoveControlPoint, MoveLine and RemoveLine.
        /// </summary>
        private List<ConnectorLine> m_connectorLines;
        private ChartLine m_greenZone;
        /// <summary>
        /// Data last passed to the matching Add or Update method, kept for tooltips, hit tests,
        /// mouse edits and the Delete and Undo keys.
        /// </summary>
        private ReferencePoints m_referencePointData = null;
        private GrayZoneData m_grayZoneData = null;
        private MisleadingData m_misleadingData = null;
        private AWBTriangleMesh m_triangleMeshData = null;
        private GreenZoneData m_greenZoneData = null;
        /// <summary>
        /// Point being dragged by the current mouse action. A non-null m_movePoint or m_moveLine
        /// tells MouseMove and MouseUp that a drag is in progress.
        /// </summary>
        private ChartPoint m_movePoint = null;
        /// <summary>
        /// Mesh point chosen by the last click. The Delete key removes it from the mesh, and every
        /// left press clears it.
        /// </summary>
        private ChartPoint m_selectedPoint = null;
        /// <summary>
        /// Limit line being dragged by a MoveLine action; MouseUp applies the final position and
        /// then clears it.
        /// </summary>
        private SingleDimLine m_moveLine = null;
        /// <summary>
        /// Zone data whose corner is being dragged; its MovePoint receives each preview and the
        /// final position.
        /// </summary>
        private ColorZoneData m_adjustZone = null;
        /// <summary>
        /// The value -1 means no triangle is selected. Delete removes the selected triangle, and
        /// Data_PointModified redraws the highlight for this index after a mesh rebuild.
        /// </summary>
        private int m_selectedTriangle = -1;
        /// <summary>
        /// How UpdateExtents sets each axis limit: from the data (AutoCalc), from the matching user
        /// value (Constant), or from the data plus that value (Offset).
        /// </summary>
        private MinMaxType m_xMinType = MinMaxType.AutoCalc;
        private MinMaxType m_yMinType = MinMaxType.AutoCalc;
        private MinMaxType m_y2MinType = MinMaxType.AutoCalc;
        private MinMaxType m_xMaxType = MinMaxType.AutoCalc;
        private MinMaxType m_yMaxType = MinMaxType.AutoCalc;
        private MinMaxType m_y2MaxType = MinMaxType.AutoCalc;
        /// <summary>
        /// Region index captured when Shift is pressed over a gain arrow, passed to AdjustGains for
        /// every move and the final release.
        /// </summary>
        private int m_gainRegion = 0;
        /// <summary>
        /// Current drag or edit mode. Chart_MouseDown chooses it and Chart_MouseMove and
        /// Chart_MouseUp dispatch on it.
        /// </summary>
        public enum MouseAction { None, SelectPoint, MovePoint, MoveLine, AdjustZone, AdjustGain, Edit, Pan };
        private MouseAction m_mouseAction = MouseAction.None;
        /// <summary>
        /// Screen position of the press that started a rectangle selection. MouseMove draws the
        /// rectangle from it and MouseUp compares against it to tell a click from a drag.
        /// </summary>
        private ScreenPoint m_mouseStart;
        /// <summary>
        /// Shared overlay series for highlighted points, created on first use by HighlightPoint. It
        /// has no Tag, so PointHitTest reads the ChartPoint from each scatter point's Tag.
        /// </summary>
        private ScatterSeries m_highlight = null;
        /// <summary>
        /// Shared overlay series for draggable control points, created on first use by
        /// ControlPoint; MoveControlPoint and HighlightControlPoint search its points by Tag.
        /// </summary>
        private ScatterSeries m_control = null;
        /// <summary>
        /// Area series that outlines the selected mesh triangle; SelectTriangle fills it with four
        /// points.
        /// </summary>
        private AreaSeries m_triangleHightlight;
        /// <summary>
        /// Area series that outlines the selected color zones or misleading rectangles;
        /// SelectColorZone and SelectColorZones fill it.
        /// </summary>
        private LineSeries m_colorZoneHightlight;
        /// <summary>
        /// Color for gain lines created in UpdateTriangleMeshInternal. AddTriangleMesh sets it
        /// before building the mesh.
        /// </summary>
        private QCColor m_gainColor;
        private QCColor m_highlightColor = QCColor.Black;
        /// <summary>
        /// User limits read by UpdateExtents: the axis limit itself for a Constant type, or an
        /// amount added to the data extreme for an Offset type.
        /// </summary>
        private double m_xMin = 0;
        private double m_yMin = 0;
        private double m_y2Min = 0;
        private double m_xMax = 0;
        private double m_yMax = 0;
        private double m_y2Max = 0;
        /// <summary>
        /// Decimal places the X and Y extents are widened to; null turns rounding off and 5%
        /// padding on instead.
        /// </summary>
        private int? m_xDecPlaces = null;
        private int? m_yDecPlaces = null;
        /// <summary>
        /// Backs FixedDim; when set, hidden lines still count toward the axis extents, so hiding a
        /// line does not rescale the chart.
        /// </summary>
        private bool m_fixed = false;
        /// <summary>
        /// True from a press on empty plot space until the release or a cancel; it means the
        /// release resolves a click or a rectangle selection.
        /// </summary>
        private bool m_pointSelect = false;
        /// <summary>
        /// Counter behind UniqueKey; each read of UniqueKey returns its value and then increments
        /// it.
        /// </summary>
        private int m_keyCount = 0;
        /// <summary>
        /// Set by the zoom methods and cleared by Zoom100. While set, UpdateExtents leaves the axes
        /// alone so refreshes keep the zoomed view.
        /// </summary>
        private bool m_chartZoomed = false;
        /// <summary>
        /// Count of titled series at which the side legend appears. It starts at 2, and
        /// HighlightPoint and ControlPoint raise it by one when they first add their overlay.
        /// </summary>
        private int m_legendThreshold = 2;
        /// <summary>
        /// Visibility per gain region, kept across mesh rebuilds so a region the user hid stays
        /// hidden when its line is recreated.
        /// </summary>
        private List<bool> m_gainVisible;
        /// <summary>
        /// Index into the array returned by CalculateGainArrowHead that is used as the end of each
        /// gain arrow.
        /// </summary>
        private const int ARROW_TIP_POINT = 1;
        private string m_xDescription = string.Empty;
        private string m_yDescription = string.Empty;
        private const int INTERVAL_PIXELS = 60;
        /// <summary>
        /// Positions of the three axes in Chart.Model.Axes, fixed by the order in which
        /// InitializeChart adds them.
        /// </summary>
        private const int X_AXIS = 0;
        private const int Y_AXIS = 1;
        private const int Y2_AXIS = 2;
        /// <summary>
        /// Legend group passed again to UpdateTriangleMesh when the mesh change events rebuild the
        /// lines.
        /// </summary>
        private string m_triangleMeshGroup = null;
        private OxyColor LABEL_COLOR = OxyColors.MidnightBlue;
        private OxyColor BACK_COLOR = OxyColors.WhiteSmoke;
        /// <summary>
        /// Backs SuspendRefresh; while true, Refresh returns without refitting or redrawing.
        /// </summary>
        private bool m_suspendRefresh = false;
        /// <summary>
        /// Status text for the current selection. MouseMove shows it in place of hover text, and it
        /// is reset when the selection is cleared.
        /// </summary>
        private string m_selectionTooltip = null;

        /// <summary>
        /// Handler types for the selection events; a null points array means a selection or edit
        /// has ended.
        /// </summary>
        public delegate void PointsSelectedEventHandler(object sender, ChartPoint[] points);
        public delegate void SelectedEventHandler(object sender, SelectedData triangleData);
        public delegate void ZonesSelectedEventHandler(object sender, int[] zones);

        /// <summary>
        /// Raised with the clicked control point, the points of a click or rectangle selection, or
        /// null when an edit drag or a selection ends.
        /// </summary>
        [Browsable(true)]
        public event PointsSelectedEventHandler PointsSelected;

        /// <summary>
        /// Raised by SelectTriangle with the triangle index, -1 when the highlight is cleared, and
        /// the click coordinates.
        /// </summary>
        [Browsable(true)]
        public event SelectedEventHandler TriangleSelected;
         
        /// <summary>
        /// Raised by SelectColorZone with the zone index, -1 when the highlight is cleared, and the
        /// click coordinates.
        /// </summary>
        [Browsable(true)]
        public event SelectedEventHandler ZoneSelected;

        /// <summary>
        /// Raised by SelectColorZones with the whole index array, which may be null.
        /// </summary>
        [Browsable(true)]
        public event ZonesSelectedEventHandler ZonesSelected;

        /// <summary>
        /// InitializeComponent runs first because InitializeChart configures the Chart, Legend and
        /// label elements it creates from the XAML.
        /// </summary>
        public ChartControl()
        {
            InitializeComponent();
            InitializeChart();
        }

        /// <summary>
        /// Clears all point highlights and the zone highlight, then highlights the listed indexes
        /// on each line matched by title. Unknown titles are skipped. Out-of-range indexes are left
        /// out of the status text only.
        /// </summary>
        public void SelectPoints(SelectPointsClass[] points) 
        {
            // Only tagged series are ChartLines; the overlay and highlight series have no Tag and
            // are skipped.
            foreach (OxyPlot.Series.Series series in Chart.Model.Series)
            {
                if (series.Tag != null)
                    ((ChartLine)series.Tag).ClearHighlightPoints();
            }

            m_selectionTooltip = null;
            // Index -1 only clears the zone highlight here, though SelectColorZone still raises
            // ZoneSelected with index -1.
            SelectColorZone(null, -1, 0, 0, QCColor.Red);

            if ((points != null)) 
            {
                // Collects only the in-range points for the status text, while HighlightPoints
                // below receives the full index list as given.
                List<ChartPoint> selections = new List<ChartPoint>();

                foreach (SelectPointsClass selection in points)
                {
                    ChartLine line = GetLine(selection.LineTitle);
                    if (line != null)
                    {
                        foreach (int index in selection.PointIndexes)
                        {
                            if (index >= 0 && index < line.Points.Length)
                                selections.Add(line.Points[index]);
                        }
                        line.HighlightPoints(selection.PointIndexes, false);
                    }
                }
                SetSelectedPointsStatus(selections.ToArray());
            }
        }

        /// <summary>
        /// Copies the points into a list and asks GetSelectionTooltip for text. A null tooltip,
        /// from no points or points on several lines, leaves the label as it was, while a null
        /// argument clears both the stored tooltip and the label.
        /// </summary>
        public void SetSelectedPointsStatus(ChartPoint[] points)
        {
            if (points != null)
            {
                List<ChartPoint> chartPoints = new List<ChartPoint>();
                foreach (ChartPoint point in points)
                {
                    chartPoints.Add(point);
                }

                m_selectionTooltip = GetSelectionTooltip(chartPoints);
                if (m_selectionTooltip != null)
                {
                    PointInfoLabel.Text = m_selectionTooltip;
                }
            }
            else
            {
                m_selectionTooltip = null;
                PointInfoLabel.Text = "";
            }
        }

        /// <summary>
        /// Does nothing until AddTriangleMesh has created the mesh line; tmIndex is passed
        /// unchanged to the line's HighlightTrianglePoint.
        /// </summary>
        public void SelectTrianglePoint(int tmIndex)
        {
            if (m_triangleMesh != null)
            {
                m_triangleMesh.HighlightTrianglePoint(tmIndex);
            }
        }

        /// <summary>
        /// triangle -1 clears the highlight. Any other value must be a valid index into
        /// m_triangleMeshData.Triangles. The fourth point repeats the first so the outline closes.
        /// </summary>
        public void SelectTriangle(int triangle, double rg, double bg)
        {
            m_triangleHightlight.Points.Clear();
            if (triangle >= 0)
            {
                // triad.a, triad.b and triad.c index m_triangleMeshData.Points, whose RG and BG
                // become the outline's X and Y.
                var triad = m_triangleMeshData.Triangles[triangle];

                var ptA = m_triangleMeshData.Points[triad.a];
                var ptB = m_triangleMeshData.Points[triad.b];
                var ptC = m_triangleMeshData.Points[triad.c];

                m_triangleHightlight.Points.Add(new DataPoint(ptA.RG, ptA.BG));
                m_triangleHightlight.Points.Add(new DataPoint(ptB.RG, ptB.BG));
                m_triangleHightlight.Points.Add(new DataPoint(ptC.RG, ptC.BG));
                m_triangleHightlight.Points.Add(new DataPoint(ptA.RG, ptA.BG));
            }

            Refresh();
            // The selection is stored after the redraw. TriangleSelected also fires for -1.
            m_selectedTriangle = triangle;
            if (TriangleSelected != null)
                TriangleSelected(this, new SelectedData(triangle, rg, bg));
        }

        /// <summary>
        /// Draws the points of one zone of line, chosen by GroupIndex, in the zone highlight series
        /// in the given color, then raises ZoneSelected with the index and the click coordinates.
        /// index -1 clears the highlight, and only then may line be null, since line is read only
        /// when index &gt;= 0.
        /// </summary>
        public void SelectColorZone(ChartLine line, int index, double rg, double bg, QCColor color)
        {
            m_colorZoneHightlight.Points.Clear();
            // Removing and re-adding the highlight moves it to the end of the series list, so it
            // draws on top of the lines added since.
            Chart.Model.Series.Remove(m_colorZoneHightlight);
            Chart.Model.Series.Add(m_colorZoneHightlight);
            if (index >= 0)
            {
                for (int i = 0; i < line.Points.Length; i++)
                {
                    ChartPoint pt = line.Points[i];
                    // Zone points are matched by GroupIndex. Empty separator points are skipped.
                    if ((!pt.IsEmpty) && pt.GroupIndex == index)
                    {
                        m_colorZoneHightlight.Color = ChartControl.FromColor(color);
                        m_colorZoneHightlight.Points.Add(new DataPoint(pt.X, pt.Y));
                    }
                }
            }

            Refresh();

            if (ZoneSelected != null)
                ZoneSelected(this, new SelectedData(index, rg, bg));
        }

        /// <summary>
        /// Same as SelectColorZone for several zones at once, except that the highlight keeps its
        /// current color and ZonesSelected receives the whole index array. Each zone's points form
        /// one run, separated from the next by an undefined point.
        /// </summary>
        public void SelectColorZones(ChartLine line, int[] indexes)
        {
            m_colorZoneHightlight.Points.Clear();
            Chart.Model.Series.Remove(m_colorZoneHightlight);
            Chart.Model.Series.Add(m_colorZoneHightlight);
            if (indexes != null)
            {
                foreach (int index in indexes)
                {
                    int ptCount = 0;

                    // Negative indexes in the array are skipped and add no break.
                    if (index >= 0)
                    {
                        for (int i = 0; i < line.Points.Length; i++)
                        {
                            ChartPoint pt = line.Points[i];
                            if ((!pt.IsEmpty) && pt.GroupIndex == index)
                            {
                                m_colorZoneHightlight.Points.Add(new DataPoint(pt.X, pt.Y));
                                ptCount++;
                            }

                        }
                        //Adding a break at the end of the list of points representing a zone
                        if (ptCount > 1)
                            m_colorZoneHightlight.Points.Add(DataPoint.Undefined);
                    }
                    
                }
            }

            Refresh();

            if (ZonesSelected != null)
                ZonesSelected(this, indexes);
        }

        /// <summary>
        /// Routes to SelectColorZone with the misleading line. Before AddMisleadingColor has run it
        /// does nothing and raises no event.
        /// </summary>
        public void SelectMisleadingColorRect(int index, double rg, double bg, QCColor color)
        {
            if (m_misleadingColor != null)
                SelectColorZone(m_misleadingColor, index, rg, bg, color);
        }

        /// <summary>
        /// Returns the ChartLine of the first tagged series whose line title equals title, or null.
        /// Titles are not forced to be unique, so a duplicate title yields the line that comes
        /// first in series order.
        /// </summary>
        public ChartLine GetLine(string title)
        {
            ChartLine line = null;
            //check to see the title is already used
            foreach (OxyPlot.Series.Series lineSeries in Chart.Model.Series)
            {
                if ((lineSeries.Tag != null) && ((ChartLine)lineSeries.Tag).Title == title)
                {
                    line = (ChartLine)lineSeries.Tag;
                    break;
                }
            }
            return line;
        }

        /// <summary>
        /// The gray zone is inserted at index 0, so it is drawn under every other series.
        /// PointHitTest ignores it, so clicks go to the lines on top.
        /// </summary>
        public ChartLine AddGrayZone(GrayZoneData data, string title, string group = null)
        {
            ChartLine line = AddLine(LineType.Area, GrayZoneData.COLOR, GrayZoneData.COLOR, "Gray Zone", MarkerType.None, 0, group);
            Chart.Model.Series.Remove(line.Series);

            Chart.Model.Series.Insert(0, line.Series);
            line.AddAreaPoints(data.Points);
            line.Marker = MarkerType.Square;
            line.MarkerSize = 5;

            // The old gray zone is removed after the new one is added. The legend count therefore
            // passes through the threshold without collapsing the legend.
            if (m_grayZone != null)
            {
                RemoveLine(m_grayZone);
            }
            m_grayZone = line;
            m_grayZoneData = data;

            return line;
        }

        /// <summary>
        /// Draws the distance-weight grid as four lines, each tracing one column pair of
        /// data.DistanceWeightPoints: 1 and 8, 2 and 7, 3 and 6, 4 and 5. The walk goes out along
        /// the inner column, crosses at the last range and returns along the outer column, and the
        /// lines are returned in that column-pair order.
        /// </summary>
        public ChartLine[] AddDistanceWeightVector(DistanceWeightVector data, QCColor[] colors, string title, double markerSize, string group = null)
        {
            // Anything other than exactly four colors is replaced by the default set, because
            // exactly four lines are drawn.
            if (colors == null || colors.Length != 4)
            {
                colors = new QCColor[] { new QCColor(120, 219, 219, 219), new QCColor(120, 115, 115, 115), new QCColor(120, 59, 59, 59), new QCColor(120, 37, 37, 37) };
            }

            // The lines from a previous call are taken off the chart before new ones are added, so
            // repeated calls do not stack lines.
            if (m_distanceWeightVectors != null)
            {
                foreach (ChartLine line in m_distanceWeightVectors)
                {
                    RemoveLine(line);
                    line.Clear();
                }
                m_distanceWeightVectors.Clear();
            }

            m_distanceWeightVectors.Add(AddLine(LineType.ColorZoneAWB, colors[0], colors[0], "Line 1", MarkerType.Circle,      markerSize,group == null ? title : group));
            m_distanceWeightVectors.Add(AddLine(LineType.ColorZoneAWB, colors[1], colors[1], "Line 2", MarkerType.Circle,      markerSize, group == null ? title : group));
            m_distanceWeightVectors.Add(AddLine(LineType.ColorZoneAWB, colors[2], colors[2], "Line 3", MarkerType.Circle,      markerSize, group == null ? title : group));
            m_distanceWeightVectors.Add(AddLine(LineType.ColorZoneAWB, colors[3], colors[3], "Line 4", MarkerType.Circle,      markerSize, group == null ? title : group));

            //
            //   Illuminant WV   Illuminant WV   Illuminant WV   Illuminant WV   Illuminant WV  ...  Dist WV         Dist WV         Dist WV         Dist WV
            //  |                                                                                 |                                                                
            //  |/________________/________________/_______________|/________________/__...__|/________________|/________________/________________/________________|
            //                                                     Trigger Point
            //

            int nCCTRangeIndex = 0;
            // The walk goes outward along the Illuminant WV columns and then returns inward along
            // the Dist WV columns, so each of the four lines is drawn as one continuous path.
            int nWVOrientation = 0; // 0: from inside to outer bounds, 1: from outer bounds to inside.
            bool bBreak = false;

            while (!bBreak)
            {
                // This branch runs only on the first pass. It draws the first range's radial
                // spokes: column 8 to 1, 7 to 2, 6 to 3 and 5 to 4.
                if (nCCTRangeIndex == 0 && nWVOrientation == 0)
                {
                    m_distanceWeightVectors[0].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][8], null, null, false);

                    m_distanceWeightVectors[0].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][1], null, null, false);

                    m_distanceWeightVectors[1].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][7], null, null, false);

                    m_distanceWeightVectors[1].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][2], null, null, false);

                    m_distanceWeightVectors[2].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][6], null, null, false);

                    m_distanceWeightVectors[2].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][3], null, null, false);

                    m_distanceWeightVectors[3].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][5], null, null, false);

                    m_distanceWeightVectors[3].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][4], null, null, false);

                    nCCTRangeIndex = nCCTRangeIndex + 1;
                    //The first range has been draw.
                }
                else if (nCCTRangeIndex == data.CCTTriggerPointNum - 1)
                {
                    // At the turn-around range the spokes are added inner column first, because
                    // each line arrives here along its inner column and then continues back along
                    // its outer one.
                    m_distanceWeightVectors[0].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][1], null, null, false);

                    m_distanceWeightVectors[0].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][8], null, null, false);

                    m_distanceWeightVectors[1].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][2], null, null, false);

                    m_distanceWeightVectors[1].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][7], null, null, false);

                    m_distanceWeightVectors[2].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][3], null, null, false);

                    m_distanceWeightVectors[2].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][6], null, null, false);

                    m_distanceWeightVectors[3].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][4], null, null, false);

                    m_distanceWeightVectors[3].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][5], null, null, false);

                    nCCTRangeIndex = nCCTRangeIndex - 1;
                    nWVOrientation = 1;
                }
                else
                {
                    if (nWVOrientation == 0)
                    {
                        //   Illuminant WV 
                        m_distanceWeightVectors[0].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][1], null, null, false);

                        m_distanceWeightVectors[0].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex + 1][1], null, null, false);

                        m_distanceWeightVectors[1].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][2], null, null, false);

                        m_distanceWeightVectors[1].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex + 1][2], null, null, false);

                        m_distanceWeightVectors[2].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][3], null, null, false);

                        m_distanceWeightVectors[2].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex + 1][3], null, null, false);

                        m_distanceWeightVectors[3].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][4], null, null, false);

                        m_distanceWeightVectors[3].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex + 1][4], null, null, false);

                        nCCTRangeIndex = nCCTRangeIndex + 1;
                    }
                    else
                    {
                        //   Dist WV
                        m_distanceWeightVectors[0].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex + 1][8], null, null, false);

                        m_distanceWeightVectors[0].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][8], null, null, false);

                        m_distanceWeightVectors[1].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex + 1][7], null, null, false);

                        m_distanceWeightVectors[1].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][7], null, null, false);

                        m_distanceWeightVectors[2].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex + 1][6], null, null, false);

                        m_distanceWeightVectors[2].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][6], null, null, false);

                        m_distanceWeightVectors[3].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex + 1][5], null, null, false);

                        m_distanceWeightVectors[3].AddPoint(null, data.DistanceWeightPoints[nCCTRangeIndex][5], null, null, false);

                        nCCTRangeIndex = nCCTRangeIndex - 1;
                    }

                    // The walk stops after returning past range 0, or as a hard stop at 49 if the
                    // turn-around index is never reached. DistanceWeightPoints must therefore have
                    // at least CCTTriggerPointNum rows, with columns 1..8.
                    if (nCCTRangeIndex == -1 || nCCTRangeIndex >= 49)
                    {
                        bBreak = true;
                    }
                }
            }

            Refresh();

            return m_distanceWeightVectors.ToArray();
        }

        /// <summary>
        /// Plots data as a straight line with circle markers, labelling each point's axes R/G and
        /// B/G. The previous reference line is removed only after the new one has been added and
        /// filled.
        /// </summary>
        public ChartLine AddReferencePoints(ReferencePoints data, QCColor color, string title, double markerSize, string group = null)
        {
            ChartLine line = AddLine(LineType.Straight, color, color, title, MarkerType.Circle, markerSize, group);
            foreach (PointD point in data)
            {
                line.AddPoint(null, point, "R/G", "B/G");
            }

            if (m_referencePoint != null)
            {
                RemoveLine(m_referencePoint);
            }

            m_referencePointData = data;
            m_referencePoint = line;

            Refresh();

            return line;
        }

        /// <summary>
        /// Plots one scatter point per stats entry, colored through a color axis built from the
        /// entries' own colors. Each valid point carries a tooltip of CCT, distance and the
        /// positive weights, plus its grid position.
        /// </summary>
        public ChartLine AddGridStats(string title, GridStats[] stats, int hCount, int vCount, string group = null)
        {
            ChartLine line = AddLine(LineType.Scatter, QCColor.Automatic, QCColor.Blue, title, MarkerType.None, 1.5, group);

            List<OxyColor> colors = new List<OxyColor>();
            for (int i = 0; i < stats.Length; i++)
            {
                // This builds a palette of the distinct RGB values of the valid cells. Alpha is
                // ignored when comparing. Cells with RG or BG <= 0 are skipped here and later
                // become gaps.
                if (stats[i].RG > 0 && stats[i].BG > 0 && colors.FindIndex(x => x.R == stats[i].Color.R && x.G == stats[i].Color.G && x.B == stats[i].Color.B) < 0)
                {
                    colors.Add(OxyColor.FromArgb(stats[i].Color.A, stats[i].Color.R, stats[i].Color.G, stats[i].Color.B));
                }
            }
            // Position None keeps the color axis off the plot edges, so it only maps point values
            // to palette colors.
            LinearColorAxis axis = new LinearColorAxis();
            axis.Position = AxisPosition.None;
            axis.Palette = new OxyPalette(colors);
            axis.Minimum = 0;
            // The palette holds one color per entry, and the color axis spans 0..Count. A point's
            // value of colorIndex then selects its palette color.
            axis.Maximum = colors.Count;
            // UniqueKey hands out a new key on every read. It must be read once and reused, as the
            // next line does.
            axis.Key = UniqueKey;
            Chart.Model.Axes.Add(axis);
            ((ScatterSeries)line.Series).ColorAxisKey = axis.Key;

            for (int i = 0; i < stats.Length; i++)
            {
                if (stats[i].RG > 0 && stats[i].BG > 0)
                {
                    // The first loop added every valid cell's RGB to the palette, so this lookup
                    // finds a slot for each cell that reaches it.
                    int colorIndex = colors.FindIndex(x => x.R == stats[i].Color.R && x.G == stats[i].Color.G && x.B == stats[i].Color.B);
                    string tooltip = "";
                    // Zero or negative CCT and weight values are left out of the tooltip; the
                    // distance is included for every plotted cell.
                    if (stats[i].CCT > 0)
                        tooltip += "CCT: " + stats[i].CCT + "; ";
                    tooltip += "Dist: " + stats[i].Distance.ToString("n5") + "; ";
                    if (stats[i].IlluminantWV > 0)
                        tooltip += "Illum WV: " + stats[i].IlluminantWV.ToString("n5") + "; ";
                    if (stats[i].DistanceWV > 0)
                        tooltip += "Dist WV: " + stats[i].DistanceWV.ToString("n5") + "; ";
                    if (stats[i].TotalWV > 0)
                        tooltip += "Total WV: " + stats[i].TotalWV.ToString("n5") + "; ";

                    // The grid position, given as vCount, hCount, VOffset and HOffset, feeds the
                    // [i][j] suffix in the tooltip.
                    line.AddPoint(null, new PointD(stats[i].RG, stats[i].BG), colorIndex, "R/G", "B/G", vCount, hCount, stats[i].VOffset, stats[i].HOffset, true, tooltip);
                }
                else
                {
                    // Invalid cells still add an empty point. This keeps point positions in step
                    // with the stats indices.
                    line.AddEmptyPoint();
                }
            }

            Refresh();

            return line;
        }

        /// <summary>
        /// Plots one point per cell of stats, colored by the outlier map first and the decision map
        /// second, through a palette of Magenta, then the outlier colors, then the decision colors.
        /// Caller colors replace the defaults when given, and a map that cannot be read at a cell
        /// leaves that cell's color choice as it was.
        /// </summary>
        public ChartLine AddGridStats(QCColor color, string title, PointD[,] stats, int[,] decisionMap, int[,] outlierMap, QCColor[] decisionColors, QCColor[] outlierColors, string group = null)
        {
            OxyColor[] decColors = defaultDecisionColors;
            OxyColor[] outColors = defaultOutlierColors;

            ChartLine line = AddLine(LineType.Scatter, QCColor.Automatic, QCColor.Blue, title, MarkerType.None, 1.5, group);

            if (decisionColors != null)
            {
                decColors = new OxyColor[decisionColors.Length];
                for (int i = 0; i < decColors.Length; i++)
                {
                    decColors[i] = ChartControl.FromColor(decisionColors[i]);
                }
            }
            if (outlierColors != null)
            {
                outColors = new OxyColor[outlierColors.Length];
                for (int i = 0; i < outColors.Length; i++)
                {
                    outColors[i] = ChartControl.FromColor(outlierColors[i]);
                }
            }

            // Palette layout: index 0 is Magenta, then the outlier colors, then the decision
            // colors. Example with the defaults: outlier code 2 becomes index 3 (Aqua), and
            // decision code 0 becomes index 1 + 5 + 0 = 6.
            List<OxyColor> colors = new List<OxyColor>();
            colors.Add(OxyColors.Magenta);
            colors.AddRange(outColors);
            colors.AddRange(decColors);
            LinearColorAxis axis = new LinearColorAxis();
            axis.Position = AxisPosition.None;
            axis.Palette = new OxyPalette(colors);
            axis.Minimum = 0;
            axis.Maximum = colors.Count;
            axis.Key = UniqueKey;
            Chart.Model.Axes.Add(axis);
            ((ScatterSeries)line.Series).ColorAxisKey = axis.Key;

            int ci = 0;
            // The outer loop variable v runs over the first dimension of stats and h over the
            // second; both maps are read at the same [v, h], so a map smaller than stats throws
            // inside its try and is ignored for that cell.
            int hCount = stats.GetLength(0);
            int vCount = stats.GetLength(1);
            for (int v = 0; v < hCount; v++)
            {
                for (int h = 0; h < vCount; h++)
                {
                    // ci is reset for every cell; 0 means no color has been chosen yet.
                    ci = 0;
                    if (outlierMap != null)
                    {
                        try
                        {
                            int outlierCode = outlierMap[v, h];
                            // Codes beyond the outlier palette are not mapped and leave ci at 0.
                            if (outlierCode < outColors.Length)  //there are some non 1 to 1 outlier codes
                                ci = outlierCode + 1; //colors[0] is used for keeping the axis offset
                        }
                        catch { }
                    }
                    // If no outlier color was mapped, or it is Undefined, the decision map decides
                    // the cell color. The defaults mark outlier codes 0, 1 and 3 as Undefined for
                    // this reason.
                    if ((ci == 0 || colors[ci].IsUndefined()) && decisionMap != null)
                    {
                        // Example with the defaults: outlier code 1 gives ci 2, which is
                        // Undefined, so decision code 6 is tried and gives 6 + 5 + 1 = 12, Red.
                        try
                        {
                            int decisionCode = decisionMap[v, h];
                            if (decisionCode < decColors.Length)
                                ci = decisionCode + outColors.Length + 1; //colors[0] is used for keeping the axis offset
                        }
                        catch { }
                    }
                    // A color that is still Undefined falls back to index 0, Magenta.
                    if (colors[ci].IsUndefined())
                        ci = 0;

                    // The grid size and the cell position become the point's dimensions and
                    // indexes, which GetToolTipText shows as the [v][h] suffix.
                    line.AddPoint(null, stats[v, h], ci, "RAvg/GAvg", "BAvg/GAvg", hCount, vCount, v, h);
                }
            }

            Refresh();

            return line;
        }
        /// <summary>
        /// Plots grid stats split into three legend entries by point color, with Blue, Yellow and
        /// Magenta as the depth bins. The titles name the bins. All three lines share one color
        /// axis.
        /// </summary>
        public void AddGridStatsForDepthMap(ChartControl.GridStats[] stats, int hCount, int vCount, string group)
        {
            ChartLine line1 = AddLine(LineType.Scatter, QCColor.Automatic, QCColor.Blue, "0 - 200",      MarkerType.None, 1.5, group);
            ChartLine line2 = AddLine(LineType.Scatter, QCColor.Automatic, QCColor.Yellow, "200 - 1000",    MarkerType.None, 1.5, group);
            ChartLine line3 = AddLine(LineType.Scatter, QCColor.Automatic, QCColor.Magenta, "1000 - Inf", MarkerType.None, 1.5, group);

            // The palette is built as in the first AddGridStats overload, so each point's
            // colorIndex follows its own color even though the lines are split by color.
            List<OxyColor> colors = new List<OxyColor>();
            for (int i = 0; i < stats.Length; i++)
            {
                if (stats[i].RG > 0 && stats[i].BG > 0 && colors.FindIndex(x => x.R == stats[i].Color.R && x.G == stats[i].Color.G && x.B == stats[i].Color.B) < 0)
                {
                    colors.Add(OxyColor.FromArgb(stats[i].Color.A, stats[i].Color.R, stats[i].Color.G, stats[i].Color.B));
                }
            }
            LinearColorAxis axis = new LinearColorAxis();
            axis.Position = AxisPosition.None;
            axis.Palette = new OxyPalette(colors);
            axis.Minimum = 0;
            axis.Maximum = colors.Count;
            axis.Key = UniqueKey;
            Chart.Model.Axes.Add(axis);
            ((ScatterSeries)line1.Series).ColorAxisKey = ((ScatterSeries)line2.Series).ColorAxisKey = ((ScatterSeries)line3.Series).ColorAxisKey = axis.Key;

            // Unlike AddGridStats, invalid entries add no point here, so positions within each
            // line do not follow the stats indices.
            for (int i = 0; i < stats.Length; i++)
            {
                if (stats[i].RG > 0 && stats[i].BG > 0)
                {
                    int colorIndex = colors.FindIndex(x => x.R == stats[i].Color.R && x.G == stats[i].Color.G && x.B == stats[i].Color.B);
                    string tooltip = "";
                    if (stats[i].CCT > 0)
                        tooltip += "CCT: " + stats[i].CCT + "; ";
                    tooltip += "Dist: " + stats[i].Distance.ToString("n5") + "; ";
                    if (stats[i].IlluminantWV > 0)
                        tooltip += "Illum WV: " + stats[i].IlluminantWV.ToString("n5") + "; ";
                    if (stats[i].DistanceWV > 0)
                        tooltip += "Dist WV: " + stats[i].DistanceWV.ToString("n5") + "; ";
                    if (stats[i].TotalWV > 0)
                        tooltip += "Total WV: " + stats[i].TotalWV.ToString("n5") + "; ";
                    // The depth, confidence and AF fields appear only for stats built with the
                    // depth constructor, which sets DepthInfoValid.
                    if (stats[i].DepthInfoValid)
                    {
                        tooltip += "Depth (dist): " + stats[i].Depth.ToString("n3") + "; ";
                        tooltip += "Confidence: " + stats[i].Confidence.ToString() + "; ";
                        tooltip += "AFSelection: " + stats[i].AFSelection.ToString() + "; ";
                    }

                    // Points are split into the three lines by exact ARGB match. A cell of any
                    // other color is not plotted at all.
                    if (QCColor.Blue.ARGB == stats[i].Color.ARGB)
                        line1.AddPoint(null, new PointD(stats[i].RG, stats[i].BG), colorIndex, "R/G", "B/G", vCount, hCount, stats[i].VOffset, stats[i].HOffset, true, tooltip);
                    else if (QCColor.Yellow.ARGB == stats[i].Color.ARGB)
                        line2.AddPoint(null, new PointD(stats[i].RG, stats[i].BG), colorIndex, "R/G", "B/G", vCount, hCount, stats[i].VOffset, stats[i].HOffset, true, tooltip);
                    else if (QCColor.Magenta.ARGB == stats[i].Color.ARGB)
                        line3.AddPoint(null, new PointD(stats[i].RG, stats[i].BG), colorIndex, "R/G", "B/G", vCount, hCount, stats[i].VOffset, stats[i].HOffset, true, tooltip);
                }
            }

            Refresh();
        }

        /// <summary>
        /// Replaces the misleading-color line with one closed rectangle per entry of data.Data, in
        /// one color, and keeps the scale needed for tooltips and clicks. Example: center (1.0,
        /// 0.5), half sizes 2 and 1 and Delta 0.1 give corners from x 0.8 to 1.2 and y 0.4 to 0.6.
        /// </summary>
        public ChartLine AddMisleadingColor(MisleadingColorZone data, QCColor color, string title, double min, double max, int numGridPoints, string group = null)
        {
            if (m_misleadingColor != null)
                RemoveLine(m_misleadingColor);

            m_misleadingColor = AddLine(LineType.ColorZoneAWB, color, color, title, MarkerType.None, 0, group);
            int index = 0;
            // Delta is the rectangle size unit. Centers and half sizes in the data are scaled by
            // it.
            m_misleadingData = new MisleadingData(data, min, max, numGridPoints);

            foreach (MisleadingColorZoneData d in data.Data)
            {
                // A zero width or zero height means the rectangle is not drawn. The index still
                // advances, so GroupIndex keeps matching the position in data.Data.
                if ((d.HalfWidth != 0) && (d.HalfHeight != 0))
                {
                    double x1 = d.CenterX - d.HalfWidth * m_misleadingData.Delta;
                    double y1 = d.CenterY - d.HalfHeight * m_misleadingData.Delta;
                    double x2 = d.CenterX + d.HalfWidth * m_misleadingData.Delta;
                    double y2 = d.CenterY + d.HalfHeight * m_misleadingData.Delta;

                    // Each rectangle adds 5 points, the 4 corners plus the first corner again, and
                    // then an empty point. GetMisleadingIndex depends on this layout.
                    m_misleadingColor.AddPoint(null, new PointD(x1,y2), null, null, false, index);
                    m_misleadingColor.AddPoint(null, new PointD(x2, y2), null, null, false, index);
                    m_misleadingColor.AddPoint(null, new PointD(x2, y1), null, null, false, index);
                    m_misleadingColor.AddPoint(null, new PointD(x1, y1), null, null, false, index);
                    m_misleadingColor.AddPoint(null, new PointD(x1, y2), null, null, false, index);
                    m_misleadingColor.AddEmptyPoint();
                }
                index++;
            }

            Refresh();

            return m_misleadingColor;
        }

        /// <summary>
        /// Registers data with its new line and subscribes to data.Modified, so later edits to the
        /// zone data rebuild the line through ColorZone_Modified. RemoveLine undoes both steps.
        /// </summary>
        public ChartLine AddColorZone(ColorZoneData data, QCColor color, string title, string group = null)
        {
            LineType lineType = LineType.ColorZoneAWB;
            MarkerType marker = MarkerType.None;
            double markerSize = 0;
            ChartLine line = AddLine(lineType, color, color, title, marker, markerSize, group);
            m_colorZones.Add(data, line);
            data.Modified += ColorZone_Modified;

            BuildColorZoneLine(line, data);

            return line;
        }

        /// <summary>
        /// Draws a horizontal or vertical limit line across the current axis range. A bound
        /// parameter overrides value. lowerLimit and upperLimit must already be single-dimension
        /// lines, and both links are made in both directions.
        /// </summary>
        public ChartLine AddSingleDimensionLine(double value, Parameter param, bool horizontal, bool editable, ChartLine lowerLimit, ChartLine upperLimit, QCColor color, string title,
            double min = double.NaN, double max = double.NaN, string group = null)
        {
            ChartLine line = AddLine(LineType.ColorZoneAWB, color, color, title, MarkerType.None, 0, group);
            Axis xAxis = Chart.Model.Axes[X_AXIS];
            Axis yAxis = Chart.Model.Axes[Y_AXIS];

            if (param != null)
                value = param.DoubleValue;

            if (horizontal)
            {
                // The ends use the axis Minimum and Maximum at this moment. The axis transform
                // handlers stretch the line later as the axes change.
                ChartPoint pt = line.AddPoint(null, new PointD(xAxis.Minimum, value), null, null, false);
                ChartPoint pt2 = line.AddPoint(null, new PointD(xAxis.Maximum, value), null, null, false);

                pt.YParameter = param;
                pt2.YParameter = param;
            }
            else
            {
                ChartPoint pt = line.AddPoint(null, new PointD(value, yAxis.Minimum), null, null, false);
                ChartPoint pt2 = line.AddPoint(null, new PointD(value, yAxis.Maximum), null, null, false);

                pt.XParameter = param;
                pt2.XParameter = param;
            }

            // min and max bound the free movement in MoveLine; NaN leaves that side unbounded.
            SingleDimLine sdLine = new SingleDimLine(line, horizontal, editable, min, max);
            if (lowerLimit != null)
            {
                // The limit lookups compare by ChartLine, so a limit line not made by this method,
                // or already removed, is passed over and no link is made.
                SingleDimLine ll = m_singleDimLines.Find(x => x.Line == lowerLimit);
                if (ll != null)
                {
                    sdLine.LowerLimitLine = ll;
                    ll.UpperLimitLine = sdLine;
                }
            }
            if (upperLimit != null)
            {
                SingleDimLine ul = m_singleDimLines.Find(x => x.Line == upperLimit);
                if (ul != null)
                {
                    sdLine.UpperLimitLine = ul;
                    ul.LowerLimitLine = sdLine;
                }
            }

            m_singleDimLines.Add(sdLine);

            Refresh();

            return line;
        }

        /// <summary>
        /// The connector joins two single-dimension lines of the same orientation. If either line
        /// is not registered, or their orientations differ, nothing is added and null is returned.
        /// </summary>
        public ChartLine AddConnectorLine(double lowerValue, double upperValue, Parameter lowerParam, Parameter upperParam, bool editable, 
                                          ChartLine lowerSDLine, ChartLine upperSDLine, ChartLine lowerLimit, ChartLine upperLimit, 
                                          QCColor color, string title, MarkerType marker, double markerSize, 
                                          double lowerMin = double.NaN, double lowerMax = double.NaN, double upperMin = double.NaN, double upperMax = double.NaN, string group = null)
        {
            ChartLine line = null;
            SingleDimLine lowerSDL = m_singleDimLines.Find(x => x.Line == lowerSDLine);
            SingleDimLine upperSDL = m_singleDimLines.Find(x => x.Line == upperSDLine);
            if (lowerSDL != null && upperSDL != null && lowerSDL.Horizontal == upperSDL.Horizontal)
            {
                line = AddLine(LineType.ColorZoneAWB, color, color, title, marker, markerSize, group);

                line.EditMarker = MarkerType.None;

                if (lowerParam != null)
                    lowerValue = lowerParam.DoubleValue;
                if (upperParam != null)
                    upperValue = upperParam.DoubleValue;

                if (lowerSDL.Horizontal)
                {
                    // A horizontal pair makes the connector's endpoints take their X from the
                    // values and their Y from the two lines. Only X is editable.
                    ChartPoint pt = line.AddPoint(null, new PointD(lowerValue, lowerSDL.Line.Points[0].Y), null, null, false);
                    ChartPoint pt2 = line.AddPoint(null, new PointD(upperValue, upperSDL.Line.Points[0].Y), null, null, false);

                    pt.XParameter = lowerParam;
                    pt2.XParameter = upperParam;

                    // Marking both ends as Control lets the Edit mouse action drag them, with
                    // MoveControlPoint holding each end between the neighbouring connectors.
                    if (editable)
                    {
                        pt.Control = true;
                        pt2.Control = true;
                        line.XEditable = true;
                        line.YEditable = false;
                    }
                }
                else
                {
                    ChartPoint pt = line.AddPoint(null, new PointD(lowerSDL.Line.Points[0].X, lowerValue), null, null, false);
                    ChartPoint pt2 = line.AddPoint(null, new PointD(upperSDL.Line.Points[0].X, upperValue), null, null, false);

                    pt.YParameter = lowerParam;
                    pt2.YParameter = upperParam;

                    if (editable)
                    {
                        pt.Control = true;
                        pt2.Control = true;
                        line.XEditable = false;
                        line.YEditable = true;
                    }
                }

                // The min and max pairs are stored with the connector, and lower and upper limit
                // links are made in both directions, as for single-dimension lines.
                ConnectorLine connectorLine = new ConnectorLine(line, lowerSDL, upperSDL, editable, lowerMin, lowerMax, upperMin, upperMax);
                if (lowerLimit != null)
                {
                    ConnectorLine ll = m_connectorLines.Find(x => x.Line == lowerLimit);
                    if (ll != null)
                    {
                        connectorLine.LowerLimitLine = ll;
                        ll.UpperLimitLine = connectorLine;
                    }
                }
                if (upperLimit != null)
                {
                    ConnectorLine ul = m_connectorLines.Find(x => x.Line == upperLimit);
                    if (ul != null)
                    {
                        connectorLine.UpperLimitLine = ul;
                        ul.LowerLimitLine = connectorLine;
                    }
                }

                m_connectorLines.Add(connectorLine);

                Refresh();
            }

            return line;
        }

        /// <summary>
        /// Creates a text annotation at data point (x, y) and adds it to the chart model. The
        /// returned ChartAnnotation is the handle RemoveAnnotation needs.
        /// </summary>
        public ChartAnnotation AddAnnotation(string annotation, double x, double y, QCColor color,
            double weight = 400, double border = 0, ChartAnnotation.HorizontalAlignment hAlign = ChartAnnotation.HorizontalAlignment.Center,
            ChartAnnotation.VerticalAlignment vAlign = ChartAnnotation.VerticalAlignment.Top)
        {
            ChartAnnotation a = new ChartAnnotation(this, annotation, x, y, color, weight, border, hAlign, vAlign);
            this.Chart.Model.Annotations.Add(a.Annotation);

            Refresh();

            return a;
        }

        /// <summary>
        /// Overload that builds the annotation from a radius, a border and an optional fill instead
        /// of text; it is added and returned the same way.
        /// </summary>
        public ChartAnnotation AddAnnotation(double x, double y, double radius, QCColor borderColor, double borderThickness, QCColor? fillColor = null)
        {
            ChartAnnotation a = new ChartAnnotation(this, x, y, radius, borderColor, borderThickness, fillColor);
            this.Chart.Model.Annotations.Add(a.Annotation);

            Refresh();

            return a;
        }

        /// <summary>
        /// Takes the wrapped OxyPlot annotation out of the model and redraws.
        /// </summary>
        public void RemoveAnnotation(ChartAnnotation annotation)
        {
            this.Chart.Model.Annotations.Remove(annotation.Annotation);
            Refresh();
        }

        /// <summary>
        /// Clears the model's whole annotation collection in one step and redraws.
        /// </summary>
        public void ClearAnnotations()
        {
            this.Chart.Model.Annotations.Clear();
            Refresh();
        }

        /// <summary>
        /// A line in the form A*x + B*y + C = 0 together with its length L, as filled by
        /// ComputeReferenceLineInfo.
        /// </summary>
        struct RefLine
        {
            public double L;
            public double A;
            public double B;
            public double C;
        }

        /// <summary>
        /// Names for reference-line rows. GetPointCCTZone uses H_LOW, whose value 6 is the H-to-LOW
        /// row of its table, as the default row.
        /// </summary>
        enum RefLineIndex
        {
            HIGH_D75,
            D75_D65,
            D65_D50,
            D50_F,
            F_A,
            A_H,
            H_LOW,
            BEYOND_HIGH,
            BELOW_LOW,
        }

        /// <summary>
        /// Indexes into DistanceWeightVector.ReferencePoints. GetPointCCTZone's table reads up to
        /// LOW, value 9, so ReferencePoints needs at least 10 entries.
        /// </summary>
        enum AWBLightType
        {
            HIGH,
            D75,
            D65,
            D50,
            CW,
            F,
            TL84,
            INCA,
            H,
            LOW,
            INVALID,
            MAX = INVALID
        };

        /// <summary>
        /// Builds the line through pt1 and pt2 in the form A*x + B*y + C = 0, with B fixed at -1,
        /// and also stores its length. Equal X values give an infinite slope.
        /// </summary>
        private RefLine ComputeReferenceLineInfo(PointD pt1, PointD pt2)
        {
            RefLine refLine = new RefLine();

            refLine.L = Utilities.Distance(pt1, pt2);            // length of Ref line

            // Example: pt1 (1, 1) and pt2 (3, 2) give slope 0.5 and intercept 2 - 0.5 * 3 = 0.5,
            // so the stored line is 0.5x - y + 0.5 = 0.
            double slopeOfLine = (pt2.Y - pt1.Y) / (pt2.X - pt1.X);    // slope of Ref line

            double yintercept = pt2.Y - slopeOfLine * pt2.X;           // Y intercept of Ref line

            refLine.A = slopeOfLine;        //  Slope of border
            refLine.B = -1.0;       //  Normally slope of border is in the form of "y = A*x + B" Consider slope a ration of A/B where B=1
            refLine.C = yintercept;             //  Distance from border in the form of Ax + By + C = 0

            return refLine;
        }

        /// <summary>
        /// Returns the two endpoints of the short segment that crosses the reference locus at the
        /// given CCT. The segment is perpendicular to the locus, and its ends sit at the
        /// interpolated distance-weight distances. dist must provide reference points indexed by
        /// AWBLightType.
        /// </summary>
        PointD[] GetPointCCTZone(double cct, DistanceWeightVector dist)
        {
            const int NUM_REF_LINES = 9;
            PointD pCross = new PointD();
            // Each row is one reference-line segment: the two reference point indices that bound
            // it, then the CCT at its start and at its end. The rows run from high CCT to low CCT,
            // and a segment covers the CCT range (end, start].
            int[,] refLineMap = new int[,] {
                {(int)AWBLightType.HIGH, (int)AWBLightType.D75, 12000, 7500},
                {(int)AWBLightType.D75, (int)AWBLightType.D65, 7500, 6500},
                {(int)AWBLightType.D65, (int)AWBLightType.D50, 6500, 5000},
                {(int)AWBLightType.D50, (int)AWBLightType.F, 5000, 4000},
                {(int)AWBLightType.F, (int)AWBLightType.INCA, 4000, 2850},
                {(int)AWBLightType.INCA, (int)AWBLightType.H, 2850, 2300},
                {(int)AWBLightType.H, (int)AWBLightType.LOW, 2300, 1500}
            };
            int nCCTRangeIndex = 0;
            double CCTSlope;
            double CCT_yintercept;
            double CCT_slope;
            double Intdst;
            float slope;
            float border;
            int i;
            PointD[] p_cross = new PointD[2];

            // CCT is clamped to [1500, 12000], so it always falls inside the table. Example: 15000
            // becomes 12000, and 1000 becomes 1500.
            if (cct > 12000)
            {
                cct = 12000;
            }
            else if (cct < 1500)
            {
                cct = 1500;
            }

            // This is the default when no row matches. After clamping, only 1500 misses every row,
            // because the last row excludes its end value, and that case is mapped to the lowest
            // segment.
            nCCTRangeIndex = (int)RefLineIndex.H_LOW;

            // NUM_REF_LINES - 2 = 7 is the row count of refLineMap. The BEYOND_HIGH and BELOW_LOW
            // entries have no row.
            for (i = 0; i < NUM_REF_LINES - 2; i++)
            {
                // Example: cct 5500 fails row 0 (not above 7500) and row 1 (not above 6500) and
                // matches row 2, since 5500 <= 6500 and 5500 > 5000, so the D65 to D50 segment is
                // used.
                if ((cct <= refLineMap[i, 2]) && (cct > refLineMap[i, 3]))
                {
                    nCCTRangeIndex = i;
                    break;
                }
            }

            // The reference line runs through the two reference points that bound the chosen row.
            RefLine refLine = ComputeReferenceLineInfo(dist.ReferencePoints[refLineMap[nCCTRangeIndex, 0]], dist.ReferencePoints[refLineMap[nCCTRangeIndex, 1]]);

            // This is the fraction of the way from the segment start toward its end. Example: cct
            // 7000 in the 7500..6500 row gives (7500 - 7000) / (7500 - 6500) = 0.5. The numerator
            // is already a double, so the integer table values do not cause integer division.
            CCTSlope = (refLineMap[nCCTRangeIndex, 2] - cct) / (refLineMap[nCCTRangeIndex, 2] - refLineMap[nCCTRangeIndex, 3]);

            // pCross is the point on the reference line at that fraction. With CCTSlope 0.5 it is
            // the midpoint of the two reference points.
            pCross.X = CCTSlope * dist.ReferencePoints[refLineMap[nCCTRangeIndex, 1]].X + (1 - CCTSlope) * dist.ReferencePoints[refLineMap[nCCTRangeIndex, 0]].X;
            pCross.Y = CCTSlope * dist.ReferencePoints[refLineMap[nCCTRangeIndex, 1]].Y + (1 - CCTSlope) * dist.ReferencePoints[refLineMap[nCCTRangeIndex, 0]].Y;

            // This is the slope of the line through pCross perpendicular to the reference line. It
            // is infinite when the reference line is horizontal (A == 0).
            CCT_slope = -1.0 / refLine.A;

            CCT_yintercept = pCross.Y - CCT_slope * pCross.X;

            slope = (float)refLine.A;

            // Zero is the fallback when no trigger interval contains cct.
            int nTriggerPointIndex = 0;

            // The loop reads CCTTriggerValue[i + 1], so CCTTriggerValue needs at least
            // CCTTriggerPointNum + 1 entries.
            for (i = 0; i < dist.CCTTriggerPointNum; i++)
            {
                if (cct > dist.CCTTriggerValue[i] && cct <= dist.CCTTriggerValue[i + 1])
                {
                    nTriggerPointIndex = i;
                    break;
                }
            }

            // This is the interpolation weight between the two neighbouring trigger points.
            // Example: triggers 4000 and 6000 with cct 5000 give 0.5. DistWVTrgPt[i] then gets
            // weight CCTSlope and DistWVTrgPt[i + 1] gets 1 - CCTSlope.
            CCTSlope = (float)(dist.CCTTriggerValue[nTriggerPointIndex + 1] - cct) / (float)(dist.CCTTriggerValue[nTriggerPointIndex + 1] - dist.CCTTriggerValue[nTriggerPointIndex]);

            // Column 1 of DistWVTrgPt gives the first (inner) distance used for the zone edge.
            Intdst = CCTSlope * dist.DistWVTrgPt[nTriggerPointIndex][1] + (1 - CCTSlope) *
                        dist.DistWVTrgPt[nTriggerPointIndex + 1][1];

            // Shifting the intercept by Intdst * sqrt(A^2 + 1) moves the reference line a
            // perpendicular distance of Intdst. The sign picks the side based on the slope
            // direction.
            if (refLine.A >= 0)
            {
                // Example: with A = 1 and Intdst 0.1, C is lowered by sqrt(2) * 0.1, about 0.1414.
                border = (float)(refLine.C - Math.Sqrt(refLine.A * refLine.A + 1) * Intdst);
                //  Keep consistent with current firmware AWB implementation when GRComp < 1.0 and slope > 0
            }
            else
            {
                border = (float)(refLine.C + Math.Sqrt(refLine.A * refLine.A + 1) * Intdst);
                //  Keep consistent with current firmware AWB implementation when slope < 0
            }

            // This intersects the perpendicular through pCross with the shifted border line: x =
            // (b1 - b2) / (m2 - m1).
            p_cross[0].X = (CCT_yintercept - border) / (slope - CCT_slope);
            // The intersection uses the float-rounded slope of the reference line together with
            // the exact perpendicular slope.
            p_cross[0].Y = CCT_slope * p_cross[0].X + CCT_yintercept;

            // Column 8 gives the second distance. It yields the other end of the CCT cross
            // segment.
            Intdst = CCTSlope * dist.DistWVTrgPt[nTriggerPointIndex][8] + (1 - CCTSlope) *
                        dist.DistWVTrgPt[nTriggerPointIndex + 1][8];

            if (refLine.A >= 0)
            {
                border = (float)(refLine.C - Math.Sqrt(refLine.A * refLine.A + 1) * Intdst);
                //  Keep consistent with current firmware AWB implementation when GRComp < 1.0 and slope > 0
            }
            else
            {
                border = (float)(refLine.C + Math.Sqrt(refLine.A * refLine.A + 1) * Intdst);
                //  Keep consistent with current firmware AWB implementation when slope < 0
            }

            // Same intersection, now with the border shifted by the column 8 distance, giving the
            // segment's other end.
            p_cross[1].X = (CCT_yintercept - border) / (slope - CCT_slope);
            p_cross[1].Y = CCT_slope * p_cross[1].X + CCT_yintercept;

            return p_cross;
        }

        /// <summary>
        /// Rebuilds every point of the zone line from data. Zone index n becomes GroupIndex n,
        /// which SelectColorZone matches on. The zone highlight is cleared because its points would
        /// no longer match the rebuilt line.
        /// </summary>
        private void BuildColorZoneLine(ChartLine line, ColorZoneData data)
        {
            line.Clear();
            m_colorZoneHightlight.Points.Clear();
           
            // index counts every zone, including types matched by none of the branches, so
            // GroupIndex stays equal to the zone's position in data.Zones.
            int index = 0;
            foreach (ColorZone zone in data.Zones)
            {
                // Every point of a zone carries a tooltip that starts with "Zone: n Type" and ends
                // with the zone's description when it has one.
                string title = "Zone: " + index.ToString() + " " + zone.Type.ToString();
                string tooltip = zone.Description != null ? "; " + zone.Description : "";

                if (zone.Type == ColorZone.ZoneType.VectorBased)
                {
                    line.Marker = MarkerType.None;//Rmoving Marker from cct Line to avoid strong marker ploting when horizontal axis will change

                    double cct1 = zone.Point1.RG;
                    double cct2 = zone.Point1.BG;

                    // Exactly 4000 or 5000 sits on a segment boundary. The table lookup uses (end,
                    // start], so 4000 would land in the 4000..2850 row. Bumping it by 1 moves the
                    // value into the segment above the boundary.
                    cct1 = cct1 == 4000 ? 4001 : cct1;
                    cct1 = cct1 == 5000 ? 5001 : cct1;
                    cct2 = cct2 == 4000 ? 4001 : cct2;
                    cct2 = cct2 == 5000 ? 5001 : cct2;

                    // A vector-based zone stores two CCT values in Point1.RG and Point1.BG, not
                    // chromaticity coordinates. Each value becomes one cross segment.
                    PointD[] p_cross = GetPointCCTZone(cct1, zone.Dist);
                    PointD[] p_cross2 = GetPointCCTZone(cct2, zone.Dist);
                    
                    string tooltipLine2 = title + tooltip;
                    line.AddPoint(null, new PointD(p_cross[0].X, p_cross[0].Y), null, null, false, index, 0, zone, tooltipLine2);
                    line.AddPoint(null, new PointD(p_cross[1].X, p_cross[1].Y), null, null, false, index, 0, zone, tooltipLine2);
                    // An empty point ends a segment, so the two CCT crosses and the next zone are
                    // not joined by a stray line.
                    line.AddEmptyPoint();
                    line.AddPoint(null, new PointD(p_cross2[0].X, p_cross2[0].Y), null, null, false, index, 0, zone, tooltipLine2);
                    line.AddPoint(null, new PointD(p_cross2[1].X, p_cross2[1].Y), null, null, false, index, 0, zone, tooltipLine2);
                    line.AddEmptyPoint();



                }
                else if (zone.Type == ColorZone.ZoneType.Rectangle)
                {
                    double rg1 = zone.Point1.RG;
                    double bg1 = zone.Point1.BG;
                    double rg2 = zone.Point2.RG;
                    double bg2 = zone.Point2.BG;
                    double centerRG = (rg1 + rg2) / 2.0;
                    double centerBG = (bg1 + bg2) / 2.0;
                    string tooltipLine2 = title + ": Center: R/G: " + centerRG.ToString("n5") + " B/G: " + centerBG.ToString("n5") + " Width: " + Math.Abs(rg2 - rg1).ToString("n5") + " Height: " + Math.Abs(bg2 - bg1).ToString("n5") + tooltip;
                    // The last argument before zone is the corner index, 0..3. Dragging a zone
                    // corner passes it back to ColorZoneData.MovePoint. The closing point repeats
                    // corner 0 so the rectangle closes.
                    line.AddPoint(null, new PointD(rg1, bg1), null, null, false, index, 0, zone, tooltipLine2);
                    line.AddPoint(null, new PointD(rg2, bg1), null, null, false, index, 1, zone, tooltipLine2);
                    line.AddPoint(null, new PointD(rg2, bg2), null, null, false, index, 2, zone, tooltipLine2);
                    line.AddPoint(null, new PointD(rg1, bg2), null, null, false, index, 3, zone, tooltipLine2);
                    line.AddPoint(null, new PointD(rg1, bg1), null, null, false, index, 0, zone, tooltipLine2);
                    line.AddEmptyPoint();
                }
                else if (zone.Type == ColorZone.ZoneType.Triangle)
                {
                    string tooltipLine2 = title + ": P1: " + zone.Point1.RG.ToString("n5") + ", " + zone.Point1.BG.ToString("n5") +
                         " P2: " + zone.Point2.RG.ToString("n5") + ", " + zone.Point2.BG.ToString("n5") +
                         " P3: " + zone.Point3.RG.ToString("n5") + ", " + zone.Point3.BG.ToString("n5") + tooltip;

                    // Triangle corners use indexes 0 to 2, and the closing point reuses corner 0
                    // as rectangles do.
                    line.AddPoint(null, zone.Point1, null, null, false, index, 0, zone, tooltipLine2);
                    line.AddPoint(null, zone.Point2, null, null, false, index, 1, zone, tooltipLine2);
                    line.AddPoint(null, zone.Point3, null, null, false, index, 2, zone, tooltipLine2);
                    line.AddPoint(null, zone.Point1, null, null, false, index, 0, zone, tooltipLine2);
                    line.AddEmptyPoint();
                }

                index++;
            }

            Refresh();
        }

        /// <summary>
        /// Runs when a ColorZoneData raises Modified. A sender that is no longer registered makes
        /// the indexer throw, and that exception is ignored.
        /// </summary>
        private void ColorZone_Modified(object sender, EventArgs e)
        {
            try
            {
                KeyValuePair<ColorZoneData, ChartLine> pair = m_colorZones[(ColorZoneData)sender];
                BuildColorZoneLine(pair.Value, pair.Key);
            }
            catch { }
        }

        /// <summary>
        /// Replaces the mesh line and every gain line, then builds them from data through
        /// UpdateTriangleMesh. The mesh line must exist before that call, because
        /// UpdateTriangleMeshInternal does nothing without it.
        /// </summary>
        public ChartLine AddTriangleMesh(AWBTriangleMesh data, QCColor meshColor, QCColor gainColor, string title, string group = null)
        {
            m_gainColor = gainColor;
            if (m_triangleMesh != null)
                RemoveLine(m_triangleMesh);
            if (m_triangleMeshGains != null)
            {
                foreach (ChartLine line in m_triangleMeshGains)
                {
                    if (line != null)
                        RemoveLine(line);
                }
            }
           
            m_triangleMesh = AddLine(LineType.ColorZoneAWB, meshColor, meshColor, title, MarkerType.Square, 2, group);

            // Clearing the list after the removals makes UpdateTriangleMeshInternal create fresh
            // gain lines. m_gainVisible is kept, so a region hidden before stays hidden.
            m_triangleMeshGains.Clear();
            m_triangleMeshGroup = group;
            UpdateTriangleMesh(data, group);

            m_triangleHightlight.Color = ChartControl.FromColor(m_triangleMesh.Color);
            return m_triangleMesh;
        }

        /// <summary>
        /// Draws data as seven separate two-point segments, each ended by an empty point so they
        /// are not joined. A null data or a zero Slope removes the old green zone, refreshes and
        /// returns null.
        /// </summary>
        public ChartLine AddGreenZone(GreenZoneData data, QCColor color, string title, string group = null)
        {
            if (m_greenZone != null)
            {
                RemoveLine(m_greenZone);
            }
            m_greenZone = null;
            if (data != null && data.Slope != 0)
            {
                m_greenZoneData = data;
                m_greenZone = AddLine(LineType.ColorZoneAWB, color, color, title, MarkerType.None, 0, group);
                m_greenZone.AddPoint("Ln1, Pt1", data.Line1Point1, "R/G", "B/G");
                m_greenZone.AddPoint("Ln1, Pt2", data.Line1Point2, "R/G", "B/G");
                m_greenZone.AddEmptyPoint();
                m_greenZone.AddPoint("Ln2, Pt1", data.Line2Point1, "R/G", "B/G");
                m_greenZone.AddPoint("Ln2, Pt2", data.Line2Point2, "R/G", "B/G");
                m_greenZone.AddEmptyPoint();
                m_greenZone.AddPoint("Ln3, Pt1", data.Line3Point1, "R/G", "B/G");
                m_greenZone.AddPoint("Ln3, Pt2", data.Line3Point2, "R/G", "B/G");
                m_greenZone.AddEmptyPoint();
                m_greenZone.AddPoint("Ln4, Pt1", data.Line4Point1, "R/G", "B/G");
                m_greenZone.AddPoint("Ln4, Pt2", data.Line4Point2, "R/G", "B/G");
                m_greenZone.AddEmptyPoint();
                m_greenZone.AddPoint("Ln5, Pt1", data.Line5Point1, "R/G", "B/G");
                m_greenZone.AddPoint("Ln5, Pt2", data.Line5Point2, "R/G", "B/G");
                m_greenZone.AddEmptyPoint();
                m_greenZone.AddPoint("Ln6, Pt1", data.Line6Point1, "R/G", "B/G");
                m_greenZone.AddPoint("Ln6, Pt2", data.Line6Point2, "R/G", "B/G");
                m_greenZone.AddEmptyPoint();
                m_greenZone.AddPoint("Ln7, Pt1", data.Line7Point1, "R/G", "B/G");
                m_greenZone.AddPoint("Ln7, Pt2", data.Line7Point2, "R/G", "B/G");
                m_greenZone.AddEmptyPoint();
            }

            Refresh();

            return m_greenZone;
        }

        /// <summary>
        /// Every line gets a legend entry. The side legend appears when the number of titled series
        /// reaches m_legendThreshold.
        /// </summary>
        public ChartLine AddLine(LineType type, QCColor color, QCColor legendColor, string title, MarkerType marker, double markerSize, string legendGroup = null, bool yAxis2 = false)
        {
            ChartLine line = new ChartLine(this, title, type, marker, color, legendColor, yAxis2);

            // A line on the second axis makes the Y2 axis, its title label and its position label
            // visible.
            if (yAxis2)
            {
                labelY2.Visibility = Visibility.Visible;
                Y2PositionLabel.Visibility = Visibility.Visible;
                Chart.Model.Axes[Y2_AXIS].IsAxisVisible = true;
            }

            line.Marker = marker;
            line.MarkerSize = markerSize;
            Chart.Model.Series.Add(line.Series);

            AddLegendSeries(line, legendGroup);
            // Counts series with a non-blank title. Example: with the default threshold 2, the
            // legend appears when the second titled series is added.
            int count = 0;
            foreach (OxyPlot.Series.Series s in Chart.Model.Series)
            {
                if (!string.IsNullOrWhiteSpace(s.Title))
                    count++;
            }
            // The equality test means the legend is shown only once, when the count crosses the
            // threshold, not on every later add.
            if (count == m_legendThreshold)
                AddLegend();

            return line;
        }

        /// <summary>
        /// Removes the legend entry of line, whether that entry's Tag is the ChartLine itself or a
        /// SingleDimLine or ConnectorLine wrapping it. Only when an entry is found is the line also
        /// taken out of its legend group, and a group left with no children loses its own entry
        /// too.
        /// </summary>
        private void RemoveLegendLine(ChartLine line)
        {
            if (this.Legend != null)
            {
                OxyPlot.Series.Series delSeries = null;
                foreach (OxyPlot.Series.Series series in Legend.Model.Series)
                {
                    if ((series.Tag is ChartLine) && (series.Tag as ChartLine) == line)
                    {
                        delSeries = series;
                        break;
                    }
                    else if ((series.Tag is SingleDimLine) && (series.Tag as SingleDimLine).Line == line)
                    {
                        delSeries = series;
                        break;
                    }
                    else if ((series.Tag is ConnectorLine) && (series.Tag as ConnectorLine).Line == line)
                    {
                        delSeries = series;
                        break;
                    }
                }

                if (delSeries != null)
                {
                    Legend.Model.Series.Remove(delSeries);

                    if (line.LegendGroup != null)
                    {
                        line.LegendGroup.RemoveLine(line);
                        if (line.LegendGroup.Children.Length == 0)
                        {
                            Legend.Model.Series.Remove(line.LegendGroup.LegendSeries);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Detaches the line from the chart, the color-zone registry, the legend, and the
        /// limit-line and connector lists. Its points stop acting as control points.
        /// </summary>
        public void RemoveLine(ChartLine line)
        {
            // The series is also hidden, so any code still holding a reference to it sees it as
            // invisible.
            line.Series.IsVisible = false;
            Chart.Model.Series.Remove(line.Series);

            // A pair with a null Key means line draws no registered color zone.
            KeyValuePair<ColorZoneData, ChartLine> pair = m_colorZones.Find(line);
            if (pair.Key != null)
            {
                pair.Key.Modified -= ColorZone_Modified;
                m_colorZones.Remove(pair.Key);
            }

            RemoveLegendLine(line);
           
            int count = 0;
            foreach (OxyPlot.Series.Series s in Chart.Model.Series)
            {
                if (!string.IsNullOrWhiteSpace(s.Title))
                    count++;
            }
            // This mirrors AddLine. The legend hides when the titled count falls one below the
            // threshold.
            if (count == m_legendThreshold - 1)
                RemoveLegend();

            foreach (ChartPoint point in line.Points)
            {
                point.Control = false;
            }

            SingleDimLine sdLine = m_singleDimLines.Find(x => x.Line == line);
            if (sdLine != null)
                m_singleDimLines.Remove(sdLine);

            ConnectorLine cLine = m_connectorLines.Find(x => x.Line == line);
            if (cLine != null)
                m_connectorLines.Remove(cLine);
        }

        /// <summary>
        /// The lines are collected first because RemoveLine changes Chart.Model.Series, which would
        /// break an enumeration still running over it. Untagged overlay and highlight series stay
        /// in the chart.
        /// </summary>
        public void ClearLines()
        {
            List<ChartLine> ls = new List<ChartLine>();
            foreach (OxyPlot.Series.Series series in Chart.Model.Series)
            {
                if (series.Tag != null)
                {
                    ls.Add((ChartLine)series.Tag);
                }
            }

            // Refresh is suspended while many lines are removed. Setting it back to false does one
            // refresh at the end.
            SuspendRefresh = true;
            foreach (ChartLine chartLine in ls)
            {
                RemoveLine(chartLine);
            }

            SuspendRefresh = false;
        }

        /// <summary>
        /// Moves the mesh change handlers to the new data, so edits to an older mesh stop updating
        /// the chart. A null data argument leaves everything unchanged.
        /// </summary>
        public void UpdateTriangleMesh(AWBTriangleMesh data, string group)
        {
            if (data != null)
            {
                if (m_triangleMeshData != null)
                {
                    m_triangleMeshData.PointModified -= Data_PointModified;
                    m_triangleMeshData.TriangleModified -= Data_TriangleModified;
                }
                m_triangleMeshData = data;
                data.PointModified += Data_PointModified;
                data.TriangleModified += Data_TriangleModified;

                UpdateTriangleMeshInternal(data, group);
            }
        }

        /// <summary>
        /// Returns the index of the visible gain line that owns the point, or -1.
        /// </summary>
        public int GainRegion(ChartPoint point)
        {
            int ret = -1;
            if (m_triangleMeshGains != null)
            {
                // The loop stops at the first match. A hidden gain line gives -1 even for its own
                // points, so its points fall through to the ordinary tooltip.
                for (int i = 0; ret == -1 && i < m_triangleMeshGains.Count; i++)
                {
                    if (m_triangleMeshGains[i] != null && point.Line.Series == m_triangleMeshGains[i].Series && m_triangleMeshGains[i].Series.IsVisible)
                        ret = i;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns null only for a null or empty point. Gain arrows show the region gains,
        /// misleading rectangles show their data, and other points show titles, grid indexes and
        /// coordinates.
        /// </summary>
        public string GetToolTipText(ChartPoint point)
        {
            string ret = null;
            if (point != null && !point.IsEmpty)
            {
                ret = "";
                int region = GainRegion(point);
                if (region >= 0)
                {
                    // An arrow point's PointIndex is the mesh point it starts from, so
                    // Gains[region] is that point's gain for the arrow's region.
                    AWBTriangleMesh.GainPoint gp = m_triangleMeshData.Points[point.PointIndex];
                    ret = point.Line.Title + ": Point Index: " + point.PointIndex.ToString() + "; Region: " + region.ToString() + "; Red Gain: " 
                        + gp.Gains[region].RGain + "; Blue Gain: " + gp.Gains[region].BGain;
                }
                else if (m_misleadingColor != null && m_misleadingColor.Series == point.Line.Series)
                {
                    // GroupIndex is the rectangle's position in data.Data, as set by
                    // AddMisleadingColor.
                    MisleadingColorZoneData d = m_misleadingData.Data.Data[point.GroupIndex];
                    // Half sizes are cast to int before doubling, so a half width of 2.7 shows as
                    // width 4.
                    ret = "Misleading Color: R/G: " + d.CenterX.ToString("n5") + ", B/G: " + d.CenterY.ToString("n5") +
                          ", Width: " + ((int)d.HalfWidth*2).ToString() + ", Height: " + ((int)d.HalfHeight*2).ToString() + 
                          ", Index: " + point.GroupIndex;
                }
                else
                {
                    int dim1 = point.Dim1;
                    int dim2 = point.Dim2;
                    int index1 = point.Index1;
                    int index2 = point.Index2;

                    // The label prefers the line's TooltipTitle, then appends the point's own
                    // title; if both are empty the series title is used. Example: TooltipTitle
                    // "Zones" and title "P1" give "Zones: P1".
                    if (!string.IsNullOrWhiteSpace(point.Line.TooltipTitle))
                        ret = point.Line.TooltipTitle;

                    if (point.Title != null && point.Title.Length > 0)
                    {
                        if (ret.Length > 0)
                            ret = ret + ": ";
                        ret = ret + point.Title;
                    }
                    if (ret.Length == 0)
                        ret = point.Line.Series.Title;
                    // Grid points show [row][column]. Other multi-point lines show their position
                    // in the line.
                    if (dim1 > 1)
                    {
                        ret = ret + "[" + index1.ToString() + "]";
                        if (dim2 > 1)
                            ret = ret + "[" + index2.ToString() + "]";
                    }
                    else if (point.Line.Points.Length > 1)
                    {
                        ret = ret + "[" + point.LineIndex.ToString() + "]";
                    }
                    // Example result: "Grid[2][3]: R/G: 0.51234, B/G: 0.40000" for a grid point
                    // with axis titles R/G and B/G.
                    if (ret.Length > 0)
                        ret += ": ";
                    if (point.XTitle != null)
                        ret = ret + point.XTitle + ": ";
                    ret = ret + point.X.ToString("n5") + ", ";
                    if (point.YTitle != null)
                        ret = ret + point.YTitle + ": ";
                    ret += point.Y.ToString("n5");
                    if (m_misleadingColor != null && m_misleadingColor.Series == point.Line.Series)
                    {
                        ret = ret + "; Misleading Color Index: " + point.GroupIndex;
                    }
                    else if (m_triangleMesh != null && m_triangleMesh.Series == point.Line.Series)
                    {
                        ret = ret + "; Point Index: " + point.PointIndex;
                    }
                    if (point.Status != null)
                    {
                        ret = ret + "; " + point.Status;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Compares by ChartLine, unlike GainRegion, so points on hidden gain lines also count.
        /// </summary>
        public bool IsGainPoint(ChartPoint cp)
        {
            bool ret = false;
            if (m_triangleMeshGains != null && cp != null)
            {
                foreach (ChartLine line in m_triangleMeshGains)
                {
                    if (cp.Line == line)
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the point index just past the first rectangle edge found within 3 pixels of (x,
        /// y), or -1. It assumes the 5-point-plus-empty layout built by AddMisleadingColor.
        /// </summary>
        public int GetMisleadingIndex(int x, int y)
        {
            int index = -1;
            if (m_misleadingColor != null)
            {
                int i = 0;
                // Each pass reads points i to i + 4, so at least five points must remain for a
                // rectangle to be tested.
                while (index == -1 && i + 4 < m_misleadingColor.Points.Length)
                {
                    bool foundPoint = false;
                    // Each pass checks the four edges of one rectangle. An edge with equal X is
                    // treated as vertical, and any other edge as horizontal.
                    for (int j = 0; !foundPoint && (j < 4); j++)
                    {
                        Axis xAxis = Chart.Model.Axes[X_AXIS];
                        Axis yAxis = Chart.Model.Axes[Y_AXIS];
                        ChartPoint p1 = m_misleadingColor.Points[i++];
                        ChartPoint p2 = m_misleadingColor.Points[i];
                        if (p1.X == p2.X)
                        {
                            double x1 = xAxis.Transform(p1.X);
                            double y1 = yAxis.Transform(p1.Y);
                            double y2 = yAxis.Transform(p2.Y);
                            if (Math.Abs(x - x1) <= 3 && y >= Math.Min(y1, y2) - 3 && y <= Math.Max(y1, y2) + 3)
                            {
                                index = i;
                            }
                        }
                        else
                        {
                            double x1 = xAxis.Transform(p1.X);
                            double x2 = xAxis.Transform(p2.X);
                            double y1 = yAxis.Transform(p1.Y);
                            if (Math.Abs(y - y1) <= 3 && x >= Math.Min(x1, x2) - 3 && x <= Math.Max(x1, x2) + 3)
                            {
                                index = i;
                            }
                        }
                    }

                    // On a miss, the index skips past the empty point that ends this rectangle.
                    if (index == -1)
                    {
                        while (i < m_misleadingColor.Points.Length)
                        {
                            ChartPoint pt = m_misleadingColor.Points[i];
                            if (pt.IsEmpty)
                                break;
                            i++;
                        }
                        // This step moves past the empty point to the next rectangle. Example:
                        // after a miss on the first rectangle, i goes 4, then 5 at the empty
                        // point, then 6.
                        i++;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Setting this back to false refreshes immediately, so changes made while suspended
        /// appear.
        /// </summary>
        public bool SuspendRefresh
        {
            get { return m_suspendRefresh; }
            set
            {
                m_suspendRefresh = value;
                if (!m_suspendRefresh)
                    Refresh();
            }
        }

        /// <summary>
        /// Refits the axes and asks the view to redraw with updated data. While suspended it does
        /// nothing; the single refresh made when SuspendRefresh returns to false covers all changes
        /// made meanwhile.
        /// </summary>
        public void Refresh()
        {
            if (!SuspendRefresh)
            {
                UpdateExtents();
                Chart.InvalidatePlot(true);
            }
        }

        /// <summary>
        /// Compares distance in data units, not pixels. The axis matches pt1, so a Y2 line is
        /// measured on the Y2 scale.
        /// </summary>
        private ChartPoint Closest(ChartPoint pt1, ChartPoint pt2, ScreenPoint position)
        {
            ChartPoint closest = pt1;
            int otherAxis = pt1.Line.Y2 ? 2 : 1;
            DataPoint pos = Axis.InverseTransform(position, Chart.Model.Axes[X_AXIS], Chart.Model.Axes[otherAxis]);
            System.Windows.Point p = new System.Windows.Point(pos.X, pos.Y);
            if (Utilities.Distance(p, new System.Windows.Point(pt1.X, pt1.Y)) > Utilities.Distance(p, new System.Windows.Point(pt2.X, pt2.Y)))
                closest = pt2;
            return closest;
        }

        /// <summary>
        /// Uses a 5 pixel hit tolerance. When several series are hit, the point nearest in data
        /// space wins. Series without a Tag are the highlight and control overlays, whose points
        /// carry the ChartPoint in their Tag.
        /// </summary>
        public ChartPoint PointHitTest(ScreenPoint point)
        {
            ChartPoint hit = null;
            IEnumerable<OxyPlot.HitTestResult> result = Chart.Model.HitTest(new HitTestArguments(point, 5));
            if (result != null)
            {
                foreach (OxyPlot.HitTestResult hitResult in result)
                {
                    OxyPlot.Series.Series series = hitResult.Element as OxyPlot.Series.Series;
                    if (series != null)
                    {
                        if (series.Tag == null)
                        {
                            ScatterSeries scatter = series as ScatterSeries;
                            if (scatter != null)
                            {
                                // The hit index can be fractional, so it is rounded to the nearest
                                // overlay point, whose Tag holds the ChartPoint.
                                ChartPoint cp = scatter.Points[(int)Math.Round(hitResult.Index)].Tag as ChartPoint;
                                if (hit == null)
                                    hit = cp;
                                else if (cp != null)
                                    hit = Closest(hit, cp, point);
                            }
                        }
                        else if ((series.IsVisible) && ((m_grayZone == null) || (series != m_grayZone.Series)))
                        {
                            ChartLine line = (ChartLine)series.Tag;
                            ChartPoint cp = null;
                            // Scatter hits carry the ChartPoint in the item; line hits map the
                            // rounded index into the line's point array, and an index past its end
                            // gives null.
                            if (hitResult.Item is ScatterPoint)
                                cp = (hitResult.Item as ScatterPoint).Tag as ChartPoint;
                            else
                                if (hitResult.Item is DataPoint)
                                    cp = line.Points.ElementAtOrDefault((int)Math.Round(hitResult.Index));
                            if (hit == null)
                                hit = cp;
                            else if (cp != null)
                                hit = Closest(hit, cp, point);
                        }
                    }
                }
            }
            return hit;
        }

        /// <summary>
        /// Returns the first single-dimension line within 5 pixels across its direction. Only Y is
        /// tested for horizontal lines and only X for vertical ones.
        /// </summary>
        private SingleDimLine SDLineHitTest(ScreenPoint point)
        {
            SingleDimLine ret = null;
            Axis xAxis = Chart.Model.Axes[X_AXIS];
            Axis yAxis = Chart.Model.Axes[Y_AXIS];
            foreach (SingleDimLine line in m_singleDimLines)
            {
                if (line.Horizontal)
                {
                    // Only Points[0] is tested, since both ends of a limit line share the same Y
                    // when horizontal or the same X when vertical.
                    if (Math.Abs(yAxis.Transform(line.Line.Points[0].Y) - point.Y) <= 5)
                    {
                        ret = line;
                        break;
                    }
                }
                else
                {
                    if (Math.Abs(xAxis.Transform(line.Line.Points[0].X) - point.X) <= 5)
                    {
                        ret = line;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Forces the legend to the outside-left layout and makes it visible before exporting it as
        /// an SVG string sized to the legend view. These settings stay in place after the export.
        /// </summary>
        public string SaveLegend()
        {
            Legend.Model.Legends[0].LegendPlacement = LegendPlacement.Outside;
            Legend.Model.Legends[0].LegendPosition = LegendPosition.LeftMiddle;
            Legend.Model.IsLegendVisible = true;

            return OxyPlot.SvgExporter.ExportToString(Legend.Model, Legend.Width, Legend.Height, false);
        }

        public string SaveASSVG()
        {
            return OxyPlot.SvgExporter.ExportToString(Chart.Model, Chart.Width, Chart.Height, false);
        }

        /// <summary>
        /// A null or blank filename opens a save dialog; cancelling it leaves filename blank and
        /// nothing is written. The file is written by the PNG exporter whatever extension is
        /// chosen.
        /// </summary>
        public void SaveChart(string filename)
        {
            if (string.IsNullOrWhiteSpace(filename))
            {
                // Configure save file dialog box
                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
                dlg.Filter = "Image Files (*.png;*.bmp;*.jpg;*.jpeg)|*.png;*.bmp;*.jpg;*.jpeg|All Files(*.*)|*.*";
                dlg.OverwritePrompt = true;

                // Show save file dialog box
                Nullable<bool> result = dlg.ShowDialog();

                // Process save file dialog box results 
                if (result == true)
                {
                    // Save current document 
                    filename = dlg.FileName;
                }
            }

            if (!string.IsNullOrWhiteSpace(filename))
            {
                // The image is rendered at twice the on-screen size on a white background.
                OxyPlot.Wpf.PngExporter.Export(Chart.Model, filename, (int)(Chart.Width * 2), (int)(Chart.Height * 2), OxyColors.White);
            }

        }

        /// <summary>
        /// A factor above 1 zooms in and below 1 zooms out, about the plot center; ZoomIn and
        /// ZoomOut use 1.12 and 0.88.
        /// </summary>
        public void Zoom(double factor)
        {
            Chart.Model.ZoomAllAxes(factor);
            // Once zoomed, UpdateExtents stops resetting the axes. Zoom100 clears the flag.
            m_chartZoomed = true;
            Refresh();
        }

        /// <summary>
        /// Pans so that data point (x, y) is at the center of the plot area, then zooms about the
        /// center.
        /// </summary>
        public void ZoomAt(double factor, double x, double y)
        {
            Axis xAxis = Chart.Model.Axes[X_AXIS];
            Axis yAxis = Chart.Model.Axes[Y_AXIS];
          
            // dx and dy are the screen offsets that bring (x, y) to the middle of each axis'
            // screen span.
            var dx = (xAxis.ScreenMin.X+xAxis.ScreenMax.X)/2 - xAxis.Transform(x);
            var dy = (yAxis.ScreenMin.Y+yAxis.ScreenMax.Y)/2 - yAxis.Transform(y);

            Chart.Model.PanAllAxes(dx, dy);
            Chart.Model.ZoomAllAxes(factor);
            m_chartZoomed = true;
            Refresh();
        }
        
        public void ZoomOut()
        {
            Zoom(0.88);
        }

        public void ZoomIn()
        {
            Zoom(1.12);
        }

        /// <summary>
        /// ResetAllAxes drops the zoom, and with m_chartZoomed cleared UpdateExtents sets the axis
        /// limits from the data again.
        /// </summary>
        public void Zoom100()
        {
            Chart.Model.ResetAllAxes();
            m_chartZoomed = false;
            UpdateExtents();
            Refresh();
        }

        /// <summary>
        /// Shows or collapses the toolbar menu; reading it reports whether the menu is currently
        /// visible.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ToolbarIsVisible
        {
            get { return menu.Visibility == Visibility.Visible; }
            set { menu.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        private bool m_topDown = false;
        public bool TopDown
        {
            get { return m_topDown; }
            set { m_topDown = value; }
        }

        /// <summary>
        /// Chart title, stored directly on the plot model.
        /// </summary>
        public string Title
        {
            get { return Chart.Model.Title; }
            set { Chart.Model.Title = value; }
        }

        /// <summary>
        /// A null title is stored as an empty string; the Y and Y2 titles below behave the same
        /// way.
        /// </summary>
        public string XTitle
        {
            get { return Chart.Model.Axes[X_AXIS].Title; }
            set { Chart.Model.Axes[X_AXIS].Title = value != null ? value : ""; }
        }

        public string YTitle
        {
            get { return Chart.Model.Axes[Y_AXIS].Title; }
            set { Chart.Model.Axes[Y_AXIS].Title = value != null ? value : ""; }
        }

        public string Y2Title
        {
            get { return Chart.Model.Axes[Y2_AXIS].Title; }
            set { Chart.Model.Axes[Y2_AXIS].Title = value != null ? value : ""; }
        }

        /// <summary>
        /// Also recolors the highlight overlay's fill and stroke when the overlay already exists;
        /// otherwise the color is used when HighlightPoint creates it.
        /// </summary>
        public QCColor HighlightColor
        {
            get { return m_highlightColor; }
            set
            {
                m_highlightColor = value;
                if (m_highlight != null)
                {
                    m_highlight.MarkerFill = ChartControl.FromColor(value);
                    m_highlight.MarkerStroke = m_highlight.MarkerFill;
                }
            }
        }

        /// <summary>
        /// Each of these setters refits the axes at once through UpdateExtents, but does not
        /// redraw; the new limits show on the next Refresh.
        /// </summary>
        public MinMaxType XMinType
        {
            get { return m_xMinType; }
            set { m_xMinType = value; UpdateExtents(); }
        }

        public MinMaxType YMinType
        {
            get { return m_yMinType; }
            set { m_yMinType = value; UpdateExtents(); }
        }

        public MinMaxType Y2MinType
        {
            get { return m_y2MinType; }
            set { m_y2MinType = value; UpdateExtents(); }
        }

        public MinMaxType XMaxType
        {
            get { return m_xMaxType; }
            set { m_xMaxType = value; UpdateExtents(); }
        }

        public MinMaxType YMaxType
        {
            get { return m_yMaxType; }
            set { m_yMaxType = value; UpdateExtents(); }
        }

        public MinMaxType Y2MaxType
        {
            get { return m_y2MaxType; }
            set { m_y2MaxType = value; UpdateExtents(); }
        }

        /// <summary>
        /// Meaning depends on XMinType: the axis minimum itself for Constant, or an amount added to
        /// the data minimum for Offset; for other types it is not read. The other limit properties
        /// follow the same rule with their own types.
        /// </summary>
        public double XMin
        {
            get { return m_xMin; }
            set { m_xMin = value; UpdateExtents(); }
        }

        public double YMin
        {
            get { return m_yMin; }
            set { m_yMin = value; UpdateExtents(); }
        }

        public double Y2Min
        {
            get { return m_y2Min; }
            set { m_y2Min = value; UpdateExtents(); }
        }

        public double XMax
        {
            get { return m_xMax; }
            set { m_xMax = value; UpdateExtents(); }
        }

        public double YMax
        {
            get { return m_yMax; }
            set { m_yMax = value; UpdateExtents(); }
        }

        public double Y2Max
        {
            get { return m_y2Max; }
            set { m_y2Max = value; UpdateExtents(); }
        }

        /// <summary>
        /// Number of decimal places the X extent is widened to. null disables rounding and turns on
        /// 5% padding, and a negative value rounds to tens, hundreds and so on.
        /// </summary>
        public int? XDecimals
        {
            get { return m_xDecPlaces; }
            set { m_xDecPlaces = value; UpdateExtents(); }
        }

        public int? YDecimals
        {
            get { return m_yDecPlaces; }
            set { m_yDecPlaces = value; UpdateExtents(); }
        }

        /// <summary>
        /// When true, hidden lines still feed UpdateExtents, so toggling visibility does not
        /// rescale the axes.
        /// </summary>
        public bool FixedDim
        {
            get { return m_fixed; }
            set { m_fixed = value; UpdateExtents(); }
        }

        /// <summary>
        /// Each read returns a new value, "0", "1" and so on, so it is only fit for one-time keys.
        /// </summary>
        public string UniqueKey
        {
            get
            {
                return Convert.ToString(m_keyCount++);
            }
        }

        /// <summary>
        /// Each change rewrites the combined description label through SetXYDescription.
        /// </summary>
        public string XDescription
        {
            get { return m_xDescription; }
            set { m_xDescription = value; SetXYDescription(); }
        }

        public string YDescription
        {
            get { return m_yDescription; }
            set { m_yDescription = value; SetXYDescription(); }
        }

        /// <summary>
        /// Example: descriptions "R/G" and "B/G" give "X = R/G, Y = B/G".
        /// </summary>
        private void SetXYDescription()
        {
            XYDescription.Content = string.Format("X = {0}, Y = {1}", m_xDescription, m_yDescription);
        }

        /// <summary>
        /// Returns a new array from the list, so changing the array does not change the control's
        /// gain lines.
        /// </summary>
        public ChartLine[] TriangleGains
        {
            get { return m_triangleMeshGains.ToArray(); }
        }

        /// <summary>
        /// Builds both plot models from scratch: a legend model with two hidden axes whose only
        /// visible content is its legend, and the chart model with X, Y and Y2 axes, the mouse and
        /// key handlers, and the two highlight area series. The legend panel starts hidden.
        /// </summary>
        private void InitializeChart()
        {
            IntegerValues = false;
            m_selectedTriangle = -1;
            SuspendRefresh = true;
            HighlightColor = QCColor.Black;
            m_chartZoomed = false;
            m_colorZones = new KeyValuePairCollection<ColorZoneData, ChartLine>();
           
            m_grayZone = null;
            m_topDown = false;
            m_xMinType = MinMaxType.AutoCalc;
            m_yMinType = MinMaxType.AutoCalc;
            m_xMaxType = MinMaxType.AutoCalc;
            m_yMaxType = MinMaxType.AutoCalc;

            Legend.Model = new PlotModel();

            Legend.Model.Axes.Add(new LinearAxis());
            Legend.Model.Axes.Add(new LinearAxis());

            Legend.Model.Axes[0].IsAxisVisible = false;
            Legend.Model.Axes[1].IsAxisVisible = false;

            // The single legend object that SaveLegend and AddLegendSeries reach as Legends[0].
            Legend.Model.Legends.Add(new OxyPlot.Legends.Legend());
            Legend.Model.Legends[0].LegendPlacement = LegendPlacement.Outside;
            Legend.Model.Legends[0].LegendPosition = LegendPosition.LeftMiddle;
            Legend.Model.IsLegendVisible = true;
            Legend.Model.PlotAreaBorderThickness = new OxyThickness(0);
            Legend.Model.Legends[0].LegendBackground = BACK_COLOR;

            Chart.Model = new PlotModel();

            // The order of these three Adds makes X_AXIS, Y_AXIS and Y2_AXIS equal to 0, 1 and 2.
            Chart.Model.Axes.Add(new LinearAxis());
            Chart.Model.Axes.Add(new LinearAxis());
            Chart.Model.Axes.Add(new LinearAxis());

            Chart.Model.Axes[X_AXIS].Position = AxisPosition.Bottom;
            Chart.Model.Axes[X_AXIS].Title = "";
            Chart.Model.Axes[X_AXIS].TextColor = LABEL_COLOR;
            Chart.Model.Axes[X_AXIS].AxislineColor = LABEL_COLOR;
            Chart.Model.Axes[X_AXIS].TitleColor = LABEL_COLOR;
            Chart.Model.Axes[X_AXIS].AxislineColor = LABEL_COLOR;
            Chart.Model.Axes[X_AXIS].TicklineColor = LABEL_COLOR;
            Chart.Model.Axes[X_AXIS].MajorGridlineColor = LABEL_COLOR;
            Chart.Model.Axes[X_AXIS].MajorGridlineStyle = LineStyle.Solid;
            Chart.Model.Axes[X_AXIS].MinorGridlineStyle = LineStyle.Dot;
            // The transform handlers keep limit lines stretched across the visible range while the
            // user pans or zooms.
            Chart.Model.Axes[X_AXIS].TransformChanged += XAxis_TransformChanged;

            Chart.Model.Axes[Y_AXIS].Position = AxisPosition.Left;
            Chart.Model.Axes[Y_AXIS].Title = "";
            Chart.Model.Axes[Y_AXIS].TextColor = LABEL_COLOR;
            Chart.Model.Axes[Y_AXIS].AxislineColor = LABEL_COLOR;
            Chart.Model.Axes[Y_AXIS].TitleColor = LABEL_COLOR;
            Chart.Model.Axes[Y_AXIS].AxislineColor = LABEL_COLOR;
            Chart.Model.Axes[Y_AXIS].TicklineColor = LABEL_COLOR;
            Chart.Model.Axes[Y_AXIS].MajorGridlineColor = LABEL_COLOR;
            Chart.Model.Axes[Y_AXIS].MajorGridlineStyle = LineStyle.Solid;
            Chart.Model.Axes[Y_AXIS].MinorGridlineStyle = LineStyle.Dot;
            Chart.Model.Axes[Y_AXIS].TransformChanged += YAxis_TransformChanged;

            Chart.Model.Axes[Y2_AXIS].Position = AxisPosition.Right;
            Chart.Model.Axes[Y2_AXIS].Title = "";
            Chart.Model.Axes[Y2_AXIS].TextColor = LABEL_COLOR;
            Chart.Model.Axes[Y2_AXIS].AxislineColor = LABEL_COLOR;
            Chart.Model.Axes[Y2_AXIS].TitleColor = LABEL_COLOR;
            Chart.Model.Axes[Y2_AXIS].AxislineColor = LABEL_COLOR;
            Chart.Model.Axes[Y2_AXIS].TicklineColor = LABEL_COLOR;
            Chart.Model.Axes[Y2_AXIS].MajorGridlineColor = LABEL_COLOR;
            Chart.Model.Axes[Y2_AXIS].MajorGridlineStyle = LineStyle.Solid;
            Chart.Model.Axes[Y2_AXIS].MinorGridlineStyle = LineStyle.Dot;
            Chart.Model.Axes[Y2_AXIS].IsAxisVisible = false;
            // A key on the Y2 axis lets series bind to it, since OxyPlot matches series to axes by
            // key.
            Chart.Model.Axes[Y2_AXIS].Key = "Y2";

            // The chart's built-in legend stays off; entries are shown in the separate Legend
            // model instead.
            Chart.Model.IsLegendVisible = false;
            Chart.Model.PlotAreaBackground = BACK_COLOR;
            Chart.Model.SelectionColor = OxyColors.Red;
            Legend.Model.MouseDown += Legend_MouseDown;
            Chart.Model.KeyDown += Chart_KeyDown;
            Chart.Model.MouseDown += Chart_MouseDown;
            Chart.Model.MouseUp += Chart_MouseUp;
            Chart.Model.MouseMove += Chart_MouseMove;
            Chart.Model.MouseLeave += Chart_MouseLeave;

            // The two highlight series are added before any line. SelectColorZone later moves its
            // own to the end of the list, while the triangle highlight stays below lines added
            // later.
            m_triangleHightlight = new AreaSeries();
            m_triangleHightlight.InterpolationAlgorithm = null;
            m_triangleHightlight.Color = OxyColors.Goldenrod;
            Chart.Model.Series.Add(m_triangleHightlight);

            m_colorZoneHightlight = new AreaSeries();
            m_colorZoneHightlight.InterpolationAlgorithm = null;
            m_colorZoneHightlight.Color = OxyColors.Red;
            Chart.Model.Series.Add(m_colorZoneHightlight);

            m_misleadingData = null;
            m_grayZone = null;
            m_misleadingColor = null;
            m_triangleMesh = null;
            m_greenZone = null;

            m_grayZoneData = null;
            m_triangleMeshData = null;
            m_greenZoneData = null;
            m_movePoint = null;
            m_adjustZone = null;

            m_mouseAction = ChartControl.MouseAction.None;

            // The lists are created here, so the Add methods and handlers use them without null
            // checks.
            m_distanceWeightVectors = new List<ChartLine>();
            m_triangleMeshGains = new List<ChartLine>();
            m_singleDimLines = new List<SingleDimLine>();
            m_connectorLines = new List<ConnectorLine>();
            m_gainVisible = new List<bool>();
            m_legendThreshold = 2;
            RemoveLegend();
            // Setting this back to false performs the first refit and redraw now that both models
            // exist.
            SuspendRefresh = false;
        }

        /// <summary>
        /// Keeps horizontal limit lines spanning the full visible X range during pan and zoom.
        /// </summary>
        private void XAxis_TransformChanged(object sender, EventArgs e)
        {
            Axis xAxis = Chart.Model.Axes[X_AXIS];
            foreach (SingleDimLine line in m_singleDimLines)
            {
                if (line.Horizontal)
                {
                    line.Line.Points[0].Update(xAxis.ActualMinimum, line.Line.Points[0].Y, double.NaN, true);
                    line.Line.Points[1].Update(xAxis.ActualMaximum, line.Line.Points[1].Y, double.NaN, true);
                }
            }
        }

        /// <summary>
        /// Vertical limit lines are stretched to the visible Y range the same way; the single-value
        /// Update overload sets a point's Y, as MoveLine uses it.
        /// </summary>
        private void YAxis_TransformChanged(object sender, EventArgs e)
        {
            Axis yAxis = Chart.Model.Axes[Y_AXIS];
            foreach (SingleDimLine line in m_singleDimLines)
            {
                if (!line.Horizontal)
                {
                    line.Line.Points[0].Update(yAxis.ActualMinimum, true);
                    line.Line.Points[1].Update(yAxis.ActualMaximum, true);
                }
            }
        }

        /// <summary>
        /// Redraws the mesh outline and gain arrows from data. It does nothing until
        /// AddTriangleMesh has created m_triangleMesh. Each triangle uses 4 points and an empty
        /// point, with GroupIndex set to the triangle index.
        /// </summary>
        private void UpdateTriangleMeshInternal(AWBTriangleMesh data, string group)
        {
            if (m_triangleMesh != null)
            {
                DelaunayTriangulator.Triad[] tris = data.Triangles;
                AWBTriangleMesh.GainPoint[] pts = data.Points;
                bool[] ptUsed = new bool[pts.Length];

                m_triangleMesh.Clear();
                for (int i = 0; i < pts.Length; i++)
                {
                    ptUsed[i] = false;
                }

                if (tris != null)
                {
                    int index = 0;
                    foreach (DelaunayTriangulator.Triad t in tris)
                    {
                        AWBTriangleMesh.GainPoint a = pts[t.a];
                        AWBTriangleMesh.GainPoint b = pts[t.b];
                        AWBTriangleMesh.GainPoint c = pts[t.c];

                        ptUsed[t.a] = true;
                        ptUsed[t.b] = true;
                        ptUsed[t.c] = true;

                        // Each mesh point carries the triangle index as its group and the mesh
                        // point index as its point index; Delete, dragging and tooltips read that
                        // point index.
                        m_triangleMesh.AddPoint(null, new PointD(a.RG, a.BG), null, null, false, index, t.a);
                        m_triangleMesh.AddPoint(null, new PointD(b.RG, b.BG), null, null, false, index, t.b);
                        m_triangleMesh.AddPoint(null, new PointD(c.RG, c.BG), null, null, false, index, t.c);
                        m_triangleMesh.AddPoint(null, new PointD(a.RG, a.BG), null, null, false, index, t.a);
                        m_triangleMesh.AddEmptyPoint();
                        index++;
                    }
                }

                // Gain lines past MaxGainCount are removed from the chart but remain in the list,
                // so their indexes stay aligned with gain regions.
                for (int i = 0; i < m_triangleMeshGains.Count; i++)
                {
                    ChartLine gLine = m_triangleMeshGains[i];
                    if (gLine != null)
                    {
                        gLine.Clear();
                        if (i >= data.MaxGainCount)
                            RemoveLine(gLine);
                    }
                }

                // Only missing gain lines are created; existing ones were cleared above and are
                // reused with their legend entries.
                for (int i = 0; i < data.MaxGainCount; i++)
                {
                    // Visibility per gain region lasts across rebuilds. A new region starts
                    // visible.
                    if (m_gainVisible.Count < i + 1)
                    {
                        m_gainVisible.Add(true);
                    }

                    if (i >= m_triangleMeshGains.Count)
                    {
                        // With a single gain region, the line gets a plain title and the caller's
                        // group. Several regions get numbered titles under a shared group.
                        if (data.MaxGainCount > 1)
                        {
                            m_triangleMeshGains.Add(AddLine(LineType.ColorZoneAWB, m_gainColor, m_gainColor, "Triangle Gains Region " + (i + 1).ToString(), MarkerType.Star, 3, group == null ? "Triangle Gains" : group));
                            m_triangleMeshGains[i].Show = m_gainVisible[i];
                        }
                        else
                        {
                            m_triangleMeshGains.Add(AddLine(LineType.ColorZoneAWB, m_gainColor, m_gainColor, "Triangle Gains ", MarkerType.Star, 3, group));
                            m_triangleMeshGains[i].Show = m_gainVisible[i];
                        }
                    }
                }

                for (int i = 0; i < pts.Length; i++)
                {
                    // Points used by no triangle are still drawn on their own, so they can be
                    // selected and deleted.
                    if (!ptUsed[i])
                    {
                        m_triangleMesh.AddPoint(null, new PointD(pts[i].RG, pts[i].BG), null, null, false, -1, i);
                        m_triangleMesh.AddEmptyPoint();
                    }

                    for (int j = 0; j < pts[i].Gains.Length; j++)
                    {
                        // Only gains other than 1.0/1.0 get an arrow, drawn from the point to the
                        // arrow tip.
                        if (pts[i].Gains[j].RGain != 1.0 || pts[i].Gains[j].BGain != 1.0)
                        {
                            // The arrow head is computed from m_triangleMeshData rather than data;
                            // UpdateTriangleMesh sets both to the same object before calling this
                            // method.
                            PointD[] arrowHead = m_triangleMeshData.CalculateGainArrowHead(i, j);
                            if (arrowHead != null)
                            {
                                m_triangleMeshGains[j].AddPoint(null, new PointD(pts[i].RG, pts[i].BG), null, null, false, -1, i);
                                m_triangleMeshGains[j].AddPoint(null, new PointD(arrowHead[ARROW_TIP_POINT].X, arrowHead[ARROW_TIP_POINT].Y), null, null, false, -1, i);
                                m_triangleMeshGains[j].AddEmptyPoint();
                            }
                        }
                    }
                }

                Refresh();
            }
        }

        /// <summary>
        /// Euclidean distance between (x1, y1) and (x2, y2); for example (0, 0) to (3, 4) gives 5.
        /// </summary>
        private double Distance(double x1, double y1, double x2, double y2)
        {
             double dy = y2 - y1;
             double dx = x2 - x1;
             return Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
        }

        /// <summary>
        /// name is split on '&gt;' into nested groups, for example "A&gt;B" is group B inside group
        /// A. Only top-level groups are looked up in the legend series. Missing groups are created.
        /// </summary>
        private LegendGroup GetGroup(string name)
        {
            string[] names = name.Split('>');
            LegendGroup group = null;

            for (int i = 0; group == null && i < Legend.Model.Series.Count; i++)
            {
                if (Legend.Model.Series[i].Tag is LegendGroup && (Legend.Model.Series[i].Tag as LegendGroup).Name == names[0])
                {
                    group = Legend.Model.Series[i].Tag as LegendGroup;
                }
            }

            if (group == null)
            {
                group = new LegendGroup(Legend.Model, names[0]);
            }
            if (group != null)
            {
                LegendGroup child = null;
                // Example: "A>B>C" finds or creates A among the legend series, then B inside A,
                // then C inside B, and returns C.
                for (int i = 1; i < names.Length; i++)
                {
                    foreach (object o in group.Children)
                    {
                        if (o is LegendGroup && (o as LegendGroup).Name == names[i])
                        {
                            child = o as LegendGroup;
                            break;
                        }
                    }
                    if (child == null)
                    {
                        child = new LegendGroup(Legend.Model, names[i]);
                        group.AddGroup(child);
                    }
                    if (child != null)
                    {
                        group = child;
                    }
                }
            }

            return group;
        }

        /// <summary>
        /// Puts the line in its legend group when a group is named, and adds the line's own legend
        /// series in every case. Naming any group moves the legend to the top left.
        /// </summary>
        private void AddLegendSeries(ChartLine line, string group = null)
        {
            if (group != null)
            {
                line.LegendGroup = GetGroup(group);
                line.LegendGroup.AddLine(line);
                Legend.Model.Legends[0].LegendPosition = LegendPosition.TopLeft;
            }
            Legend.Model.Series.Add(line.Legend);
            Legend.InvalidatePlot(true);
        }

        /// <summary>
        /// Shows the splitter and legend columns of ChartTable at 5 and 100 pixels wide, then sizes
        /// the legend to its entries.
        /// </summary>
        private void AddLegend()
        {
            ChartSplitter.Visibility = Visibility.Visible;
            Legend.Visibility = Visibility.Visible;
            this.ChartTable.ColumnDefinitions[1].Width = new GridLength(5);
            this.ChartTable.ColumnDefinitions[2].Width = new GridLength(100);
            Legend.InvalidatePlot(true);
            ResizeLegend();
        }

        /// <summary>
        /// Collapses the splitter and legend columns to zero width and hides both controls.
        /// </summary>
        private void RemoveLegend()
        {
            ChartSplitter.Visibility = Visibility.Collapsed;
            Legend.Visibility = Visibility.Collapsed;
            this.ChartTable.ColumnDefinitions[1].Width = new GridLength(0);
            this.ChartTable.ColumnDefinitions[2].Width = new GridLength(0);
            Legend.InvalidatePlot(true);
            ResizeLegend();
        }

        /// <summary>
        /// Widens [min, max] outward to the given number of decimal places. With places 2, min
        /// 1.234 gives round(1.229, 2) = 1.23 and max 1.236 gives 1.24. With places -1, db = 0.1,
        /// so min 123 gives 120 and max 127 gives 130.
        /// </summary>
        private void AdjustMinMax(Axis axis, ref double min, ref double max, int? places)
        {
            if (places != null)
            {
                double db = Math.Pow(10, (int)places);
                if (places < 0)
                {
                    min = Math.Round((min * db) - 0.5, 0) / db;
                    max = Math.Round((max * db) + 0.5, 0) / db;
                }
                else
                {
                    double delta = 0.5 / db;
                    min = Math.Round(min - delta, (int)places);
                    max = Math.Round(max + delta, (int)places);
                }
            }
        }

        /// <summary>
        /// Does nothing while zoomed. Otherwise it fits the axes to the data of visible lines, or
        /// of all lines when FixedDim is set. Misleading rectangles are left out of the fit.
        /// </summary>
        public void UpdateExtents()
        {
            if (!m_chartZoomed)
            {
                double xMin = double.MaxValue;
                double yMin = double.MaxValue;
                double y2Min = double.MaxValue;
                // The maxima start at 0, so data that is entirely negative still gets 0 as its
                // maximum.
                double xMax = 0;
                double yMax = 0;
                double y2Max = 0;
                foreach (OxyPlot.Series.Series series in Chart.Model.Series)
                {
                    if (series.Tag != null && ((m_misleadingColor == null || series != m_misleadingColor.Series)) && (series.IsVisible || FixedDim))
                    {
                        ChartLine line = (ChartLine)series.Tag;
                        SingleDimLine sdLine = m_singleDimLines.Find(x => x.Line == line);

                        foreach (ChartPoint point in line.Points)
                        {
                            if (!point.IsEmpty)
                            {
                                // Horizontal limit lines span the current X axis, so they must not
                                // feed the X extent. Vertical ones likewise skip the Y extent.
                                if (sdLine == null || !sdLine.Horizontal)
                                {
                                    if (point.X < xMin)
                                        xMin = point.X;
                                }
                                if (sdLine == null || !sdLine.Horizontal)
                                {
                                    if (point.X > xMax)
                                        xMax = point.X;
                                }
                                if (line.Y2)
                                {
                                    if (sdLine == null || sdLine.Horizontal)
                                    {
                                        if (point.Y < y2Min)
                                            y2Min = point.Y;
                                    }
                                    if (sdLine == null || sdLine.Horizontal)
                                    {
                                        if (point.Y > y2Max)
                                            y2Max = point.Y;
                                    }
                                }
                                else
                                {
                                    if (sdLine == null || sdLine.Horizontal)
                                    {
                                        if (point.Y < yMin)
                                            yMin = point.Y;
                                    }
                                    if (sdLine == null || sdLine.Horizontal)
                                    {
                                        if (point.Y > yMax)
                                            yMax = point.Y;
                                    }
                                }
                            }
                        }
                    }
                }

                // With no usable point, each minimum falls back to 0 while the maxima are still 0,
                // so the range ends up 0 to 1 after the widening below.
                if (xMin == double.MaxValue)
                    xMin = 0;
                if (yMin == double.MaxValue)
                    yMin = 0;
                if (y2Min == double.MaxValue)
                    y2Min = 0;

                Axis xAxis = Chart.Model.Axes[X_AXIS];
                Axis yAxis = Chart.Model.Axes[Y_AXIS];
                Axis y2Axis = Chart.Model.Axes[Y2_AXIS];

                AdjustMinMax(xAxis, ref xMin, ref xMax, XDecimals);
                AdjustMinMax(yAxis, ref yMin, ref yMax, YDecimals);
                // The Y2 axis shares the Y decimal setting.
                AdjustMinMax(y2Axis, ref y2Min, ref y2Max, YDecimals);

                // Example with Offset: data minimum 2 and XMin -0.5 give axis minimum 1.5. The
                // data value is the one already rounded by AdjustMinMax.
                if (XMinType == MinMaxType.Constant)
                {
                    xAxis.Minimum = XMin;
                }
                else if (XMinType == MinMaxType.Offset)
                {
                    xAxis.Minimum = xMin + XMin;
                }
                else if (XDecimals == null)
                {
                    // With no rounding, 5% of the range is added as padding. Example: X data 1..3
                    // gives minimum 0.9. The maximum uses the padded minimum, so it becomes 3 +
                    // 2.1 * 0.05 = 3.105.
                    xAxis.Minimum = xMin - (xMax - xMin) * 0.05;
                }
                else
                {
                    xAxis.Minimum = xMin;
                }

                if (YMinType == MinMaxType.Constant)
                {
                    yAxis.Minimum = YMin;
                }
                else if (YMinType == MinMaxType.Offset)
                {
                    yAxis.Minimum = yMin + YMin;
                }
                else if (YDecimals == null)
                {
                    yAxis.Minimum = yMin - (yMax - yMin) * 0.05;
                }
                else
                {
                    yAxis.Minimum = yMin;
                }

                if (Y2MinType == MinMaxType.Constant)
                {
                    y2Axis.Minimum = Y2Min;
                }
                else if (Y2MinType == MinMaxType.Offset)
                {
                    y2Axis.Minimum = y2Min + Y2Min;
                }
                else if (YDecimals == null)
                {
                    y2Axis.Minimum = y2Min - (y2Max - y2Min) * 0.05;
                }
                else
                {
                    y2Axis.Minimum = y2Min;
                }

                if (XMaxType == MinMaxType.Constant)
                {
                    xAxis.Maximum = XMax;
                }
                else if (XMaxType == MinMaxType.Offset)
                {
                    xAxis.Maximum = xMax + XMax;
                }
                else if (XDecimals == null)
                {
                    xAxis.Maximum = xMax + (xMax - xAxis.Minimum) * 0.05;
                }
                else
                {
                    xAxis.Maximum = xMax;
                }

                if (YMaxType == MinMaxType.Constant)
                {
                    yAxis.Maximum = YMax;
                }
                else if (YMaxType == MinMaxType.Offset)
                {
                    yAxis.Maximum = yMax + YMax;
                }
                else if (YDecimals == null)
                {
                    yAxis.Maximum = yMax + (yMax - yAxis.Minimum) * 0.05;
                }
                else
                {
                    yAxis.Maximum = yMax;
                }

                if (Y2MaxType == MinMaxType.Constant)
                {
                    y2Axis.Maximum = Y2Max;
                }
                else if (Y2MaxType == MinMaxType.Offset)
                {
                    y2Axis.Maximum = y2Max + Y2Max;
                }
                else if (YDecimals == null)
                {
                    y2Axis.Maximum = y2Max + (y2Max - y2Axis.Minimum) * 0.05;
                }
                else
                {
                    y2Axis.Maximum = y2Max;
                }

                // An empty or one-valued range is widened to 1 unit, so the axis never has zero
                // span.
                if (yAxis.Maximum <= yAxis.Minimum)
                    yAxis.Maximum = yAxis.Minimum + 1;
                if (y2Axis.Maximum <= y2Axis.Minimum)
                    y2Axis.Maximum = y2Axis.Minimum + 1;
                if (xAxis.Maximum <= xAxis.Minimum)
                    xAxis.Maximum = xAxis.Minimum + 1;
            }
        }

        /// <summary>
        /// Expands or collapses a legend group, resizes the legend for its new entry count and
        /// redraws.
        /// </summary>
        private void ToggleGroupOpen(LegendGroup group)
        {
            if (group != null)
            {
                group.ToggleOpen();
                ResizeLegend();
                Refresh();
            }
        }

        private void ToggleGroupShow(LegendGroup group)
        {
            if (group != null)
            {
                //When toggling the group visibility even if every child of the group are visible we still need to toggle
                group.ToggleShow();
            }
        }

        /// <summary>
        /// Call this after a line's Show changes. It records gain-region visibility, clears
        /// selections on a hidden line, refreshes group check states, and refits the axes.
        /// </summary>
        public void UpdateLineVisibility(ChartLine legendLine)
        {
            if (m_triangleMeshGains != null)
            {
                for (int i = 0; i < m_triangleMeshGains.Count; i++)
                {
                    // Visibility is stored by region index, so UpdateTriangleMeshInternal can
                    // restore it when the gain line is recreated.
                    if (m_triangleMeshGains[i] == legendLine)
                    {
                        m_gainVisible[i] = legendLine.Show;
                        break;
                    }
                }
            }

            if (!legendLine.Show)
            {
                legendLine.ClearHighlightPoints();
                if (legendLine == m_triangleMesh)
                    SelectTriangle(-1, 0, 0);
                else if (legendLine == m_misleadingColor)
                    SelectMisleadingColorRect(-1, 0, 0, QCColor.Red);
            }

            foreach (OxyPlot.Series.Series s in Legend.Model.Series)
            {
                if (s.Tag is LegendGroup)
                {
                    ((LegendGroup)s.Tag).UpdateShowState();
                }
            }
            Legend.InvalidatePlot(true);
            Refresh();

            // The zone highlight is cleared on every visibility change, not only when a zone line
            // is hidden.
            SelectColorZone(null, -1, 0, 0, QCColor.Red);
            UpdateExtents();
        }

        /// <summary>
        /// Flips the line's Show flag; a null line is ignored.
        /// </summary>
        public void ToggleSeries(ChartLine legendLine)
        {
            if (legendLine != null)
                legendLine.Show = !legendLine.Show;
        }

        private void ErrorBeep()
        {
            System.Media.SystemSounds.Asterisk.Play();
        }

        /// <summary>
        /// Rebuilds the mesh from the changed data, then redraws the triangle highlight for the
        /// stored index. SelectTriangle also raises TriangleSelected, here with RG and BG of 0.
        /// </summary>
        private void Data_PointModified(object sender, AWBTriangleMesh.PointModifiedData point)
        {
            UpdateTriangleMesh((AWBTriangleMesh)sender, m_triangleMeshGroup);
            SelectTriangle(m_selectedTriangle, 0, 0);
        }

        /// <summary>
        /// Rebuilds the mesh only; the triangle selection is left to the caller, such as
        /// Chart_KeyDown, which clears it after a removal.
        /// </summary>
        private void Data_TriangleModified(object sender, EventArgs args)
        {
            UpdateTriangleMesh((AWBTriangleMesh)sender, m_triangleMeshGroup);
        }

        /// <summary>
        /// Ctrl+Z asks the mesh to undo and beeps if nothing could be undone. Delete removes the
        /// selected mesh point, or else the selected triangle, and beeps when neither is selected.
        /// </summary>
        private void Chart_KeyDown(object sender, OxyKeyEventArgs e)
        {
            if (e.IsControlDown)
            {
                if (e.Key == OxyKey.Z)
                {
                    if (m_triangleMeshData == null || !m_triangleMeshData.Undo())
                    {
                        ErrorBeep();
                    }
                }
            }
            else if (e.Key == OxyKey.Delete)
            {
                if (m_selectedPoint != null && m_selectedPoint.Line == m_triangleMesh)
                {
                    m_triangleMeshData.RemovePoint(m_selectedPoint.PointIndex);
                    m_selectedPoint = null;
                    // Point, triangle, zone and control highlights are all cleared once the point
                    // is removed from the mesh.
                    SelectPoints(null);
                    SelectTriangle(-1, 0, 0);
                    HighlightControlPoint(null);
                }
                else
                {
                    if (m_selectedTriangle != -1)
                    {
                        m_triangleMeshData.RemoveTriangle(m_selectedTriangle);
                        SelectTriangle(-1, 0, 0);
                    }
                    else
                    {
                        ErrorBeep();
                    }
                }
            }
        }

        /// <summary>
        /// Modifiers choose the action. Ctrl adds a mesh point. Alt sets the gain of the nearest
        /// point for the first visible region. Shift starts a drag of a zone corner, mesh point or
        /// gain arrow. No modifier edits a control point, drags a limit line, or starts a selection
        /// rectangle.
        /// </summary>
        private void Chart_MouseDown(object sender, OxyMouseDownEventArgs e)
        {
            if (e.ChangedButton == OxyMouseButton.Left)
            {
                // p is converted on the primary Y axis only, so mesh and gain edits work in the
                // primary axis' units.
                DataPoint p = Axis.InverseTransform(e.Position, Chart.Model.Axes[X_AXIS], Chart.Model.Axes[Y_AXIS]);
                m_selectedPoint = null;
                // Every left press clears the point and triangle selection before the new action
                // is chosen.
                m_selectedTriangle = -1;
                OxyRect area = Chart.Model.PlotArea;
                // A press outside the plot area, such as on an axis label, starts no action but
                // has already cleared the point and triangle selection, and is still marked
                // handled below.
                if (area.Contains(e.Position.X, e.Position.Y))
                {
                    ChartPoint cp = PointHitTest(e.Position);
                    SingleDimLine ch = SDLineHitTest(e.Position);
                    if (e.IsControlDown)
                    {
                        if (m_triangleMesh != null && m_triangleMesh.Series.IsVisible && m_triangleMeshData != null)
                        {
                            SelectTriangle(-1, 0, 0);
                            SelectPoints(null);
                            HighlightControlPoint(null);
                            m_triangleMeshData.AddPoint(p.X, p.Y);
                        }
                    }
                    else if (e.IsAltDown)
                    {
                        if (m_triangleMesh != null && m_triangleMeshGains != null)
                        {
                            int region = -1;
                            for (int i = 0; region < 0 && i < m_triangleMeshGains.Count; i++)
                            {
                                if (m_triangleMeshGains[i] != null && m_triangleMeshGains[i].Series.IsVisible)
                                    region = i;
                            }
                            if (region >= 0)
                            {
                                AWBTriangleMesh.GainPoint gp = m_triangleMeshData.FindClosePoint(p.X, p.Y);
                                if (gp != null)
                                {
                                    m_triangleMeshData.AdjustGains(gp.Index, region, p.X, p.Y, true);
                                }
                            }
                        }
                    }
                    else if (e.IsShiftDown)
                    {
                        if (cp != null && cp.Line.Series.IsVisible)
                        {
                            // A point that belongs to a registered color zone starts a zone-corner
                            // drag, ahead of mesh points and gain arrows.
                            KeyValuePair<ColorZoneData, ChartLine> pair = m_colorZones.Find(cp.Line);
                            if (pair.Key != null)
                            {
                                m_movePoint = cp;
                                m_mouseAction = MouseAction.AdjustZone;
                                m_adjustZone = pair.Key;
                            }
                            else if (m_triangleMesh != null && cp.Line.Series == m_triangleMesh.Series)
                            {
                                m_movePoint = cp;
                                m_mouseAction = MouseAction.MovePoint;
                                SelectTriangle(-1, 0, 0);
                                SelectPoints(null);
                                HighlightControlPoint(null);
                            }
                            else if (m_triangleMeshGains != null)
                            {
                                for (int i = 0; i < m_triangleMeshGains.Count; i++)
                                {
                                    // Points.Length > 1 requires the gain line to hold at least
                                    // one drawn arrow.
                                    if (m_triangleMeshGains[i] != null && cp.Line == m_triangleMeshGains[i] && m_triangleMeshGains[i].Points.Length > 1)
                                    {
                                        m_movePoint = cp;
                                        m_gainRegion = i;
                                        m_mouseAction = MouseAction.AdjustGain;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (cp != null && cp.Control && (cp.Line.XEditable || cp.Line.YEditable))
                        {
                            m_movePoint = cp;
                            m_mouseAction = MouseAction.Edit;

                            HighlightControlPoint(m_movePoint);

                            if (PointsSelected != null)
                                PointsSelected(this, new ChartPoint[] { cp });
                        }
                        else if (ch != null && ch.Editable)
                        {
                            m_pointSelect = false;
                            m_moveLine = ch;

                            // A leftover Edit point is reported to listeners as ended, with null,
                            // before the line drag replaces it.
                            if (m_movePoint != null && m_mouseAction == MouseAction.Edit && PointsSelected != null)
                                PointsSelected(this, null);

                            m_movePoint = null;
                            m_mouseAction = MouseAction.MoveLine;
                        }
                        else
                        {
                            m_pointSelect = true;
                            m_mouseStart = e.Position;
                        }
                    }
                }

                // Marking every left press handled keeps OxyPlot's own left-button behavior from
                // running alongside these actions.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Finishes a drag with final = true, or resolves a click or a rectangle selection. It
        /// always resets the mouse state afterwards.
        /// </summary>
        private void Chart_MouseUp(object sender, OxyMouseEventArgs e)
        { 
            {
                if (m_movePoint != null || m_moveLine != null)
                {
                    // Final positions use the primary Y axis. The Edit action has no final step
                    // here; its moves were applied during MouseMove.
                    DataPoint p = Axis.InverseTransform(e.Position, Chart.Model.Axes[X_AXIS], Chart.Model.Axes[Y_AXIS]);
                    if (m_mouseAction == MouseAction.MovePoint)
                    {
                        m_triangleMeshData.MovePoint(m_movePoint.PointIndex, p.X, p.Y, true);
                    }
                    else if (m_mouseAction == MouseAction.MoveLine)
                    {
                        MoveLine(m_moveLine, p.X, p.Y, true);
                    }
                    else if (m_mouseAction == MouseAction.AdjustGain)
                    {
                        m_triangleMeshData.AdjustGains(m_movePoint.PointIndex, m_gainRegion, p.X, p.Y, true);
                    }
                    else if (m_mouseAction == MouseAction.AdjustZone)
                    {
                        // The point's Tag holds the ColorZone given when BuildColorZoneLine added
                        // it, and PointIndex is the corner index.
                        m_adjustZone.MovePoint((ColorZone)m_movePoint.Tag, m_movePoint.PointIndex, p.X, p.Y, true);
                    }

                    if (m_movePoint != null && m_mouseAction == MouseAction.Edit && PointsSelected != null)
                        PointsSelected(this, null);

                    m_movePoint = null;
                    m_moveLine = null;
                }
                else if (m_pointSelect)
                {
                    // An exception anywhere in the selection is caught and ignored; the mouse
                    // state is still reset by the cancel call below.
                    try
                    {
                        List<ChartPoint> points = new List<ChartPoint>();
                        DataPoint start = Axis.InverseTransform(m_mouseStart, Chart.Model.Axes[X_AXIS], Chart.Model.Axes[Y_AXIS]);
                        DataPoint end = Axis.InverseTransform(e.Position, Chart.Model.Axes[X_AXIS], Chart.Model.Axes[Y_AXIS]);
                        DataPoint start2 = Axis.InverseTransform(m_mouseStart, Chart.Model.Axes[X_AXIS], Chart.Model.Axes[Y2_AXIS]);
                        DataPoint end2 = Axis.InverseTransform(e.Position, Chart.Model.Axes[X_AXIS], Chart.Model.Axes[Y2_AXIS]);

                        // Both corner pairs are normalized so that start has the smaller X and Y.
                        // Y2 gets its own pair because the same pixels map to different values on
                        // that axis.
                        if (end.X < start.X)
                        {
                            double temp = start.X;
                            start = new DataPoint(end.X, start.Y);
                            end = new DataPoint(temp, end.Y);
                        }
                        if (end.Y < start.Y)
                        {
                            double temp = start.Y;
                            start = new DataPoint(start.X, end.Y);
                            end = new DataPoint(end.X, temp);
                        }
                        if (end2.X < start2.X)
                        {
                            double temp = start2.X;
                            start2 = new DataPoint(end2.X, start2.Y);
                            end2 = new DataPoint(temp, end2.Y);
                        }
                        if (end2.Y < start2.Y)
                        {
                            double temp = start2.Y;
                            start2 = new DataPoint(start2.X, end2.Y);
                            end2 = new DataPoint(end2.X, temp);
                        }

                        bool clicked = false;
                        // A release within 3 pixels of the press counts as a click, not a
                        // rectangle. This matches the threshold for showing the rectangle in
                        // Chart_MouseMove.
                        if (Math.Abs(e.Position.X - m_mouseStart.X) <= 3)
                        {
                            if (Math.Abs(e.Position.Y - m_mouseStart.Y) <= 3)
                            {
                                clicked = true;
                                ChartPoint cp = PointHitTest(e.Position);
                                bool pointClicked = false;
                                if (cp != null)
                                {
                                    SelectPoints(null);
                                    HighlightControlPoint(null);
                                    ChartLine line = cp.Line;
                                    // Click coordinates are reported on the axis that the clicked
                                    // line uses.
                                    DataPoint p = line.Y2 ? start2 : start;
                                    if (line == m_misleadingColor)
                                    {
                                        SelectMisleadingColorRect(cp.GroupIndex, p.X, p.Y, line.Color);
                                    }
                                    else if (line == m_triangleMesh)
                                    {
                                        m_selectedPoint = cp;

                                        points.Add(cp);
                                        line.HighlightTrianglePoint(cp.PointIndex);
                                    }
                                    else
                                    {
                                        KeyValuePair<ColorZoneData, ChartLine> pair = m_colorZones.Find(line);
                                        if (pair.Key != null)
                                        {
                                            SelectColorZone(pair.Value, cp.GroupIndex, p.X, p.Y, line.Color);
                                        }
                                        else
                                        {
                                            points.Add(cp);
                                            line.HighlightPoints(points.ToArray(), line == m_triangleMesh, false);
                                            SetSelectedPointsStatus(points.ToArray());
                                        }
                                    }
                                }
                                else
                                {
                                    // With no point under the cursor, a click inside a visible
                                    // misleading rectangle selects it, else a click inside a
                                    // visible mesh triangle selects that triangle, else all
                                    // selections are cleared.
                                    int misleadingIndex = -1;
                                    if (m_misleadingData != null && m_misleadingColor != null && m_misleadingColor.Series.IsVisible)
                                    {
                                        DataPoint p = m_misleadingColor.Y2 ? start2 : start;
                                        misleadingIndex = m_misleadingData.Data.Find((float)p.X, (float)p.Y);
                                    }

                                    if (misleadingIndex >= 0)
                                    {
                                        DataPoint p = m_misleadingColor.Y2 ? start2 : start;
                                        SelectMisleadingColorRect(misleadingIndex, p.X, p.Y, m_misleadingColor.Color);
                                    }
                                    else if (m_triangleMeshData != null && m_triangleMesh != null && m_triangleMesh.Series.IsVisible)
                                    {
                                        DataPoint p = m_triangleMesh.Y2 ? start2 : start;
                                        int triangle = -1;
                                        if (m_triangleMeshData != null)
                                        {
                                            triangle = m_triangleMeshData.FindTriangle(p.X, p.Y);
                                        }
                                        if (triangle >= 0)
                                            SelectTriangle(triangle, p.X, p.Y);
                                        else
                                            pointClicked = true;
                                    }
                                    else
                                    {
                                        pointClicked = true;
                                        SelectColorZone(null, -1, 0, 0, QCColor.Red);
                                    }
                                }
                                // Here pointClicked means a click on empty space: every selection
                                // kind is cleared and listeners get null.
                                if (pointClicked)
                                {
                                    SelectPoints(null);
                                    SelectTriangle(-1, 0, 0);
                                    SelectMisleadingColorRect(-1, 0, 0, QCColor.Red);
                                    HighlightControlPoint(null);

                                    if (PointsSelected != null)
                                        PointsSelected(this, null);
                                }
                            }
                        }

                        if (!clicked)
                        {
                            SelectPoints(null);
                            HighlightControlPoint(null);

                            // Rectangle selection tests each visible tagged line against the
                            // rectangle converted on that line's own Y axis.
                            for (int i = 0; i < Chart.Model.Series.Count; i++)
                            {
                                OxyPlot.Series.Series series = Chart.Model.Series[i];
                                if (series.Tag != null && series.IsVisible)
                                {
                                    ChartLine line = (ChartLine)series.Tag;
                                    DataPoint sp = line.Y2 ? start2 : start;
                                    DataPoint ep = line.Y2 ? end2 : end;
                                    List<ChartPoint> subset = new List<ChartPoint>();
           
                                    foreach (ChartPoint cp in line.Points)
                                    {
                                        if (cp != null && cp.X >= sp.X && cp.X <= ep.X && cp.Y >= sp.Y && cp.Y <= ep.Y)
                                        {
                                            // For misleading rectangles and mesh triangles, the
                                            // whole group of a hit point is added.
                                            if (line == m_misleadingColor || line == m_triangleMesh)
                                            {
                                                ChartLine.AddPointGroup(ref points, cp);
                                                ChartLine.AddPointGroup(ref subset, cp);
                                            }
                                            else
                                            {
                                                points.Add(cp);
                                                subset.Add(cp);
                                            }
                                        }
                                    }

                                    if (subset.Count> 0)
                                        line.HighlightPoints(subset.ToArray(), false, false);
                                }
                            }
                        }
                        // After a click, points holds at most the clicked point; after a
                        // rectangle, every enclosed point. Listeners receive an empty array, not
                        // null, when nothing was caught.
                        SetSelectedPointsStatus(points.ToArray());

                        if (PointsSelected != null)
                            PointsSelected(this, points.ToArray());
                    }
                    catch { }
                }

                // The cancel resets the point drag and selection flags and hides the rectangle;
                // m_moveLine was already cleared above if a drag had run.
                Chart_MouseCancel(sender, null);
            }
        }

        /// <summary>
        /// Returns text for a single point. Several points on one line give count and averages.
        /// Points from different lines, or none, give null.
        /// </summary>
        private string GetSelectionTooltip(List<ChartPoint> points)
        {
            string tooltip = null;
            if (points.Count == 1)
            {
                tooltip = GetSelectionTooltip(points[0]);
            }
            else if (points.Count > 0)
            {
                ChartLine line = points[0].Line;
                double sumX = 0;
                double sumY = 0;

                foreach (ChartPoint point in points)
                {
                    if (point.Line != line)
                    {
                        line = null;
                        break;
                    }
                    sumX += point.X;
                    sumY += point.Y;
                }
                if (line != null)
                {
                    // Example: points (1, 2) and (3, 4) on one line give Count: 2, Avg X: 2.00000,
                    // Avg Y: 3.00000.
                    tooltip = "Selected Points: Line: " + line.Title + ", Count: " + points.Count + ", Avg X: " + (sumX / points.Count).ToString("n5") + ", Avg Y: " + (sumY / points.Count).ToString("n5");
                }
            }
            return tooltip;
        }

        /// <summary>
        /// Prefixes the point's hover text so the status line marks it as a selection.
        /// </summary>
        private string GetSelectionTooltip(ChartPoint point)
        {
            return "Selected Point: " + GetToolTipText(point);
        }

        /// <summary>
        /// Shows the selection rectangle, cursor shapes, hover text and coordinates while inside
        /// the plot. It then applies any drag in progress with final = false, so the data can treat
        /// it as a preview.
        /// </summary>
        private void Chart_MouseMove(object sender, OxyMouseEventArgs e)
        {
            OxyRect area = Chart.Model.PlotArea;
            if (area.Contains(e.Position.X, e.Position.Y))
            {
                if (m_pointSelect)
                {
                    try
                    {
                        double left = Math.Min(e.Position.X, m_mouseStart.X);
                        double top = Math.Min(e.Position.Y, m_mouseStart.Y);

                        double w = Math.Abs(e.Position.X - m_mouseStart.X);
                        double h = Math.Abs(e.Position.Y - m_mouseStart.Y);
                        if (w > 3 || h > 3)
                        {
                            SelectionRectangle.Visibility = Visibility.Visible;
                            SelectionRectangle.Width = w;
                            SelectionRectangle.Height = h;
                            Canvas.SetLeft(SelectionRectangle, left);
                            Canvas.SetTop(SelectionRectangle, top);
                        }
                        else
                        {
                            SelectionRectangle.Visibility = Visibility.Collapsed;
                        }
                    }
                    catch { }
                }

                DataPoint p = Axis.InverseTransform(e.Position, Chart.Model.Axes[X_AXIS], Chart.Model.Axes[Y_AXIS]);
                DataPoint p2 = Axis.InverseTransform(e.Position, Chart.Model.Axes[X_AXIS], Chart.Model.Axes[Y2_AXIS]);
                string x;
                string y;
                string y2;

                if (IntegerValues)
                {
                    x = ((int)p.X).ToString();
                    y = ((int)p.Y).ToString();
                    y2 = ((int)p2.Y).ToString();
                }
                else
                {
                    x = p.X.ToString();
                    y = p.Y.ToString();
                    y2 = p2.Y.ToString();
                }

                ChartPoint pguh = PointHitTest(e.Position);
                SingleDimLine ch = SDLineHitTest(e.Position);
                // An editable limit line under the cursor takes the label and cursor, unless the
                // hit point is a control point, which wins.
                if ((pguh == null || !pguh.Control) && ch != null && ch.Editable)
                {
                    if (ch.Horizontal)
                    {
                        Mouse.OverrideCursor = System.Windows.Input.Cursors.SizeNS;
                        PointInfoLabel.Text = "Horizontal Limit Line, Y = " + ch.Line.Points[0].Y.ToString("N5");
                    }
                    else
                    {
                        Mouse.OverrideCursor = System.Windows.Input.Cursors.SizeWE;
                        PointInfoLabel.Text = "Vertical Limit Line, X = " + ch.Line.Points[0].X.ToString("N5");
                    }
                }
                else if (pguh != null)
                {
                    // The stored selection text is shown in place of the hovered point's own
                    // tooltip while a selection exists.
                    string selectText = m_selectionTooltip;
                    if (selectText == null)
                        selectText = GetToolTipText(pguh);
                    if (selectText != null)
                    {
                        PointInfoLabel.Text = selectText;
                    }
                    else if (m_triangleMesh != null && m_triangleMesh.Series.IsVisible)
                    {
                        // GetToolTipText returns null only for an empty point, and then the mesh
                        // triangle under the cursor is described instead.
                        int triangle = m_triangleMeshData.FindTriangle(p.X, p.Y);
                        if (triangle >= 0)
                            PointInfoLabel.Text = "AWB Traingle: Index = " + triangle + ", A = " + m_triangleMeshData.Triangles[triangle].a + ", B = " +
                                    m_triangleMeshData.Triangles[triangle].b + ", C = " + m_triangleMeshData.Triangles[triangle].c;
                        else
                            PointInfoLabel.Text = "";
                    }

                    if (pguh.Control && (pguh.Line.XEditable || pguh.Line.YEditable))
                    {
                        if (pguh.Line.XEditable && pguh.Line.YEditable)
                            Mouse.OverrideCursor = System.Windows.Input.Cursors.SizeAll;
                        else if (pguh.Line.XEditable)
                            Mouse.OverrideCursor = System.Windows.Input.Cursors.SizeWE;
                        else if (pguh.Line.YEditable)
                            Mouse.OverrideCursor = System.Windows.Input.Cursors.SizeNS;
                    }
                    else
                    {
                        // Color-zone points show the move cursor only while Shift is held,
                        // matching the Shift press that starts a zone-corner drag.
                        if (m_colorZones.Find(pguh.Line).Key != null)
                        {
                            if (e.IsShiftDown)
                            {
                                Mouse.OverrideCursor = System.Windows.Input.Cursors.SizeAll;
                            }
                            else
                                Mouse.OverrideCursor = null;
                        }
                        else
                        {
                            Mouse.OverrideCursor = null;
                        }
                    }
                }
                else
                {
                    Mouse.OverrideCursor = null;
                    PointInfoLabel.Text = m_selectionTooltip;
                }

                // Coordinates are cut to 6 digits after the decimal point. The text is truncated,
                // not rounded.
                int xdot = x.IndexOf('.');
                int ydot = y.IndexOf('.');
                int y2dot = y2.IndexOf('.');
                // Example: "0.123456789" is shown as "0.123456", and text without a '.' is shown
                // whole.
                if (xdot == -1)
                    XPositionLabel.Content = x;
                else
                    XPositionLabel.Content = x.Substring(0, Math.Min(x.Length, xdot + 7));
                if (ydot == -1)
                    YPositionLabel.Content = y;
                else
                    YPositionLabel.Content = y.Substring(0, Math.Min(y.Length, ydot + 7));
                if (y2dot == -1)
                    Y2PositionLabel.Content = y2;
                else
                    Y2PositionLabel.Content = y2.Substring(0, Math.Min(y2.Length, y2dot + 7));
            }

            // Drag previews run for any position, even outside the plot area, as long as a drag is
            // active.
            if (m_movePoint != null || m_moveLine != null)
            {
                DataPoint p = Axis.InverseTransform(e.Position, Chart.Model.Axes[X_AXIS], Chart.Model.Axes[Y_AXIS]);
                if (m_mouseAction == MouseAction.MovePoint)
                {
                    m_triangleMeshData.MovePoint(m_movePoint.PointIndex, p.X, p.Y, false);
                }
                else if (m_mouseAction == MouseAction.MoveLine)
                {
                    MoveLine(m_moveLine, p.X, p.Y, false);
                }
                else if (m_mouseAction == MouseAction.AdjustGain)
                {
                    m_triangleMeshData.AdjustGains(m_movePoint.PointIndex, m_gainRegion, p.X, p.Y, false);
                }
                else if (m_mouseAction == MouseAction.AdjustZone)
                {
                    m_adjustZone.MovePoint((ColorZone)m_movePoint.Tag, m_movePoint.PointIndex, p.X, p.Y, false);
                }
                else if (m_mouseAction == MouseAction.Edit)
                {
                    // Edit drags convert with the Y2 axis when the line belongs to it, and a
                    // coordinate that is not editable keeps the point's current value.
                    if (m_movePoint.Line.Y2)
                        p = Axis.InverseTransform(e.Position, Chart.Model.Axes[X_AXIS], Chart.Model.Axes[Y2_AXIS]);
                    double x = m_movePoint.Line.XEditable ? p.X : m_movePoint.X;
                    double y = m_movePoint.Line.YEditable ? p.Y : m_movePoint.Y;

                    MoveControlPoint(m_movePoint, x, y, true);
                }
            }
        }

        /// <summary>
        /// Leaving the view ends a point drag or selection through the cancel path, without the
        /// final update MouseUp would make.
        /// </summary>
        private void Chart_MouseLeave(object sender, EventArgs e)
        {
            Chart_MouseCancel(sender, e);
        }

        /// <summary>
        /// Passes null so SaveChart asks for a file name.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            SaveChart(null);
        }

        private void ZoomOut_Click(object sender, EventArgs e)
        {
            ZoomOut();
        }

        private void ZoomIn_Click(object sender, EventArgs e)
        {
            ZoomIn();
        }

        private void Zoom100_Click(object sender, EventArgs e)
        {
            Zoom100();
        }

        /// <summary>
        /// Ending an edit drag reports an empty selection. m_moveLine is left unchanged here.
        /// </summary>
        private void Chart_MouseCancel(object sender, EventArgs e)
        {
            if (m_movePoint != null && m_mouseAction == MouseAction.Edit && PointsSelected != null)
                PointsSelected(this, null);
            m_movePoint = null;
            m_pointSelect = false;
            Mouse.OverrideCursor = null;

            SelectionRectangle.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// A click on a legend entry toggles that line or group: OxyPlot's legend has already
        /// flipped the entry's visibility, so the entry that no longer matches its line or group is
        /// the one clicked.
        /// </summary>
        private void Legend_MouseDown(object sender, OxyMouseDownEventArgs e)
        {
            if (e.ChangedButton == OxyMouseButton.Left)
            {
                for (int i = 0; i < Legend.Model.Series.Count; i++)
                {
                    // Each entry's Tag is either a LegendGroup or a ChartLine; the first entry
                    // whose visibility differs from its group or line state is the one clicked,
                    // and only that one is toggled.
                    if (Legend.Model.Series[i].RenderInLegend && Legend.Model.Series[i].IsVisible != (Legend.Model.Series[i].Tag is LegendGroup ? ((LegendGroup)Legend.Model.Series[i].Tag).ShowState : ((ChartLine)Legend.Model.Series[i].Tag).Show))
                    {
                        if (Legend.Model.Series[i].Tag is LegendGroup)
                        {
                            ToggleGroupShow((LegendGroup)Legend.Model.Series[i].Tag);
                        }
                        else
                        {
                            ToggleSeries(Legend.Model.Series[i].Tag as ChartLine);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Input to SelectPoints: the title of a line and the indexes of its points to highlight.
        /// </summary>
        public class SelectPointsClass
        {
            public string LineTitle;
            public int[] PointIndexes;

            public SelectPointsClass(string lineTitle, int[] pointIndexes)
            {
                LineTitle = lineTitle;
                PointIndexes = pointIndexes;
            }
        }

        /// <summary>
        /// Payload of TriangleSelected and ZoneSelected: the selected index, -1 when cleared, and
        /// the data coordinates of the click.
        /// </summary>
        public class SelectedData
        {
            public int Index;
            public double RG;
            public double BG;

            public SelectedData(int index, double rg, double bg)
            {
                Index = index;
                RG = rg;
                BG = bg;
            }
        }

        /// <summary>
        /// One grid cell for the grid-stat methods: chromaticity position, display color, weights
        /// and grid offsets. The plotting methods treat RG or BG of zero or less as an invalid
        /// cell.
        /// </summary>
        public struct GridStats
        {
            public double RG;
            public double BG;
            public QCColor Color;
            public double Distance;
            public int CCT;
            public double IlluminantWV;
            public double DistanceWV;
            public double TotalWV;
            public double Depth;
            public int Confidence;
            public int AFSelection;
            public int HOffset;
            public int VOffset;
            public bool DepthInfoValid;
            
            /// <summary>
            /// Constructor without depth data; DepthInfoValid stays false, so tooltips leave the
            /// depth fields out.
            /// </summary>
            public GridStats(double rg, double bg, QCColor color, double distance, int cct, double illuminantWV, double distanceWV, double totalWV, int hOffset, int voffset)
            {
                RG = rg;
                BG = bg;
                Color = color;
                Distance = distance;
                CCT = cct;
                IlluminantWV = illuminantWV;
                DistanceWV = distanceWV;
                TotalWV = totalWV;
                Depth = 0;
                Confidence = 0;
                AFSelection = 0;
                HOffset = hOffset;
                VOffset = voffset;
                DepthInfoValid = false;
            }

            /// <summary>
            /// Constructor with depth data; it sets DepthInfoValid so tooltips include depth,
            /// confidence and AF selection.
            /// </summary>
            public GridStats(double rg, double bg, QCColor color, double distance, int cct, double illuminantWV, double distanceWV, double totalWV, double depth, int confidence, int afSelection, int hOffset, int voffset)
            {
                RG = rg;
                BG = bg;
                Color = color;
                Distance = distance;
                CCT = cct;
                IlluminantWV = illuminantWV;
                DistanceWV = distanceWV;
                TotalWV = totalWV;
                Depth = depth;
                Confidence = confidence;
                AFSelection = afSelection;
                HOffset = hOffset;
                VOffset = voffset;
                DepthInfoValid = true;
            }
        }



        /// <summary>
        /// Limit-line record: the two-point line, its orientation, whether it can be dragged, its
        /// free range with NaN for unbounded, and the neighbouring limit lines that bound it in
        /// MoveLine.
        /// </summary>
        private class SingleDimLine
        {
            public ChartLine Line;
            public bool Horizontal;
            public bool Editable;
            public double Minimum;
            public double Maximum;
            public SingleDimLine LowerLimitLine;
            public SingleDimLine UpperLimitLine;

            public SingleDimLine(ChartLine line, bool horizontal, bool editable, double min, double max)
            {
                Line = line;
                Horizontal = horizontal;
                Editable = editable;
                Minimum = min;
                Maximum = max;

                LowerLimitLine = null;
                UpperLimitLine = null;
            }
        }

        /// <summary>
        /// Connector record: the two limit lines its ends sit on, its stored ranges, and
        /// neighbouring connectors whose matching ends bound it in MoveControlPoint.
        /// </summary>
        private class ConnectorLine
        {
            public ChartLine Line;
            public bool Editable;
            public double LowerMinimum;
            public double LowerMaximum;
            public double UpperMinimum;
            public double UpperMaximum;
            public SingleDimLine LowerSDLine;
            public SingleDimLine UpperSDLine;
            public ConnectorLine UpperLimitLine;
            public ConnectorLine LowerLimitLine;

            public ConnectorLine(ChartLine line, SingleDimLine lowerSDLine, SingleDimLine upperSDLine, bool editable, double lowerMin, double lowerMax, double upperMin, double upperMax)
            {
                Line = line;
                Editable = editable;
                LowerMinimum = lowerMin;
                LowerMaximum = lowerMax;
                UpperMinimum = upperMin;
                UpperMaximum = upperMax;

                LowerSDLine = lowerSDLine;
                UpperSDLine = upperSDLine;
                UpperLimitLine = null;
                LowerLimitLine = null;
            }
        }

        /// <summary>
        /// Misleading-color data together with the scale Delta that turns its half sizes into chart
        /// units.
        /// </summary>
        private class MisleadingData
        {
            public MisleadingColorZone Data;
            public double Min;
            public double Max;
            public double Delta;
            public int NumGridPoints;

            public MisleadingData(MisleadingColorZone data, double min, double max, int numGridPoints)
            {
                Data = data;
                Min = min;
                Max = max;
                NumGridPoints = numGridPoints;
                // The span is divided by NumGridPoints + 0.5. Example: min 0, max 2, 3 grid points
                // gives 2 / 3.5 ≈ 0.5714.
                Delta = (max - min) / (numGridPoints + 0.5);
            }
        }
        #region "Helper methods for converting colors and markers"

        /// <summary>
        /// Channel-by-channel conversions between the control's color type and OxyPlot's color
        /// type, alpha included.
        /// </summary>
        private static OxyColor FromColor(QCColor color)
        {
            return OxyColor.FromArgb(color.A, color.R, color.G, color.B);
        }
        private static QCColor FromColor(OxyColor color)
        {
            return new QCColor(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Maps the control's marker enum to OxyPlot's marker type; a value with no case maps to
        /// None.
        /// </summary>
        private OxyPlot.MarkerType GetMarkerType(MarkerType type)
        {
            OxyPlot.MarkerType ret = OxyPlot.MarkerType.None;
            switch (type)
            {
                case MarkerType.None:
                    ret = OxyPlot.MarkerType.None;
                    break;
                case MarkerType.Circle:
                    ret = OxyPlot.MarkerType.Circle;
                    break;
                case MarkerType.X:
                    ret = OxyPlot.MarkerType.Cross;
                    break;
                case MarkerType.Diamond:
                    ret = OxyPlot.MarkerType.Diamond;
                    break;
                case MarkerType.Plus:
                    ret = OxyPlot.MarkerType.Plus;
                    break;
                case MarkerType.Square:
                    ret = OxyPlot.MarkerType.Square;
                    break;
                case MarkerType.Triangle:
                    ret = OxyPlot.MarkerType.Triangle;
                    break;
                case MarkerType.Star:
                    ret = (OxyPlot.MarkerType)9;
                    break;
            }

            return ret;
        }
        #endregion


        /// <summary>
        /// All highlighted points share one overlay series. It is removed and re-added so it stays
        /// on top, and the threshold rises by one so the legend count does not change.
        /// </summary>
        internal void HighlightPoint(ChartPoint point, double size)
        {
            if (m_highlight == null)
            {
                m_highlight = new ScatterSeries();
                m_highlight.MarkerFill = ChartControl.FromColor(HighlightColor);
                m_highlight.MarkerStroke = m_highlight.MarkerFill;
                m_highlight.MarkerType = OxyPlot.MarkerType.Circle;
                // Marker size comes from the first highlighted point's line, and later points
                // share it.
                m_highlight.MarkerSize = point.Line.MarkerSize + 2;
            }
            else
            {
                Chart.Model.Series.Remove(m_highlight);
                m_legendThreshold--;
            }
            Chart.Model.Series.Add(m_highlight);
            m_legendThreshold++;
            // The ChartPoint is kept in the scatter point's Tag, which PointHitTest and
            // RemoveHighlightedPoint rely on.
            m_highlight.Points.Add(new ScatterPoint(point.X, point.Y, size, 0, point));
            Refresh();
        }

        /// <summary>
        /// Removes the first overlay point tagged with point; the overlay series stays in the chart
        /// even when it becomes empty.
        /// </summary>
        internal void RemoveHighlightedPoint(ChartPoint point)
        {
            if (m_highlight != null)
            {
                for (int i = 0; i < m_highlight.Points.Count; i++)
                {
                    if (m_highlight.Points[i].Tag == point)
                    {
                        m_highlight.Points.RemoveAt(i);
                        break;
                    }
                }
                Refresh();
            }
        }

        /// <summary>
        /// All control points share one overlay series, whose marker style comes from the first
        /// call.
        /// </summary>
        internal void ControlPoint(ChartPoint point, QCColor color, MarkerType marker, double size)
        {
            if (m_control == null)
            {
                m_control = new ScatterSeries();
                m_control.MarkerFill = ChartControl.FromColor(color);
                m_control.MarkerStroke = ChartControl.FromColor(color);
                m_control.MarkerType = GetMarkerType(marker);
                m_control.MarkerSize = point.Line.MarkerSize + 2;
                // Single selection mode lets HighlightControlPoint mark one control point at a
                // time.
                m_control.SelectionMode = OxyPlot.SelectionMode.Single;
            }
            else
            {
                Chart.Model.Series.Remove(m_control);
                m_legendThreshold--; //Reduce the legend count due to above removal
            }
            Chart.Model.Series.Add(m_control);
            m_legendThreshold++; //Increase the legend count due to above addition
            m_control.Points.Add(new ScatterPoint(point.X, point.Y, size, double.NaN, point));
            Refresh();
        }

        /// <summary>
        /// Removes the first control-overlay point tagged with point and redraws; the overlay
        /// series itself stays.
        /// </summary>
        internal void RemoveControlPoint(ChartPoint point)
        {
            if (m_control != null)
            {
                for (int i = 0; i < m_control.Points.Count; i++)
                {
                    if (m_control.Points[i].Tag == point)
                    {
                        m_control.Points.RemoveAt(i);
                        break;
                    }
                }
                Refresh();
            }
        }

        /// <summary>
        /// Moves line as a preview, final false, through a new SingleDimLine built from the
        /// arguments. The wrapper has no limit links and matches no registered connector, so only
        /// min and max bound it and no connector follows.
        /// </summary>
        public void MoveCurrentLine(ChartLine line, bool horizental, bool editable, double min, double max, double x, double y)
        {
            SingleDimLine sdl = new SingleDimLine(line, horizental, editable, min, max);
            MoveLine(sdl, x, y, false);
        }

        /// <summary>
        /// A line moving up or down stops at its linked limit line. Otherwise it stays within
        /// Minimum..Maximum, where NaN means unbounded. After the move, the connector endpoints
        /// tied to this line follow it.
        /// </summary>
        private void MoveLine(SingleDimLine line, double x, double y, bool final)
        {
            if (line != null)
            {
                if (line.Horizontal)
                {
                    // When a limit line lies in the direction of travel, Minimum and Maximum are
                    // not checked. Example: a horizontal line at 1.0 with an upper limit at 1.5
                    // follows y 1.2 but ignores y 1.6 and stays where it was.
                    if (y > line.Line.Points[0].Y && line.UpperLimitLine != null && line.UpperLimitLine.Horizontal)
                    {
                        if (y <= line.UpperLimitLine.Line.Points[0].Y)
                        {
                            line.Line.Points[0].Update(y, final);
                            line.Line.Points[1].Update(y, final);
                        }
                    }
                    else if (y < line.Line.Points[0].Y && line.LowerLimitLine != null && line.LowerLimitLine.Horizontal)
                    {
                        if (y >= line.LowerLimitLine.Line.Points[0].Y)
                        {
                            line.Line.Points[0].Update(y, final);
                            line.Line.Points[1].Update(y, final);
                        }
                    }
                    else if ((double.IsNaN(line.Minimum) || y >= line.Minimum) && (double.IsNaN(line.Maximum) || y <= line.Maximum))
                    {
                        line.Line.Points[0].Update(y, final);
                        line.Line.Points[1].Update(y, final);
                    }                    
                }
                else
                {
                    if (x > line.Line.Points[0].X && line.UpperLimitLine != null && !line.UpperLimitLine.Horizontal)
                    {
                        if (x <= line.UpperLimitLine.Line.Points[0].X)
                        {
                            line.Line.Points[0].Update(x, line.Line.Points[0].Y, double.NaN, final);
                            line.Line.Points[1].Update(x, line.Line.Points[1].Y, double.NaN, final);
                        }
                    }
                    else if (x < line.Line.Points[0].X && line.LowerLimitLine != null && !line.LowerLimitLine.Horizontal)
                    {
                        if (x >= line.LowerLimitLine.Line.Points[0].X)
                        {
                            line.Line.Points[0].Update(x, line.Line.Points[0].Y, double.NaN, final);
                            line.Line.Points[1].Update(x, line.Line.Points[1].Y, double.NaN, final);
                        }
                    }
                    else if ((double.IsNaN(line.Minimum) || x >= line.Minimum) && (double.IsNaN(line.Maximum) || x <= line.Maximum))
                    {
                        line.Line.Points[0].Update(x, line.Line.Points[0].Y, double.NaN, final);
                        line.Line.Points[1].Update(x, line.Line.Points[1].Y, double.NaN, final);
                    }
                }

                // Connector ends on this line take the line's new coordinate without a curve
                // refit. An end moves only if it is in the control overlay, since MoveControlPoint
                // searches that overlay.
                foreach (ConnectorLine connector in m_connectorLines)
                {
                    if (connector.LowerSDLine == line)
                    {
                        if (line.Horizontal)
                        {
                            MoveControlPoint(connector.Line.Points[0], connector.Line.Points[0].X, line.Line.Points[0].Y, false);
                        }
                        else
                        {
                            MoveControlPoint(connector.Line.Points[0], line.Line.Points[0].X, connector.Line.Points[0].Y, false);
                        }
                    }
                    else if (connector.UpperSDLine == line)
                    {
                        if (line.Horizontal)
                        {
                            MoveControlPoint(connector.Line.Points[1], connector.Line.Points[1].X, line.Line.Points[1].Y, false);
                        }
                        else
                        {
                            MoveControlPoint(connector.Line.Points[1], line.Line.Points[1].X, connector.Line.Points[1].Y, false);
                        }
                    }
                }

                Refresh();
            }
        }

        /// <summary>
        /// Inserts the point in X order, unless a point with the same X is already there.
        /// </summary>
        internal void AddDataPoint(List<DataPoint> list, ChartPoint cp)
        {
            // Example: a list with X values 1 and 3 and a point at X 2 becomes 1, 2, 3; a later
            // point at X 3 is dropped.
            if (list.FindIndex(x => x.X == cp.X) < 0)
            {
                int i = 0;
                while (i < list.Count && list[i].X < cp.X)
                    i++;
                list.Insert(i, new DataPoint(cp.X, cp.Y));
            }
        }

        /// <summary>
        /// Marks point as the selected item of the control overlay, or clears the overlay selection
        /// for null. A point not found in the overlay leaves the selection as it is.
        /// </summary>
        internal void HighlightControlPoint(ChartPoint point)
        {
            if (m_control != null)
            {
                if (point == null)
                {
                    m_control.Unselect();
                }
                else
                {
                    for (int i = 0; i < m_control.Points.Count; i++)
                    {
                        if (m_control.Points[i] != null && m_control.Points[i].Tag == point)
                        {
                            m_control.SelectItem(i);
                            break;
                        }
                    }
                }
                Refresh();
            }
        }

        /// <summary>
        /// Moves a control point, constrained by its line. Plain lines keep X between the
        /// neighbouring points so the order stays intact, and Y passes through ValidateYValue.
        /// Connectors are held between their neighbouring connector lines.
        /// </summary>
        internal void MoveControlPoint(ChartPoint point, double x, double y, bool recalulateCurve = true)
        {
            if (m_control != null)
            {
                ConnectorLine cLine = m_connectorLines.Find(itr => itr.Line == point.Line);

                for (int i = 0; i < m_control.Points.Count; i++)
                {
                    if (m_control.Points[i].Tag == point)
                    {
                        ScatterPoint pt = m_control.Points[i];
                        if (pt == null)
                            break;
                        ChartPoint cp = (ChartPoint)pt.Tag;
                        ChartLine line = cp.Line;
                        double ux;

                        if (line.XEditable && cLine == null)
                        {
                            // Example: a point at line index 2 whose neighbours are at X 1.0 and
                            // 2.0, asked to go to X 2.5, is held at 2.0.
                            if (cp.LineIndex > 0 && x < line.Points[cp.LineIndex - 1].X)
                                x = line.Points[cp.LineIndex - 1].X;
                            else if (cp.LineIndex < line.Points.Length - 1 && x > line.Points[cp.LineIndex + 1].X)
                                x = line.Points[cp.LineIndex + 1].X;
                        }
                        if (line.YEditable && cLine == null)
                        {
                            y = cp.ValidateYValue(y);
                        }

                        // For connectors, point.LineIndex, 0 or 1, picks the matching end of the
                        // neighbouring connector, so lower ends are bounded by lower ends and
                        // upper ends by upper ends.
                        if (cLine != null)
                        {
                            if (cLine.LowerLimitLine != null)
                            {
                                if (cLine.LowerSDLine.Horizontal)
                                {
                                    if (x < cLine.LowerLimitLine.Line.Points[point.LineIndex].X)
                                        x = cLine.LowerLimitLine.Line.Points[point.LineIndex].X;
                                }
                                else
                                {
                                    if (y < cLine.LowerLimitLine.Line.Points[point.LineIndex].Y)
                                        y = cLine.LowerLimitLine.Line.Points[point.LineIndex].Y;
                                }
                            }
                            if (cLine.UpperLimitLine != null)
                            {
                                if (cLine.UpperSDLine.Horizontal)
                                {
                                    if (x > cLine.UpperLimitLine.Line.Points[point.LineIndex].X)
                                        x = cLine.UpperLimitLine.Line.Points[point.LineIndex].X;
                                }
                                else
                                {
                                    if (y > cLine.UpperLimitLine.Line.Points[point.LineIndex].Y)
                                        y = cLine.UpperLimitLine.Line.Points[point.LineIndex].Y;
                                }
                            }
                        }
                        
                        ChartPoint data = (ChartPoint)pt.Tag;
                        PointD? u = null;
                        // Update may adjust the position. The value it returns is used for the
                        // overlay marker.
                        if (data != null)
                            u = data.Update(x, y, double.NaN, true);
                        if (u != null)
                        {
                            x = u.Value.X;
                            y = u.Value.Y;
                        }

                        // The overlay point is replaced with a new one at the final position,
                        // keeping its size, value and Tag.
                        m_control.Points[i] = new ScatterPoint(x, y, pt.Size, pt.Value, pt.Tag);
                        // For curve lines, a spline is fitted through the control points and both
                        // ends. The ends and each interior point then take the Y of the nearest
                        // spline sample in X.
                        if (recalulateCurve && line.Type == LineType.Curve)
                        {
                            List<DataPoint> lp = new List<DataPoint>();
                            foreach (ScatterPoint p in m_control.Points)
                            {
                                AddDataPoint(lp, (ChartPoint)p.Tag);
                            }
                            AddDataPoint(lp, line.Points[0]);
                            AddDataPoint(lp, line.Points[line.Points.Length - 1]);

                            // The spline uses tension 0.5, an open curve and tolerance 0.25; lp is
                            // already sorted by X because AddDataPoint inserts in order.
                            OxyPlot.CanonicalSpline c = new OxyPlot.CanonicalSpline(0.5);
                            List<DataPoint> sp = c.CreateSpline(lp, false, 0.25);

                            ChartPoint cp0 = line.Points[0];
                            {
                                DataPoint newY = sp[0];
                                cp0.Update(newY.Y, true);
                                ChartPoint cpN = line.Points[line.Points.Length - 1];
                                newY = sp[sp.Count - 1];
                                cpN.Update(newY.Y, true);

                                int spi = 1;
                                ux = line.Points[1].X;
                                newY = sp[1];
                                double ur = Math.Abs(ux - newY.X);
                                for (int ci = 1; ci < line.Points.Length - 1; ci++)
                                {
                                    // The walk stops once the spline samples run out, leaving
                                    // later interior points unchanged.
                                    if (spi >= sp.Count - 1)
                                        break;

                                    ux = line.Points[ci].X;
                                    newY = sp[spi + 1];
                                    double dr = Math.Abs(ux - newY.X);
                                    if (ur < dr)
                                    {
                                        line.Points[ci].Update(sp[spi].Y, true);
                                        ur = double.MaxValue;
                                        continue;
                                    }
                                    ur = dr;
                                    spi++;
                                }
                            }
                        }

                        break;
                    }
                }

                Refresh();
            }
        }

        /// <summary>
        /// Keeps the plot view the same size as the selection canvas, so the selection rectangle's
        /// canvas position matches the plot's screen coordinates.
        /// </summary>
        private void SelectionCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Chart.Width = SelectionCanvas.ActualWidth;
            Chart.Height = SelectionCanvas.ActualHeight;
        }

        /// <summary>
        /// Groups are set directly. Lines are only toggled when needed, so each change goes through
        /// ToggleSeries once.
        /// </summary>
        private void EnableAll_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < Legend.Model.Series.Count; i++)
            {
                if (Legend.Model.Series[i].Tag is LegendGroup)
                {
                    ((LegendGroup)Legend.Model.Series[i].Tag).ShowState = true;
                }
                else
                {
                    if (!((ChartLine)Legend.Model.Series[i].Tag).Show)
                        ToggleSeries((ChartLine)Legend.Model.Series[i].Tag);
                }
            }
        }

        /// <summary>
        /// Mirror of EnableAll_Click: groups are set hidden directly, and only lines still shown
        /// are toggled off.
        /// </summary>
        private void DisableAll_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < Legend.Model.Series.Count; i++)
            {
                if (Legend.Model.Series[i].Tag is LegendGroup)
                {
                    ((LegendGroup)Legend.Model.Series[i].Tag).ShowState = false;
                }
                else
                {
                    if (((ChartLine)Legend.Model.Series[i].Tag).Show)
                        ToggleSeries((ChartLine)Legend.Model.Series[i].Tag);
                }
            }
        }

        /// <summary>
        /// Each legend series takes about 20 pixels. The legend is never narrower than 200 pixels
        /// or shorter than the viewer, so the scroll viewer scrolls when there are more entries.
        /// </summary>
        private void ResizeLegend()
        {
            // Example: 30 entries need 600 pixels, so in a 400-pixel viewer the legend is 600 high
            // and scrolls, while 10 entries get 394.
            double height = Legend.Model.Series.Count * 20;
            Legend.Width = (LegendScroll.ActualWidth > 200 ? LegendScroll.ActualWidth - 6 : 200);
            Legend.Height = height > LegendScroll.ActualHeight - 6 ? height : LegendScroll.ActualHeight - 6;
            Legend.InvalidatePlot(true);
        }

        /// <summary>
        /// Refits the legend size whenever its scroll viewer is resized.
        /// </summary>
        private void ScrollViewer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ResizeLegend();
        }
    }
}
