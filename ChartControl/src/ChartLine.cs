/*
 * Wraps one data line of a chart as two OxyPlot series: one draws the points, and a second one
 * exists only to show the line's entry in the legend. The constructor picks the series classes
 * from the line type, and every later property setter casts both series back to those classes, so
 * the type is fixed for the object's lifetime. Points are kept twice, as ChartPoint objects in a
 * list and as entries in the OxyPlot series, always at the same index, so a ChartPoint's LineIndex
 * can address its series entry. Adding points, changing visibility and highlighting call back into
 * the owning ChartControl to refresh extents, visibility and the selection status.
 */
using System;
using System.Collections.Generic;
using OxyPlot;
using OxyPlot.Series;

using Parameter = RalnoZa.Parameter;

namespace RalnoZa
{
    public class ChartLine
    {
        #region Constructor

        public ChartLine(ChartControl chart, string title, LineType type, MarkerType markerType, QCColor color, QCColor legendColor, bool yAxis2)
        {            
            // Loads the two embedded checkbox images into OxyImage objects kept in m_checked and
            // m_unchecked.
            System.Reflection.Assembly _assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream _checkedStream = _assembly.GetManifestResourceStream("RalnoZa.Resources.checkbox-checked_414445-embedded.png");
            System.IO.Stream _uncheckedStream = _assembly.GetManifestResourceStream("RalnoZa.Resources.checkbox-unchecked_414445-embedded.png");
            m_checked = new OxyImage(_checkedStream);
            m_unchecked = new OxyImage(_uncheckedStream);

            m_chart = chart;
            m_type = type;
            m_points = new List<ChartPoint>();
            m_yAxis2 = yAxis2;
            // Area lines draw through an AreaSeries, but their legend uses a ScatterSeries so the
            // legend can show a marker while the area itself draws none.
            if (type == LineType.Area)
            {
                var series = new AreaSeries();
                // Canonical spline interpolation smooths the area outline between data points.
                series.InterpolationAlgorithm = InterpolationAlgorithms.CanonicalSpline;
                m_series = series;
                m_legend = new OxyPlot.Series.ScatterSeries();
            }
            else if (type == LineType.Bar)
            {
                m_series = new OxyPlot.Series.LinearBarSeries();
                m_legend = new LinearBarSeries();
                // The "Y2" key binds the data series to the secondary Y axis; the legend series is
                // left on the default axis. The Area branch sets no key.
                if (yAxis2) (m_series as LinearBarSeries).YAxisKey = "Y2";
            }
            else if (type == LineType.Scatter)
            {
                m_series = new OxyPlot.Series.ScatterSeries();
                m_legend = new OxyPlot.Series.ScatterSeries();
                if (yAxis2) (m_series as ScatterSeries).YAxisKey = "Y2";
            }
            else
            {
                m_series = new OxyPlot.Series.LineSeries();
                m_legend = new OxyPlot.Series.LineSeries();
                if (yAxis2) (m_series as LineSeries).YAxisKey = "Y2";
            }

            // These setters run after the series exist because each one casts m_series and
            // m_legend according to m_type.
            Color = color;
            LegendColor = legendColor;
            Marker = markerType;
            EditMarker = MarkerType.Diamond;
            EditMarkerSize = 3;

            m_series.Title = title;
            m_legend.Title = title;

            // Tagging both OxyPlot series with this object lets code that holds only a series get
            // back to its ChartLine.
            m_series.Tag = this;
            m_legend.Tag = this;

            m_highlighted = null;
            // Setting Show last also calls ChartControl.UpdateLineVisibility, so the chart learns
            // about the line once it is fully built.
            Show = true;
        }

        #endregion

        #region Fields

        private const string CHECKED_STRING = "[x] ";
        private const string UNCHECKED_STRING = "[ ] ";
        /// <summary>
        /// Outline width used for every visible marker and for custom star markers.
        /// </summary>
        private const double MARKER_STROKE_THICKNESS = 0.5;

        /// <summary>
        /// The series that draws the data; its concrete class depends on m_type.
        /// </summary>
        private Series m_series;
        /// <summary>
        /// Separate series shown only as the legend entry; for Area lines it is a ScatterSeries,
        /// otherwise the same class as m_series.
        /// </summary>
        private Series m_legend;        
        private LineType m_type;
        private MarkerType m_marker;
        private ChartControl m_chart;
        /// <summary>
        /// Points currently highlighted or selected; null when nothing is highlighted.
        /// </summary>
        private ChartPoint[] m_highlighted;
        /// <summary>
        /// ChartPoint objects in the same order as the entries of m_series, so that a list index
        /// equals a series index.
        /// </summary>
        private List<ChartPoint> m_points;
        private OxyImage m_checked;
        private OxyImage m_unchecked;
        /// <summary>
        /// True when the data series is drawn against the "Y2" axis.
        /// </summary>
        private bool m_yAxis2;

        #endregion

        #region Properties

        /// <summary>
        /// The title is stored on both series, so the data series and the legend entry always show
        /// the same name.
        /// </summary>
        public string Title
        {
            get { return m_series.Title; }

            set
            {
                m_series.Title = value;
                m_legend.Title = value;
                // Assigning Show to itself re-runs its setter, which makes the chart refresh the
                // line's visibility after the title change.
                Show = Show;
            }
        }

        /// <summary>
        /// Prefixes the title with the names of every enclosing legend group, outermost first:
        /// title "T" in group "B" whose parent is "A" gives "B.T" and then "A.B.T".
        /// </summary>
        public string TooltipTitle
        {
            get
            {
                string str = Title;
                for (LegendGroup grp = LegendGroup; grp != null; grp = grp.Parent)
                {
                    str = grp.Name + "." + str;
                }

                return str;
            }            
        }

        public Series Series
        {
            get { return m_series; }
        }

        public Series Legend
        {
            get { return m_legend; }
        }

        public ChartControl Chart
        {
            get { return m_chart; }
        }

        public LineType Type
        {
            get { return m_type; }
        }

        public bool Y2
        {
            get { return m_yAxis2; }
        }

        /// <summary>
        /// Returns a new array copy each time, so changing the array does not change the line, and
        /// each access costs a copy.
        /// </summary>
        public ChartPoint[] Points
        {
            get { return m_points.ToArray(); }
        }

        /// <summary>
        /// Only line-type series have a stroke thickness; for bars and scatter the getter returns 0
        /// and the setter does nothing. An AreaSeries is a LineSeries in OxyPlot, so area lines use
        /// this value too.
        /// </summary>
        public double LineThickness
        {
            get 
            {
                if (!(m_series is LineSeries)) return 0;

                return (m_series as LineSeries).StrokeThickness;
            }

            set
            {
                if (m_series is LineSeries)
                {
                    (m_series as LineSeries).StrokeThickness = value;
                }                
            }
        }

        public bool XEditable { get; set; }
        public bool YEditable { get; set; }
        public MarkerType EditMarker { get; set; }
        public int EditMarkerSize { get; set; }

        /// <summary>
        /// Bar lines never show markers: the stored marker is forced to None and the series are
        /// left unchanged.
        /// </summary>
        public MarkerType Marker
        {
            get { return m_marker; }

            set
            {
                if (m_type == LineType.Bar)
                {
                    m_marker = MarkerType.None;
                    return;
                }

                m_marker = value;

                // Star uses a custom outline built by CreateStarMarker instead of OxyPlot's
                // built-in marker.
                if (value == MarkerType.Star) CreateStarMarker();
                else if (m_type == LineType.Area)
                {
                    (m_series as AreaSeries).MarkerType = OxyPlot.MarkerType.None;
                    (m_legend as ScatterSeries).MarkerType = GetMarkerType(value);
                }
                else if (m_type == LineType.Scatter)
                {
                    // A scatter series with no marker would draw nothing, so "None" becomes a
                    // small 1.5-size square with no outline.
                    if (value == MarkerType.None)
                    {
                        (m_series as ScatterSeries).MarkerType = OxyPlot.MarkerType.Square;
                        (m_legend as ScatterSeries).MarkerType = OxyPlot.MarkerType.Square;
                        (m_series as ScatterSeries).MarkerSize = 1.5;
                        (m_legend as ScatterSeries).MarkerSize = 1.5;
                        (m_series as ScatterSeries).MarkerStrokeThickness = 0;
                        (m_legend as ScatterSeries).MarkerStrokeThickness = 0;
                    }
                    else
                    {
                        (m_series as ScatterSeries).MarkerType = GetMarkerType(value);
                        (m_legend as ScatterSeries).MarkerType = GetMarkerType(value);
                        (m_series as ScatterSeries).MarkerStrokeThickness = MARKER_STROKE_THICKNESS;
                        (m_legend as ScatterSeries).MarkerStrokeThickness = MARKER_STROKE_THICKNESS;
                    }
                }
                else
                {
                    (m_series as LineSeries).MarkerType = GetMarkerType(value);
                    (m_legend as LineSeries).MarkerType = GetMarkerType(value);
                    // With no marker the outline thickness is set to 0, otherwise to the shared
                    // marker stroke thickness.
                    if (value == MarkerType.None)
                    {
                        (m_series as LineSeries).MarkerStrokeThickness = 0;
                        (m_legend as LineSeries).MarkerStrokeThickness = 0;
                    }
                    else
                    {
                        (m_series as LineSeries).MarkerStrokeThickness = MARKER_STROKE_THICKNESS;
                        (m_legend as LineSeries).MarkerStrokeThickness = MARKER_STROKE_THICKNESS;
                    }
                }                
            }
        }

        /// <summary>
        /// Black outline colour for markers, bars and the star outline.
        /// </summary>
        private static OxyColor MARKER_STROKE_COLOR = OxyColors.Black;

        /// <summary>
        /// Builds a five-pointed star outline and applies it as a custom marker to whichever series
        /// the line type draws markers on; Bar lines get nothing.
        /// </summary>
        private void CreateStarMarker()
        {
            // Unit radius, since OxyPlot scales a custom marker outline by the marker size.
            const double radius = 1;
            // Six points: the five star tips plus a repeat of the first one to close the outline.
            var outline = new ScreenPoint[5 + 1];
            for (int i = 0; i < outline.Length; i++)
            {
                // Each step advances the angle by 0.8π (144°), so consecutive points skip one tip
                // and trace a star: i = 0 gives −π/2, the top tip in screen coordinates, i = 1
                // gives 0.3π, and i = 5 gives 3.5π, which is the starting tip again.
                double a = Math.PI * ((4.0 * i / 5) - 0.5);
                outline[i] = new ScreenPoint(Math.Cos(a) * radius, Math.Sin(a) * radius);
            }
            // Area lines keep the area itself marker-free and put the star only on the legend
            // scatter series.
            if (m_type == LineType.Area)
            {
                (m_series as AreaSeries).MarkerType = OxyPlot.MarkerType.None;
                (m_legend as ScatterSeries).MarkerType = OxyPlot.MarkerType.Custom;
                (m_legend as ScatterSeries).MarkerStroke = MARKER_STROKE_COLOR;
                (m_legend as ScatterSeries).MarkerOutline = outline;
                (m_legend as ScatterSeries).MarkerStrokeThickness = MARKER_STROKE_THICKNESS;
            }
            else if (m_type == LineType.Line)
            {
                (m_series as LineSeries).MarkerType = OxyPlot.MarkerType.Custom;
                (m_series as LineSeries).MarkerStroke = MARKER_STROKE_COLOR;
                (m_series as LineSeries).MarkerOutline = outline;
                (m_series as LineSeries).MarkerStrokeThickness = MARKER_STROKE_THICKNESS;
                (m_legend as LineSeries).MarkerType = OxyPlot.MarkerType.Custom;
                (m_legend as LineSeries).MarkerStroke = MARKER_STROKE_COLOR;
                (m_legend as LineSeries).MarkerOutline = outline;
                (m_legend as LineSeries).MarkerStrokeThickness = MARKER_STROKE_THICKNESS;
            }
            else if (m_type == LineType.Scatter)
            {
                (m_series as ScatterSeries).MarkerType = OxyPlot.MarkerType.Custom;
                (m_series as ScatterSeries).MarkerStroke = MARKER_STROKE_COLOR;
                (m_series as ScatterSeries).MarkerOutline = outline;
                (m_series as ScatterSeries).MarkerStrokeThickness = MARKER_STROKE_THICKNESS;
                (m_legend as ScatterSeries).MarkerType = OxyPlot.MarkerType.Custom;
                (m_legend as ScatterSeries).MarkerStroke = MARKER_STROKE_COLOR;
                (m_legend as ScatterSeries).MarkerOutline = outline;
                (m_legend as ScatterSeries).MarkerStrokeThickness = MARKER_STROKE_THICKNESS;
            }
        }

        /// <summary>
        /// Area lines report the legend marker size because their data series draws no markers; bar
        /// lines report NaN as they have no marker size.
        /// </summary>
        public double MarkerSize
        {
            get
            {
                double res = 0;
                if (m_type == LineType.Area)
                {
                    res = (m_legend as ScatterSeries).MarkerSize;
                }
                else if (m_type == LineType.Bar)
                {
                    res = double.NaN;
                }
                else if (m_type == LineType.Scatter)
                {
                    res = (m_series as ScatterSeries).MarkerSize;
                }
                else if (m_type == LineType.Line)
                {
                    res = (m_series as LineSeries).MarkerSize;
                }

                return res;
            }

            set
            {
                // An AreaSeries is a LineSeries, so the cast succeeds; its own markers are kept at
                // size 0 while the legend scatter series gets the requested size. Bar lines ignore
                // the value.
                if (m_type == LineType.Area)
                {
                    (m_series as LineSeries).MarkerSize = 0;
                    (m_legend as ScatterSeries).MarkerSize = value;
                }
                else if (m_type != LineType.Bar)
                {
                    if (m_type == LineType.Scatter)
                    {
                        (m_series as ScatterSeries).MarkerSize = value;
                        (m_legend as ScatterSeries).MarkerSize = value;
                    }
                    else
                    {
                        (m_series as LineSeries).MarkerSize = value;
                        (m_legend as LineSeries).MarkerSize = value;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the alpha, red, green and blue channels unchanged between the two colour types;
        /// the overload below converts the other way.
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
        /// The colour is read back from the property that the setter fills for each type: area line
        /// colour, bar fill, scatter marker fill, or line colour.
        /// </summary>
        public QCColor Color
        {
            get
            {
                QCColor c = QCColor.Undefined;
                if (m_type == LineType.Area)
                {
                    c = FromColor((m_series as AreaSeries).Color);
                }
                else if (m_type == LineType.Bar)
                {
                    c = FromColor((m_series as LinearBarSeries).FillColor);
                }
                else if (m_type == LineType.Scatter)
                {
                    c = FromColor((m_series as ScatterSeries).MarkerFill);
                }
                else
                {
                    c = FromColor((m_series as LineSeries).Color);
                }
                return c;
            }

            set
            {
                OxyColor c = FromColor(value);                
                // Area lines set the upper line, the lower line and the fill to the same colour so
                // the whole band looks uniform.
                if (m_type == LineType.Area)
                {
                    (m_series as AreaSeries).Color = c;
                    (m_series as AreaSeries).Color2 = c;
                    (m_series as AreaSeries).Fill = c;
                }
                else if (m_type == LineType.Bar)
                {
                    (m_series as LinearBarSeries).FillColor = c;
                    (m_series as LinearBarSeries).StrokeColor = MARKER_STROKE_COLOR;
                }
                else if (m_type == LineType.Scatter)
                {
                    (m_series as ScatterSeries).MarkerFill = c;
                    (m_series as ScatterSeries).MarkerStroke = MARKER_STROKE_COLOR;
                }
                else
                {
                    (m_series as LineSeries).Color = c;
                    (m_series as LineSeries).MarkerFill = c;
                    (m_series as LineSeries).MarkerStroke = MARKER_STROKE_COLOR;
                }
            }
        }

        /// <summary>
        /// Controls only the legend series, so the legend entry can differ from the colour of the
        /// drawn data.
        /// </summary>
        public QCColor LegendColor
        {
            get
            {
                QCColor c = QCColor.Undefined;
                if (m_type == LineType.Area)
                {
                    c = FromColor((m_legend as ScatterSeries).MarkerFill);
                }
                else if (m_type == LineType.Bar)
                {
                    c = FromColor((m_legend as LinearBarSeries).FillColor);
                }
                else if (m_type == LineType.Scatter)
                {
                    c = FromColor((m_legend as ScatterSeries).MarkerFill);
                }
                else
                {
                    c = FromColor((m_legend as LineSeries).Color);
                }
                return c;
            }

            set
            {
                OxyColor c = FromColor(value);
                // The Area legend scatter marker uses the legend colour for its outline too,
                // unlike the other types, which outline in black.
                if (m_type == LineType.Area)
                {
                    (m_legend as ScatterSeries).MarkerFill = c;
                    (m_legend as ScatterSeries).MarkerStroke = c;
                }
                else if (m_type == LineType.Bar)
                {
                    (m_legend as LinearBarSeries).FillColor = c;
                    (m_legend as LinearBarSeries).StrokeColor = MARKER_STROKE_COLOR;
                }
                else if (m_type == LineType.Scatter)
                {
                    (m_legend as ScatterSeries).MarkerFill = c;
                    (m_legend as ScatterSeries).MarkerStroke = MARKER_STROKE_COLOR;
                }
                else
                {
                    (m_legend as LineSeries).Color = c;
                    (m_legend as LineSeries).MarkerFill = c;
                    (m_legend as LineSeries).MarkerStroke = MARKER_STROKE_COLOR;
                }
            }
        }

        public LegendGroup LegendGroup { get; set; }

        public bool Show
        {
            // Visibility is read from the data series only; the legend series is kept in step by
            // the setter.
            get { return m_series.IsVisible; }

            set
            {
                m_series.IsVisible = value;

                // The legend entry mirrors visibility: OxyPlot's legend draws a hidden entry greyed.
                if (m_legend != null)
                {
                    m_legend.IsVisible = value;
                }
                
                // The owning chart is told after every change, including the self-assignment done
                // by the Title setter.
                m_chart.UpdateLineVisibility(this);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Appends a placeholder point that separates groups of real points; AddPointGroup uses
        /// these gaps to find where a group starts and ends.
        /// </summary>
        public void AddEmptyPoint()
        {
            if (m_type != LineType.Bar && m_type != LineType.Scatter)
            {
                var cs = m_series as LineSeries;
                // Line and Area lines add a gap only after a real point: leading gaps and runs of
                // gaps collapse, so adding real, empty, empty gives one gap, and a gap on an empty
                // line adds nothing.
                if (m_points.Count > 0 && !m_points[m_points.Count - 1].IsEmpty)
                {
                    int index = m_points.Count;
                    m_points.Add(new ChartPoint(this, index));
                    // The placeholder goes into both lists at the same position so that ChartPoint
                    // indexes and series indexes stay equal.
                    cs.Points.Add((DataPoint)m_points[index].Point);
                }
            }
            else
            {
                int index = m_points.Count;
                // Bar and scatter series get a placeholder for every empty point, in m_points and
                // in the OxyPlot series, so that LineIndex stays equal to the series index.
                m_points.Add(new ChartPoint(this, index));
                if (m_type == LineType.Scatter) ((ScatterSeries)m_series).Points.Add((ScatterPoint)m_points[index].Point);
                else ((LinearBarSeries)m_series).Points.Add((DataPoint)m_points[index].Point);
            }         
        }

        /// <summary>
        /// Adds one point with optional marker sizes; returns null when ignoreZeros drops a zero Y
        /// value, in which case a gap may be added instead.
        /// </summary>
        public ChartPoint AddPoint(string title, PointD point, string xTitle, string yTitle, bool ignoreZeros = false, string status = null, bool updateExtents = true,
                                   double size = double.NaN, double selectSize = double.NaN)
        {
            // A single point is described as a 1×1 grid at position (0, 0) with value 0.
            ChartPoint res = AddPointInternal(title, point, 0, xTitle, yTitle, status, 1, 1, 0, 0, ignoreZeros, size, selectSize);                              
            // Pass updateExtents false when adding many points, then refresh the extents once at
            // the end.
            if (updateExtents) m_chart.UpdateExtents();

            return res;
        }

        /// <summary>
        /// Same as the overload above, but also records group index, point index and tag on the new
        /// point.
        /// </summary>
        public ChartPoint AddPoint(string title, PointD point, string xTitle, string yTitle, bool ignoreZeros, int groupIndex, int pointIndex = -1, object tag = null, string status = null, bool updateExtents = true)
        {
            ChartPoint res = AddPointInternal(title, point, 0, xTitle, yTitle, status, 1, 1, 0, 0, ignoreZeros, double.NaN, double.NaN);
            // A skipped zero point produces no ChartPoint, so there is nothing to attach the extra
            // data to.
            if (res != null)
            {
                res.GroupIndex = groupIndex;
                res.PointIndex = pointIndex;
                res.Tag = tag;
            }
            if (updateExtents) m_chart.UpdateExtents();         
            return res;
        }

        /// <summary>
        /// Adds a point that carries a value and its position (index1, index2) inside a grid of
        /// dim1 by dim2 elements.
        /// </summary>
        public void AddPoint(string title, PointD point, double value, string xTitle, string yTitle, int dim1, int dim2, int index1, int index2, bool ignoreZeros = false, 
                             string status = null, bool updateExtents = true)
        {
            AddPointInternal(title, point, value, xTitle, yTitle, status, dim1, dim2, index1, index2, ignoreZeros, double.NaN, double.NaN);                          
            if (updateExtents) m_chart.UpdateExtents();
        }

        /// <summary>
        /// Adds a 2-D grid in row-major order: a 2×3 array adds (0,0), (0,1), (0,2), (1,0) and so
        /// on, and each point records the grid size 2, 3 and its own row and column.
        /// </summary>
        public void AddPoints(string title, PointD[,] points, string xTitle, string yTitle, bool ignoreZeros, bool updateExtents = true)
        {
            for (int i = 0; i < points.GetLength(0); i++)
            {
                for (int j = 0; j < points.GetLength(1); j++)
                {
                    AddPointInternal(title, points[i, j], 0, xTitle, yTitle, null, points.GetLength(0), points.GetLength(1), i, j, ignoreZeros, double.NaN, double.NaN);
                }
            }

            if (updateExtents) m_chart.UpdateExtents();
        }

        /// <summary>
        /// Each point is recorded as element i of an N×1 grid, N being the array length.
        /// </summary>
        public void AddPoints(string title, PointD[] points, string xTitle, string yTitle, bool ignoreZeros, bool updateExtents = true)
        {
            for (int i = 0; i < points.GetLength(0); i++)
            {
                AddPointInternal(title, points[i], 0, xTitle, yTitle, null, points.GetLength(0), 1, i, 0, ignoreZeros, double.NaN, double.NaN);
            }

            if (updateExtents) m_chart.UpdateExtents();
        }

        /// <summary>
        /// Converts each WPF point to a PointD and adds them as an N×1 grid like the PointD
        /// overload.
        /// </summary>
        public void AddPoints(string title, System.Windows.Point[] points, string xTitle, string yTitle, bool ignoreZeros, bool updateExtents = true)
        {
            for (int i = 0; i < points.Length; i++)
            {
                AddPointInternal(title, new PointD(points[i]), 0, xTitle, yTitle, null, points.GetLength(0), 1, i, 0, ignoreZeros, double.NaN, double.NaN);                
            }

            if (updateExtents) m_chart.UpdateExtents();
        }

        /// <summary>
        /// Uses each array index as the X value: y = {5, 7} gives points (0, 5) and (1, 7).
        /// </summary>
        public void AddPoints(string title, float[] y, string xTitle, string yTitle, bool ignoreZeros, bool updateExtents = true)
        {
            PointD[] points = new PointD[y.GetLength(0)];
            for (int i = 0; i < y.GetLength(0); i++)
            {
                points[i].X = i;
                points[i].Y = y[i];                
            }

            AddPoints(title, points, xTitle, yTitle, ignoreZeros, updateExtents);
        }

        /// <summary>
        /// The point count comes from y, so x must hold at least as many elements as y.
        /// </summary>
        public void AddPoints(string title, float[] x, float[] y, string xTitle, string yTitle, bool ignoreZeros, bool updateExtents = true)
        {
            PointD[] points = new PointD[y.GetLength(0)];
            for (int i = 0; i < y.GetLength(0); i++)
            {
                points[i].X = x[i];
                points[i].Y = y[i];
            }

            AddPoints(title, points, xTitle, yTitle, ignoreZeros, updateExtents);
        }

        /// <summary>
        /// Adds one point per element of an array parameter, optionally marking evenly spaced
        /// points as editable control points linked back to their parameters.
        /// </summary>
        public void AddPoints(string title, Parameter xParameter, Parameter yParameter, string xTitle, string yTitle, bool ignoreZeros, int editPoints = 0, bool updateExtents = true)
        {
            // Nothing is added unless y is an array and x, when given, is an array with the same
            // count.
            if (yParameter == null || !yParameter.IsArray || 
                xParameter != null && (!xParameter.IsArray || xParameter.Count != yParameter.Count))
                return;

            int step = 0;
            // yParameter is never null here, so count is always yParameter.Count.
            int count = yParameter != null ? yParameter.Count : xParameter.Count;
            // Every step-th point becomes a control point: 100 points with editPoints 10 gives
            // step 10, so points 0, 10, …, 90 and the last point 99 are control points. If
            // editPoints exceeds count, step is 0 and no point gets edit data.
            if (editPoints > 0 && count > 0) step = count / editPoints;

            // Chart refreshing is suspended while the loop adds points and lifted after the
            // extents update.
            m_chart.SuspendRefresh = true;
            for (int i = 0; i < count; i++)
            {
                Parameter xValue = xParameter != null ? xParameter[i] : null;
                Parameter yValue = yParameter[i];
                
                // Without an X parameter the element index serves as X.
                double x = xValue != null ? xValue.DoubleValue : i;
                double y = yValue.DoubleValue;                
                // pnt is null when a zero Y is skipped, and such a point gets no edit data.
                ChartPoint pnt = AddPointInternal(title, new PointD(x, y), 0, xTitle, yTitle, null, count, 1, i, 0, ignoreZeros, double.NaN, double.NaN);

                if (step > 0 && pnt != null)
                {
                    // The last point is always a control point, so editing can reach the end of
                    // the line even when count is not a multiple of step.
                    pnt.Control = i % step == 0 || i == count - 1;
                    pnt.IsInteger = yParameter.IsInteger;
                    pnt.XParameter = xValue;
                    pnt.YParameter = yValue;
                }
            }

            if (updateExtents) m_chart.UpdateExtents();
            m_chart.SuspendRefresh = false;
        }

        /// <summary>
        /// Empties the series and the ChartPoint list together so their indexes stay aligned for
        /// the next points added.
        /// </summary>
        public void Clear()
        {
            if (m_type == LineType.Bar)
            {
                (m_series as LinearBarSeries).Points.Clear();
            }
            else if (m_type == LineType.Scatter)
            {
                (m_series as ScatterSeries).Points.Clear();
            }
            else
            {
                (m_series as LineSeries).Points.Clear();
                // An area line also drops the lower boundary that AddAreaPoints filled.
                if (m_type == LineType.Area) (m_series as AreaSeries).Points2.Clear();
            }                      

            m_points.Clear();
        }

        /// <summary>
        /// Clears the Selected and Highlight flags of every remembered point, skipping null
        /// entries, then forgets the set.
        /// </summary>
        public void ClearHighlightPoints()
        {
            if (m_highlighted != null)
            {
                foreach (ChartPoint point in m_highlighted)
                {
                    if (point != null)
                    {
                        point.Selected = false;
                        point.Highlight = false;
                    }
                }

                m_highlighted = null;
            }            
        }

        /// <summary>
        /// Without append the new array replaces the previous highlight set; with append, points
        /// not already present (compared by reference) are added to the end of the current set.
        /// </summary>
        public void HighlightPoints(ChartPoint[] points, bool selectFirst, bool append = false)
        {
            if (append && m_highlighted != null)
            {
                foreach (var point in points)
                {
                    if (Array.Find(m_highlighted, x => x == point) == null)
                    {
                        Array.Resize<ChartPoint>(ref m_highlighted, m_highlighted.Length + 1);
                        m_highlighted[m_highlighted.Length - 1] = point;
                    }
                }
            }
            else
            {
                ClearHighlightPoints();
                m_highlighted = points;
            }          

            // Only the passed points are marked: the first is selected or highlighted depending on
            // selectFirst, and the rest are highlighted.
            if (points != null && points.Length > 0)
            {
                if (selectFirst) points[0].Selected = true;
                else points[0].Highlight = true;

                for (int i = 1; i < points.Length; i++)
                {
                    if (points[i] != null) points[i].Highlight = true;
                }
            }

            // The chart status is updated with the points passed in, not with the whole set built
            // by append.
            Chart.SetSelectedPointsStatus(points);
        }

        /// <summary>
        /// Turns list positions into ChartPoints; a null or empty array passes null on, which
        /// clears the highlight. An index outside the list throws ArgumentOutOfRangeException from
        /// the List indexer.
        /// </summary>
        public void HighlightPoints(int[] pointIndexes, bool selectFirst)
        {
            ChartPoint[] points = null;
            if (pointIndexes != null && pointIndexes.Length > 0)
            {
                points = new ChartPoint[pointIndexes.Length];
                int i = 0;
                foreach (int index in pointIndexes)
                {
                    points[i++] = m_points[index];
                }
            }

            HighlightPoints(points, selectFirst);
        }

        /// <summary>
        /// Collects every non-empty point whose PointIndex matches, together with the rest of its
        /// group, and selects the first one found.
        /// </summary>
        public void HighlightTrianglePoint(int pointIndex)
        {
            var list = new List<ChartPoint>();
            foreach (ChartPoint cp in m_points)
            {
                if (!cp.IsEmpty && cp.PointIndex == pointIndex) AddPointGroup(ref list, cp); 
            }

            HighlightPoints(list.ToArray(), true, false);
        }

        /// <summary>
        /// Adds cp and every point of its group, meaning the run of non-empty points around cp on
        /// its own line; points already in the list are not added again.
        /// </summary>
        public static void AddPointGroup(ref List<ChartPoint> points, ChartPoint cp)
        {
            // add points in the same group preceeding cp
            int i = cp.LineIndex;
            if (points.IndexOf(cp) < 0) points.Add(cp);
            while (i > 0 && !cp.Line.Points[i - 1].IsEmpty) i--;

            // add points in the same group following cp
            for (; i < cp.Line.Points.Length && !cp.Line.Points[i].IsEmpty; i++)
            {
                cp = cp.Line.Points[i];
                if (points.IndexOf(cp) < 0) points.Add(cp);
            }
        }

        /// <summary>
        /// Fills an Area line's upper boundary from the first list and its lower boundary from the
        /// second; any other type or list count is ignored.
        /// </summary>
        public void AddAreaPoints(List<PointD>[] points)
        {
            if (m_type == LineType.Area && points.Length == 2)
            {
                AreaSeries aSeries = (AreaSeries)m_series;
                foreach (PointD point in points[0])
                {
                    // These boundary points go straight into the AreaSeries and get no ChartPoint,
                    // so Points does not return them.
                    aSeries.Points.Add(new DataPoint(point.X, point.Y));
                }
                foreach (PointD point in points[1])
                {
                    aSeries.Points2.Add(new DataPoint(point.X, point.Y));
                }
            }            
        }

        /// <summary>
        /// point.LineIndex must match the point's position in the series, which the rules for empty
        /// points keep true for every series type.
        /// </summary>
        public void Update(ChartPoint point)
        {
            // Writes the point's current coordinates back into the series entry at the same index,
            // so changes made to a ChartPoint show up in the series.
            if (m_type == LineType.Scatter)
            {
                ((ScatterSeries)m_series).Points[point.LineIndex] = (ScatterPoint)point.Point;
            }
            else if (m_type == LineType.Bar)
            {
                ((LinearBarSeries)m_series).Points[point.LineIndex] = (DataPoint)point.Point;
            }
            else
            {
                ((LineSeries)m_series).Points[point.LineIndex] = (DataPoint)point.Point;     
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Creates a ChartPoint and adds it to both lists, or adds a gap and returns null when
        /// ignoreZeros is set and Y is 0.
        /// </summary>
        private ChartPoint AddPointInternal(string title, PointD point, double value, string xTitle, string yTitle, string status, int dim1, int dim2, int index1, int index2, bool ignoreZeros,
                                            double size = double.NaN, double selectedSize = double.NaN)
        {
            ChartPoint pnt = null;
            // With ignoreZeros on a line, Y values 3, 0, 0, 4 give the list [3, gap, 4] and two
            // null results.
            if (!ignoreZeros || point.Y != 0)
            {
                // The new point's index is the current count, which is also its position in the
                // series once both adds below finish.
                int iIndex = m_points.Count;                
                pnt = new ChartPoint(this, iIndex, title, point, value, xTitle, yTitle, status, dim1, dim2, index1, index2, size, selectedSize);
                m_points.Add(pnt);

                if (m_type == LineType.Scatter) ((ScatterSeries)m_series).Points.Add((ScatterPoint)pnt.Point);
                else if (m_type == LineType.Bar) ((LinearBarSeries)m_series).Points.Add((DataPoint)pnt.Point);
                else ((LineSeries)m_series).Points.Add((DataPoint)pnt.Point);                
            }
            else
            {
                AddEmptyPoint();
            }

            return pnt;          
        }        
       
        /// <summary>
        /// Maps this project's marker enum to OxyPlot's by name; values not listed fall back to
        /// None.
        /// </summary>
        private OxyPlot.MarkerType GetMarkerType(MarkerType type)
        {
            OxyPlot.MarkerType res = OxyPlot.MarkerType.None;
            switch (type)
            {
                case MarkerType.None:
                    res = OxyPlot.MarkerType.None;
                    break;
                case MarkerType.Circle:
                    res = OxyPlot.MarkerType.Circle;
                    break;
                case MarkerType.Cross:
                    res = OxyPlot.MarkerType.Cross;
                    break;
                case MarkerType.Square:
                    res = OxyPlot.MarkerType.Square;
                    break;
                case MarkerType.Triangle:
                    res = OxyPlot.MarkerType.Triangle;
                    break;
                case MarkerType.Plus:
                    res = OxyPlot.MarkerType.Plus;
                    break;
                case MarkerType.Star:
                    res = OxyPlot.MarkerType.Star;
                    break;
                case MarkerType.Diamond:
                    res = OxyPlot.MarkerType.Diamond;
                    break;
                case MarkerType.Custom:
                    res = (OxyPlot.MarkerType)9;
                    break;
            }

            return res;
        }

        #endregion        
    }
}
