/*
 * Holds a chart's settings read from an XML node: axis titles, two layout flags, four axis limits
 * and the decimal places for each axis. The node constructor reads each limit through
 * SetMinMaxType and each decimal place count through SetDecimalPlaces. The copy constructor and
 * Clone copy these settings and give the copy its own limit variables. The XMin, YMin, XMax and
 * YMax getters turn the stored variable into a double on each read and apply the sign, so a limit
 * is not cached as a number.
 */
namespace RalnoZa
{
    using System;
    using System.Xml;

    [Serializable]
    public class MetadataChart : MetadataDisplayObject
    {
        private string m_xTitle;
        private string m_yTitle;
        /// <summary>
        /// Each axis limit is kept in three parallel fields, a MinMaxType, a variable and a sign of
        /// 1 or -1, which SetMinMaxType always sets together.
        /// </summary>
        private MinMaxType m_xMinType;
        private MinMaxType m_yMinType;
        private MinMaxType m_xMaxType;
        private MinMaxType m_yMaxType;
        private MetadataVariable m_xMin;  // can be a variable
        private MetadataVariable m_yMin;  // can be a variable
        private MetadataVariable m_xMax;  // can be a variable
        private MetadataVariable m_yMax;  // can be a variable
        private double m_xMinSign;
        private double m_yMinSign;
        private double m_xMaxSign;
        private double m_yMaxSign;
        /// <summary>
        /// Null when the attribute is missing or not an integer; any parsed value is kept as given,
        /// including zero or a negative number.
        /// </summary>
        private int? m_xPlaces;
        private int? m_yPlaces;
        private bool m_topDown; // Draw chart AEC_Y target as one per line rather than all on same line
        private bool m_fixedDimensions;  // ensures the picture box size does not change with zoom (e.g. AWB parameter table chart)

        /// <summary>
        /// Each limit attribute is parsed on its own; an absent one stays Default with no variable,
        /// and its getter then reports 0.
        /// </summary>
        public MetadataChart(MetadataDisplayObject parent, XmlNode node) : base(parent, NodeTypes.Chart, node, true)
        {
            m_xTitle = Utilities.GetAttribute<Attributes>(Attributes.XTitle, node);
            m_yTitle = Utilities.GetAttribute<Attributes>(Attributes.YTitle, node);
            m_topDown = Utilities.GetAttribute<Attributes, bool>(Attributes.TopDown, node, false);
            m_fixedDimensions = Utilities.GetAttribute<Attributes, bool>(Attributes.FixedDimensions, node, false);
            SetMinMaxType(ref m_xMinType, ref m_xMin, ref m_xMinSign, Attributes.XMin, node);
            SetMinMaxType(ref m_yMinType, ref m_yMin, ref m_yMinSign, Attributes.YMin, node);
            SetMinMaxType(ref m_xMaxType, ref m_xMax, ref m_xMaxSign, Attributes.XMax, node);
            SetMinMaxType(ref m_yMaxType, ref m_yMax, ref m_yMaxSign, Attributes.YMax, node);
            SetDecimalPlaces(ref m_xPlaces, Attributes.XDecimalPlaces, node);
            SetDecimalPlaces(ref m_yPlaces, Attributes.YDecimalPlaces, node);
        }

        /// <summary>
        /// Titles, flags, types, signs and decimal places are plain value copies; only the four
        /// limit variables are cloned.
        /// </summary>
        public MetadataChart(MetadataDisplayObject parent, MetadataChart rhs) : base(parent, rhs)
        {
            m_xTitle = rhs.m_xTitle;
            m_yTitle = rhs.m_yTitle;
            m_topDown = rhs.m_topDown;
            m_fixedDimensions = rhs.m_fixedDimensions;
            m_xMinType = rhs.m_xMinType;
            m_yMinType = rhs.m_yMinType;
            m_xMaxType = rhs.m_xMaxType;
            m_yMaxType = rhs.m_yMaxType;
            // Limits are cloned against this chart so each copy has its own variables instead of
            // sharing them with the source.
            m_xMin = (rhs.m_xMin != null) ? rhs.m_xMin.Clone(this) as MetadataVariable : null;
            m_yMin = (rhs.m_yMin != null) ? rhs.m_yMin.Clone(this) as MetadataVariable : null;
            m_xMax = (rhs.m_xMax != null) ? rhs.m_xMax.Clone(this) as MetadataVariable : null;
            m_yMax = (rhs.m_yMax != null) ? rhs.m_yMax.Clone(this) as MetadataVariable : null;
            m_xMinSign = rhs.m_xMinSign;
            m_yMinSign = rhs.m_yMinSign;
            m_xMaxSign = rhs.m_xMaxSign;
            m_yMaxSign = rhs.m_yMaxSign;
            m_xPlaces = rhs.m_xPlaces;
            m_yPlaces = rhs.m_yPlaces;
        }

        /// <summary>
        /// Goes through the copy constructor, so the clone sits under the given parent and has its
        /// own limit variables.
        /// </summary>
        public override MetadataDisplayObject Clone(MetadataDisplayObject parent)
        {
            return new MetadataChart(parent, this);
        }

        /// <summary>
        /// The first character sets the type: '+' or '-' gives DefaultRelative and is removed, and
        /// '-' also sets the sign to -1. Any other text gives Exact and is kept whole. For example,
        /// "-5" gives DefaultRelative, sign -1 and a variable for "5", while "5" gives Exact, sign
        /// 1 and the same text.
        /// </summary>
        public void SetMinMaxType(ref MinMaxType type, ref MetadataVariable value, ref double sign, Attributes attr, XmlNode node)
        {
            var attrib = Utilities.GetAttribute<Attributes>(attr, node);
            // All three outputs are reset first, so a missing attribute leaves Default, no
            // variable and sign 1, even when the fields held values before.
            type = MinMaxType.Default;
            value = null;
            sign = 1;
            if (attrib != null)
            {
                var start = 0;
                if (attrib[0] == '+')
                {
                    type = MinMaxType.DefaultRelative;
                    start = 1;
                }
                else if (attrib[0] == '-')
                {
                    type = MinMaxType.DefaultRelative;
                    start = 1;
                    sign = -1;
                }
                else
                {
                    type = MinMaxType.Exact;
                }
                // The text is looked up first as a known variable and only otherwise wrapped as a
                // new one, so a limit can track a value.
                value = GetVariable(attrib.Substring(start));
                if (value == null)
                {
                    value = new MetadataVariable(this, attrib.Substring(start));
                }
            }
        }

        public void SetDecimalPlaces(ref int? value, Attributes attr, XmlNode node)
        {
            var attrib = Utilities.GetAttribute<Attributes>(attr, node);
            // A missing or non-integer attribute leaves the decimal places null rather than zero.
            value = null;
            int temp = 0;
            // int.TryParse with default styles accepts a leading sign and surrounding spaces, so "
            // -2 " is stored as -2, while "2.5" leaves null.
            if (attrib != null && int.TryParse(attrib, out temp))
            {
                value = temp;
            }
        }

        public string XTitle
        {
            get
            {
                return m_xTitle;
            }
        }

        public string YTitle
        {
            get
            {
                return m_yTitle;
            }
        }

        /// <summary>
        /// Read this together with XMin: the type says how the limit is meant, and XMin already has
        /// the sign applied.
        /// </summary>
        public MinMaxType XMinType
        {
            get
            {
                return m_xMinType;
            }
        }

        public MinMaxType YMinType
        {
            get
            {
                return m_yMinType;
            }
        }

        public MinMaxType XMaxType
        {
            get
            {
                return m_xMaxType;
            }
        }

        public MinMaxType YMaxType
        {
            get
            {
                return m_yMaxType;
            }
        }

        // Min and max values for chart
        public double XMin
        {
            get
            {
                // No limit gives 0; otherwise the value is scaled by its sign, so "-5" yields -5
                // here.
                if (m_xMin == null) return 0;
                return Utilities.ConvertToDouble(m_xMin.Value) * m_xMinSign;
            }
        }

        public double YMin
        {
            get
            {
                if (m_yMin == null) return 0;
                // The value is converted from the variable's Value on every read instead of being
                // stored as a double when parsed.
                return Utilities.ConvertToDouble(m_yMin.Value) * m_yMinSign;
            }
        }

        public double XMax
        {
            get
            {
                if (m_xMax == null) return 0;
                // An absent max and a max of exactly "0" both read as 0 here; XMaxType tells them
                // apart, as Default against Exact.
                return Utilities.ConvertToDouble(m_xMax.Value) * m_xMaxSign;
            }
        }

        public double YMax
        {
            get
            {
                if (m_yMax == null) return 0;
                return Utilities.ConvertToDouble(m_yMax.Value) * m_yMaxSign;
            }
        }

        /// <summary>
        /// Callers get null rather than zero when the attribute was unset or not an integer, so
        /// they can tell no setting from zero places.
        /// </summary>
        public int? XDecimalPlaces
        {
            get
            {
                return m_xPlaces;
            }
        }

        public int? YDecimalPlaces
        {
            get
            {
                return m_yPlaces;
            }
        }

        /// <summary>
        /// Comes from the TopDown attribute and is false when that attribute is absent.
        /// </summary>
        public bool TopDown
        {
            get
            {
                return m_topDown;
            }
        }

        /// <summary>
        /// Comes from the FixedDimensions attribute and is false when that attribute is absent.
        /// </summary>
        public bool FixedDimensions
        {
            get { return m_fixedDimensions; }
        }
    }
}
