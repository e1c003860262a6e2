/*
 * Holds the display settings of one line or overlay element read from an XML node, with most
 * numeric or array values wrapped in MetadataDisplayValue. The node's type attribute is compared
 * case-insensitively with a set of type constants to set one boolean per overlay kind. The
 * grid-stats kind also parses two comma-separated color lists. The copy constructor clones every
 * display value onto the new owner, and the accessors convert those values to double or float with
 * 0 as the fallback. GridStatsColor combines the outlier and decision maps with the color lists to
 * pick a color per cell.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;

namespace RalnoZa
{
    //! 
    //! Display class for min/max, color, and interval specifications.
    //! 
    [Serializable]
    public class MetadataLine : MetadataDisplayObject
    {
        #region Construction / Destruction
        /// <summary>
        /// Reads the type attribute twice: once as raw text for the overlay flags, and once as a
        /// LineType with Line as the default. Each flag comes from its own case-insensitive
        /// comparison, so a null or unmatched type leaves all of them false. Missing marker, color,
        /// size, trailing-zeros and ignore-zeros attributes fall back to Circle, Black, 0, true and
        /// true.
        /// </summary>
        public MetadataLine(MetadataDisplayObject parent, XmlNode node) : base(parent, NodeTypes.Line, node, true)
        {
            string lineType = Utilities.GetAttribute<Attributes>(Attributes.Type, node);
            m_marker = Utilities.GetAttribute<Attributes, MarkerType>(Attributes.Marker, node, MarkerType.Circle);
            m_color = Utilities.GetAttribute<Attributes, QCColor>(Attributes.Color, node, QCColor.Black);
            m_line = Utilities.GetAttribute<Attributes, LineType>(Attributes.Type, node, LineType.Line);
            m_grayZone = lineType != null  &&  lineType.ToLower() == GRAY_ZONE_TYPE.ToLower();
            m_misleading = lineType != null  &&  lineType.ToLower() == MISLEADING_TYPE.ToLower();
            m_zone = lineType != null  &&  lineType.ToLower() == ZONE_TYPE.ToLower();
            m_saInfo = lineType != null  &&  lineType.ToLower() == SA_INFO_TYPE.ToLower();
            m_mesh = lineType != null  &&  lineType.ToLower() == MESH_TYPE.ToLower();
            m_meshVertices = lineType != null  &&  lineType.ToLower() == MESH_VERTICES.ToLower();
            m_gridStats = lineType != null  &&  lineType.ToLower() == GRID_STATS_TYPE.ToLower();
            m_spectraGrid = lineType != null  &&  lineType.ToLower() == SPECTRA_GRID.ToLower();
            m_spectraGridDepthMap = lineType != null  &&  lineType.ToLower() == SPECTRA_GRID_DEPTH_MAP.ToLower();
            m_greenZone = lineType != null  &&  lineType.ToLower() == GREEN_ZONE_TYPE.ToLower();
            m_distWeightVect = lineType != null  &&  lineType.ToLower() == DIST_WEIGHT_VECT.ToLower();
            m_size = Utilities.GetAttribute<Attributes, int>(Attributes.Size, node,  0);
            // Each MetadataDisplayValue is built from its own attribute with this line as owner,
            // and the typed accessors below convert its Value.
            m_min = new MetadataDisplayValue(this, node, Attributes.Min);
            m_max = new MetadataDisplayValue(this, node, Attributes.Max);
            m_trailingZeros = Utilities.GetAttribute<Attributes, bool>(Attributes.TrailingZeros, node, true);
            m_ignoreZeros = Utilities.GetAttribute<Attributes, bool>(Attributes.IgnoreZeros, node, true);
            m_pointLabel = Utilities.GetAttribute<Attributes>(Attributes.PointLabel, node);
            m_legendGroup = Utilities.GetAttribute<Attributes>(Attributes.LegendGroup, node);
            // The color arrays stay null unless the type is grid stats, and GridStatsColor checks
            // them before use.
            m_outlierColors = null;
            m_decisionColors = null;
            m_decision = new MetadataDisplayValue(this, node, Attributes.DecisionMap);
            m_outlier = new MetadataDisplayValue(this, node, Attributes.OutlierMap);
            m_delta = new MetadataDisplayValue(this, node, Attributes.Delta);
            m_left = new MetadataDisplayValue(this, node, Attributes.Left);
            m_top = new MetadataDisplayValue(this, node, Attributes.Top);
            m_rightUpper = new MetadataDisplayValue(this, node, Attributes.RightUpper);
            m_rightLower = new MetadataDisplayValue(this, node, Attributes.RightLower);
            m_bottomUpper = new MetadataDisplayValue(this, node, Attributes.BottomUpper);
            m_bottomLower = new MetadataDisplayValue(this, node, Attributes.BottomLower);
            m_yInterceptLower = new MetadataDisplayValue(this, node, Attributes.YInterceptLower);
            m_yInterceptUpper = new MetadataDisplayValue(this, node, Attributes.YInterceptUpper);
            m_slope = new MetadataDisplayValue(this, node, Attributes.Slope);
            m_rgCenter = new MetadataDisplayValue(this, node, Attributes.RGCenter);
            m_bgCenter = new MetadataDisplayValue(this, node, Attributes.BGCenter);
            m_widthArray = new MetadataDisplayValue(this, node, Attributes.WidthArray);
            m_heightArray = new MetadataDisplayValue(this, node, Attributes.HeightArray);
            m_zoneCount = new MetadataDisplayValue(this, node, Attributes.ZoneCount);
            m_zoneArray = new MetadataDisplayValue(this, node, Attributes.ZoneArray);
            m_vertexArray = new MetadataDisplayValue(this, node, Attributes.VertexArray);
            m_gainArray = new MetadataDisplayValue(this, node, Attributes.GainArray);
            m_statsCount = new MetadataDisplayValue(this, node, Attributes.StatsCount);
            m_statsData = new MetadataDisplayValue(this, node, Attributes.StatsData);
            // The value 3 serves as the fallback passed to the attribute read on the next line.
            m_markerSize = 3;
            m_markerSize = Utilities.GetAttribute<Attributes, double>(Attributes.MarkerSize, node, m_markerSize);
            // Decision colors map one-to-one to the comma-separated entries, so entry i colors
            // decision-map value i; each entry goes through QCColor.TryParse.
            if( m_gridStats ) {
                string colors = Utilities.GetAttribute<Attributes>(Attributes.DecisionColors, node);
                string[] decColors = colors.Split(new char[]{ ',' });
                m_decisionColors = new QCColor[decColors.Length];
                int index = 0;
                foreach( string dc in decColors ) {
                    QCColor color = QCColor.Blue;
                    QCColor.TryParse(dc, out color);
                    m_decisionColors[index++] = color;
                }
                // Outlier colors are kept by position, with empty entries left Undefined; a list
                // starting with a comma leaves entry 0 Undefined, so GridStatsColor falls back to
                // the decision color for outlier value 0.
                colors = Utilities.GetAttribute<Attributes>(Attributes.OutlierColors, node);
                string[] outColors = colors.Split(new char[]{ ',' });
                m_outlierColors = new QCColor[outColors.Length];
                index = 0;
                foreach( string ol in outColors ) {
                    m_outlierColors[index] = QCColor.Undefined;
                    if( ol.Length > 0 ) {
                        QCColor color = QCColor.Undefined;
                        QCColor.TryParse(ol, out color);
                        m_outlierColors[index] = color;
                    }
                    ++index;
                }
            }
        }
        //
        // Copy constructor
        //
        public MetadataLine(MetadataDisplayObject parent, MetadataLine rhs) : base(parent, rhs)
        {
            // Flags, enums, strings and sizes are copied by value, while the display values below
            // are cloned.
            m_marker = rhs.m_marker;
            m_color = rhs.m_color;
            m_line = rhs.m_line;
            m_grayZone = rhs.m_grayZone;
            m_misleading = rhs.m_misleading;
            m_zone = rhs.m_zone;
            m_saInfo = rhs.m_saInfo;
            m_mesh = rhs.m_mesh;
            m_meshVertices = rhs.m_meshVertices;
            m_gridStats = rhs.m_gridStats;
            m_spectraGrid = rhs.m_spectraGrid;
            m_spectraGridDepthMap = rhs.m_spectraGridDepthMap;
            m_greenZone = rhs.m_greenZone;
            m_distWeightVect = rhs.m_distWeightVect;
            m_size = rhs.m_size;
            // Each display value is cloned with this line as its new owner rather than shared with
            // rhs.
            m_min = (MetadataDisplayValue)rhs.m_min.Clone(this);
            m_max = (MetadataDisplayValue)rhs.m_max.Clone(this);
            m_trailingZeros = rhs.m_trailingZeros;
            m_ignoreZeros = rhs.m_ignoreZeros;
            m_pointLabel = rhs.m_pointLabel;
            m_legendGroup = rhs.m_legendGroup;
            // The array references are copied, so changing an element through either line affects
            // both.
            m_outlierColors = rhs.m_outlierColors;
            m_decisionColors = rhs.m_decisionColors;
            m_decision = (MetadataDisplayValue)rhs.m_decision.Clone(this);
            m_outlier = (MetadataDisplayValue)rhs.m_outlier.Clone(this);
            m_delta = (MetadataDisplayValue)rhs.m_delta.Clone(this);
            m_left = (MetadataDisplayValue)rhs.m_left.Clone(this);
            m_top = (MetadataDisplayValue)rhs.m_top.Clone(this);
            m_rightUpper = (MetadataDisplayValue)rhs.m_rightUpper.Clone(this);
            m_rightLower = (MetadataDisplayValue)rhs.m_rightLower.Clone(this);
            m_bottomUpper = (MetadataDisplayValue)rhs.m_bottomUpper.Clone(this);
            m_bottomLower = (MetadataDisplayValue)rhs.m_bottomLower.Clone(this);
            m_yInterceptLower = (MetadataDisplayValue)rhs.m_yInterceptLower.Clone(this);
            m_yInterceptUpper = (MetadataDisplayValue)rhs.m_yInterceptUpper.Clone(this);
            m_slope = (MetadataDisplayValue)rhs.m_slope.Clone(this);
            m_rgCenter = (MetadataDisplayValue)rhs.m_rgCenter.Clone(this);
            m_bgCenter = (MetadataDisplayValue)rhs.m_bgCenter.Clone(this);
            m_widthArray = (MetadataDisplayValue)rhs.m_widthArray.Clone(this);
            m_heightArray = (MetadataDisplayValue)rhs.m_heightArray.Clone(this);
            m_zoneCount = (MetadataDisplayValue)rhs.m_zoneCount.Clone(this);
            m_zoneArray = (MetadataDisplayValue)rhs.m_zoneArray.Clone(this);
            m_vertexArray = (MetadataDisplayValue)rhs.m_vertexArray.Clone(this);
            m_gainArray = (MetadataDisplayValue)rhs.m_gainArray.Clone(this);
            m_statsCount = (MetadataDisplayValue)rhs.m_statsCount.Clone(this);
            m_statsData = (MetadataDisplayValue)rhs.m_statsData.Clone(this);
            m_markerSize = rhs.m_markerSize;
        }
        /// <summary>
        /// Produces a full copy attached to the given parent through the copy constructor.
        /// </summary>
        public override MetadataDisplayObject Clone(MetadataDisplayObject parent)
        {
            return new MetadataLine(parent, this);
        }
        #endregion // Construction / Destruction

        #region Public Accessors
        public LineType LineType { get { return m_line; } }
        public MarkerType Marker { get { return m_marker; } }
        public double MarkerSize { get { return m_markerSize; } }
        public QCColor Color { get { return m_color; } }
        public bool IsGrayZone { get { return m_grayZone; } }
        public bool IsMisleadingColorZone { get { return m_misleading; } }
        public bool IsColorZone { get { return m_zone; } }
        public bool IsSAInfo { get { return m_saInfo; } }
        public bool IsTriangleMesh { get { return m_mesh; } }
        public bool IsMeshVertices { get { return m_meshVertices; } }
        public bool IsGridStats { get { return m_gridStats; } }
        public bool IsSpectraGrid { get { return m_spectraGrid; } }
        public bool IsSpectraGridDepthMap { get { return m_spectraGridDepthMap; } }
        public bool IsGreenZone { get { return m_greenZone; } }
        public bool IsDistWeightVect { get { return m_distWeightVect; } }
        public bool TrailingZeros { get { return m_trailingZeros; } }
        public bool IgnoreZeros { get { return m_ignoreZeros; } }
        public string PointLabel { get { return m_pointLabel; } }
        public string LegendGroup { get { return m_legendGroup; } }
        /// <summary>
        /// Min and Max convert the stored value to double, passing 0 as the fallback.
        /// </summary>
        public double Min { get { return Utilities.Convert<double>(m_min.Value, 0); } }
        public double Max { get { return Utilities.Convert<double>(m_max.Value, 0); } }
        public MetadataDisplayValue DecisionMap { get { return m_decision; } }
        public MetadataDisplayValue OutlierMap { get { return m_outlier; } }
        public QCColor[] DecisionColors { get { return m_decisionColors; } }
        public QCColor[] OutlierColors { get { return m_outlierColors; } }
        /// <summary>
        /// Picks a cell color. The outlier map value at (index1, index2) indexes OutlierColors, and
        /// if that gives Undefined, the decision map value indexes DecisionColors. Both maps must
        /// cover the indices and both color lists must exist, otherwise Undefined is returned. An
        /// outlier value 0 with an empty first outlier entry and a decision value 2 returns
        /// DecisionColors[2].
        /// </summary>
        public QCColor GridStatsColor(int index1, int index2)
        {
            QCColor color = QCColor.Undefined;
            if( m_outlierColors != null  &&  m_decisionColors != null  &&  m_outlier != null  &&  m_decision != null ) {
                if( index1 < m_outlier.Dim1  &&  index2 < m_outlier.Dim2  &&  index1 < m_decision.Dim1  &&  index2 < m_decision.Dim2 ) {
                    // Map values are truncated to int before use as an index; a value at or beyond
                    // the list length leaves the color unchanged.
                    int value = (int)m_outlier.GetValue(index1, index2);
                    if( value < m_outlierColors.Length ) {
                        color = m_outlierColors[value];
                    }
                    if( color.IsUndefined ) {
                        value = (int)m_decision.GetValue(index1, index2);
                        if( value < m_decisionColors.Length ) {
                            color = m_decisionColors[value];
                        }
                    }
                }
            }
            return color;
        }
        public MetadataDisplayValue RGCenter { get { return m_rgCenter; } }
        public MetadataDisplayValue BGCenter { get { return m_bgCenter; } }
        public MetadataDisplayValue WidthArray { get { return m_widthArray; } }
        public MetadataDisplayValue HeightArray { get { return m_heightArray; } }
        public MetadataDisplayValue ZoneCount { get { return m_zoneCount; } }
        public MetadataDisplayValue ZoneArray { get { return m_zoneArray; } }
        public MetadataDisplayValue VertexArray { get { return m_vertexArray; } }
        public MetadataDisplayValue GainArray { get { return m_gainArray; } }
        public MetadataDisplayValue StatsCount { get { return m_statsCount; } }
        public MetadataDisplayValue StatsData { get { return m_statsData; } }
        /// <summary>
        /// Geometry values are converted to float with 0 as the fallback on every read.
        /// </summary>
        public float Delta { get { return Utilities.Convert<float>(m_delta.Value, 0); } }
        public float Left { get { return Utilities.Convert<float>(m_left.Value, 0); } }
        public float Top { get { return Utilities.Convert<float>(m_top.Value, 0); } }
        public float RightUpper { get { return Utilities.Convert<float>(m_rightUpper.Value, 0); } }
        public float RightLower { get { return Utilities.Convert<float>(m_rightLower.Value, 0); } }
        public float BottomUpper { get { return Utilities.Convert<float>(m_bottomUpper.Value, 0); } }
        public float BottomLower { get { return Utilities.Convert<float>(m_bottomLower.Value, 0); } }
        public float YInterceptLower { get { return Utilities.Convert<float>(m_yInterceptLower.Value, 0); } }
        public float YInterceptUpper { get { return Utilities.Convert<float>(m_yInterceptUpper.Value, 0); } }
        public float Slope { get { return Utilities.Convert<float>(m_slope.Value, 0); } }
        #endregion // Public Accessors

        #region Private Data
        /// <summary>
        /// Overlay-kind flags set from the type attribute in the constructor; each is computed
        /// independently of the others.
        /// </summary>
        private bool m_grayZone;
        private bool m_misleading;
        private bool m_zone;
        private bool m_saInfo;
        private bool m_mesh;
        private bool m_meshVertices;
        private bool m_gridStats;
        private bool m_spectraGrid;
        private bool m_spectraGridDepthMap;
        private bool m_greenZone;
        private bool m_distWeightVect;
        private bool m_trailingZeros;
        private bool m_ignoreZeros;
        private string m_pointLabel;
        private string m_legendGroup;
        private LineType m_line;
        private MarkerType m_marker;
        /// <summary>
        /// Defaults to 3 when the node has no marker-size attribute.
        /// </summary>
        private double m_markerSize;
        private QCColor m_color;
        private MetadataDisplayValue m_min;
        private MetadataDisplayValue m_max;
        private MetadataDisplayValue m_outlier;
        private MetadataDisplayValue m_decision;
        private MetadataDisplayValue m_delta;
        private MetadataDisplayValue m_left;
        private MetadataDisplayValue m_top;
        private MetadataDisplayValue m_rightUpper;
        private MetadataDisplayValue m_rightLower;
        private MetadataDisplayValue m_bottomUpper;
        private MetadataDisplayValue m_bottomLower;
        private MetadataDisplayValue m_yInterceptLower;
        private MetadataDisplayValue m_yInterceptUpper;
        private MetadataDisplayValue m_slope;
        private MetadataDisplayValue m_rgCenter;
        private MetadataDisplayValue m_bgCenter;
        private MetadataDisplayValue m_widthArray;
        private MetadataDisplayValue m_heightArray;
        private MetadataDisplayValue m_zoneCount;
        private MetadataDisplayValue m_zoneArray;
        private MetadataDisplayValue m_vertexArray;
        private MetadataDisplayValue m_gainArray;
        private MetadataDisplayValue m_statsCount;
        private MetadataDisplayValue m_statsData;
        /// <summary>
        /// Null unless the line is of the grid-stats type; indexed by the outlier and decision map
        /// values in GridStatsColor.
        /// </summary>
        private QCColor[] m_outlierColors;
        private QCColor[] m_decisionColors;
        #endregion // Private Data
    }
}
