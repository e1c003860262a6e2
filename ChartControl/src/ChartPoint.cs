using System;
using OxyPlot;
using OxyPlot.Series;

namespace RalnoZa
{
    /// <summary>
    /// One point of a ChartLine: its position, the titles and grid indexes shown in tooltips, and
    /// the edit state (control point, highlight, selection) drawn through the chart's overlays.
    /// An empty point is a gap that separates runs of a line.
    /// </summary>
    public class ChartPoint
    {
        #region Constructors

        /// <summary>
        /// Creates an empty point (a gap) at position index of the line.
        /// </summary>
        public ChartPoint(ChartLine line, int index)
        {
            m_line = line;
            m_lineIndex = index;
            m_isEmpty = true;
            m_x = double.NaN;
            m_y = double.NaN;
            m_size = double.NaN;
            m_selectedSize = double.NaN;
            GroupIndex = -1;
            PointIndex = -1;
        }

        /// <summary>
        /// dim1 × dim2 is the size of the source array, and index1, index2 the point's place in it.
        /// </summary>
        public ChartPoint(ChartLine line, int index, string title, PointD point, double value, string xTitle, string yTitle, string status,
                          int dim1, int dim2, int index1, int index2, double size, double selectedSize)
        {
            m_line = line;
            m_lineIndex = index;
            m_title = title;
            m_x = point.X;
            m_y = point.Y;
            m_value = value;
            m_xTitle = xTitle;
            m_yTitle = yTitle;
            m_status = status;
            m_dim1 = dim1;
            m_dim2 = dim2;
            m_index1 = index1;
            m_index2 = index2;
            m_size = size;
            m_selectedSize = selectedSize;
            GroupIndex = -1;
            PointIndex = -1;
        }

        #endregion

        #region Fields

        private ChartLine m_line;
        private int m_lineIndex;
        private bool m_isEmpty;
        private string m_title;
        private string m_xTitle;
        private string m_yTitle;
        private string m_status;
        private double m_x;
        private double m_y;
        private double m_value;
        private double m_size;
        private double m_selectedSize;
        private int m_dim1;
        private int m_dim2;
        private int m_index1;
        private int m_index2;
        private bool m_control;
        private bool m_highlight;
        private bool m_selected;

        #endregion

        #region Events

        /// <summary>
        /// Carries the position a point moves to. A handler may set NewValue to put the point
        /// somewhere else, for example back inside a valid range.
        /// </summary>
        public class ValueChangeEventData : EventArgs
        {
            public ValueChangeEventData(PointD newValue)
            {
                NewValue = newValue;
            }

            public PointD NewValue { get; set; }
        }

        public delegate void ValueChangeEventHandler(object sender, ValueChangeEventData e);

        /// <summary>
        /// Raised while a point is dragged (an update that is not final).
        /// </summary>
        public event ValueChangeEventHandler ValueChanging;

        /// <summary>
        /// Raised when a point has been moved to its final position.
        /// </summary>
        public event ValueChangeEventHandler ValueChanged;

        #endregion

        #region Properties

        public ChartLine Line { get { return m_line; } }
        public int LineIndex { get { return m_lineIndex; } }
        public bool IsEmpty { get { return m_isEmpty; } }
        public string Title { get { return m_title; } }
        public string XTitle { get { return m_xTitle; } }
        public string YTitle { get { return m_yTitle; } }
        public string Status { get { return m_status; } }
        public double X { get { return m_x; } }
        public double Y { get { return m_y; } }
        public int Dim1 { get { return m_dim1; } }
        public int Dim2 { get { return m_dim2; } }
        public int Index1 { get { return m_index1; } }
        public int Index2 { get { return m_index2; } }

        /// <summary>
        /// The zone, rectangle or triangle the point belongs to (-1 when none).
        /// </summary>
        public int GroupIndex { get; set; }

        /// <summary>
        /// The index of the point in its source data, for example a mesh point or zone corner.
        /// </summary>
        public int PointIndex { get; set; }

        public object Tag { get; set; }
        public bool IsInteger { get; set; }
        public Parameter XParameter { get; set; }
        public Parameter YParameter { get; set; }

        /// <summary>
        /// The OxyPlot item that stands for this point in its line's series: a ScatterPoint for
        /// scatter lines and a DataPoint (undefined when empty) for lines, areas and bars.
        /// </summary>
        public object Point
        {
            get
            {
                if (m_line.Type == LineType.Scatter)
                {
                    return new ScatterPoint(m_x, m_y, m_size, m_value, this);
                }

                return m_isEmpty ? DataPoint.Undefined : new DataPoint(m_x, m_y);
            }
        }

        /// <summary>
        /// A control point can be dragged when its line is XEditable or YEditable. It is marked
        /// with the line's edit marker.
        /// </summary>
        public bool Control
        {
            get { return m_control; }
            set
            {
                if (m_isEmpty || value == m_control) return;

                m_control = value;
                if (value) m_line.Chart.ControlPoint(this, m_line.Color, m_line.EditMarker, m_line.EditMarkerSize);
                else m_line.Chart.RemoveControlPoint(this);
            }
        }

        public bool Highlight
        {
            get { return m_highlight; }
            set
            {
                if (m_isEmpty || value == m_highlight) return;

                m_highlight = value;
                if (value) m_line.Chart.HighlightPoint(this, m_selectedSize);
                else m_line.Chart.RemoveHighlightedPoint(this);
            }
        }

        /// <summary>
        /// A selected point is highlighted, and its control marker, if any, is selected too.
        /// </summary>
        public bool Selected
        {
            get { return m_selected; }
            set
            {
                if (m_isEmpty) return;

                m_selected = value;
                Highlight = value;
                if (m_control) m_line.Chart.HighlightControlPoint(value ? this : null);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Moves the point to (x, y); size NaN keeps the marker size. ValueChanging (not final) or
        /// ValueChanged (final) is raised after the move, and a NewValue set by a handler is
        /// applied. A final move writes the new coordinates into XParameter and YParameter.
        /// Returns the position the point ends at, or null for an empty point.
        /// </summary>
        public PointD? Update(double x, double y, double size, bool final)
        {
            if (m_isEmpty) return null;

            m_x = x;
            m_y = y;
            if (!double.IsNaN(size)) m_size = size;

            ValueChangeEventHandler handler = final ? ValueChanged : ValueChanging;
            if (handler != null)
            {
                ValueChangeEventData e = new ValueChangeEventData(new PointD(x, y));
                handler(this, e);
                m_x = e.NewValue.X;
                m_y = e.NewValue.Y;
            }

            if (final)
            {
                if (XParameter != null) XParameter.Value = m_x;
                if (YParameter != null) YParameter.Value = m_y;
            }

            m_line.Update(this);
            return new PointD(m_x, m_y);
        }

        /// <summary>
        /// Moves the point to a new Y and keeps its X.
        /// </summary>
        public void Update(double y, bool final)
        {
            Update(m_x, y, double.NaN, final);
        }

        /// <summary>
        /// Rounds y for integer points and keeps it within the range of YParameter.
        /// </summary>
        public double ValidateYValue(double y)
        {
            if (IsInteger) y = Math.Round(y);

            if (YParameter != null)
            {
                y = Math.Max(y, Utilities.ConvertToDouble(YParameter.MinValue));
                y = Math.Min(y, Utilities.ConvertToDouble(YParameter.MaxValue));
            }

            return y;
        }

        #endregion
    }
}
