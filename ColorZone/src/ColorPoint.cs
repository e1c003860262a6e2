using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace RalnoZa
{
    /// <summary>
    /// A point in an AwbRgbTriangleInfo_t, AwbFluorescentStatRange_t, or AwbCctStatRange_t
    /// </summary>
    public class ColorPoint
    {
        /// <summary>
        /// Constructor for AwbRgbTriangleInfo_t and AwbFluorescentStatRange_t
        /// </summary>
        /// <param name="point">Point to parse</param>
        public ColorPoint(Parameter point)
        {
            // A parameter-backed point needs children named "rg" and "bg"; later reads and writes
            // go through these parameters, so edits land in the tuning data itself.
            m_rgParameter = point["rg"];
            m_bgParameter = point["bg"];

            // These cached copies are not read back while the parameters are set, because RG and
            // BG read the parameters live; they only mirror the starting values.
            m_rg = m_rgParameter.DoubleValue;
            m_bg = m_bgParameter.DoubleValue;

            // Notice the modifications to the Parameter's values
            m_rgParameter.Modified += Point_Modified;
            // Only parameter-backed points raise Modified. The other constructors store plain
            // values, so setting RG or BG on them changes the value silently.
            m_bgParameter.Modified += Point_Modified;
        }

        /// <summary>
        /// Constructor for AwbCctStatRange_t
        /// </summary>
        /// <param name="rg">R/G ratio to use for the point</param>
        /// <param name="bg">B/G ratio to use for the point</param>
        public ColorPoint(double rg, double bg)
        {
            // With no parameters the point is detached: it keeps its own values and never raises
            // Modified.
            m_rgParameter = null;
            m_bgParameter = null;

            m_rg = rg;
            m_bg = bg;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPoint" /> class.
        /// </summary>
        /// <param name="pt">Point to instantiate with</param>
        public ColorPoint(Point pt)
        {
            m_rgParameter = null;
            m_bgParameter = null;

            m_rg = pt.X;
            m_bg = pt.Y;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPoint" /> class.
        /// </summary>
        /// <param name="pt">Point to instantiate with</param>
        public ColorPoint(PointD pt)
        {
            m_rgParameter = null;
            m_bgParameter = null;

            m_rg = pt.X;
            m_bg = pt.Y;
        }

        /// <summary>
        /// Converts from a Point object to a ColorPoint
        /// </summary>
        /// <param name="pt">Point to convert</param>
        /// <returns>ColorPoint</returns>
        public static implicit operator ColorPoint(Point pt)
        {
            return new ColorPoint(pt);
        }

        /// <summary>
        /// Converts from a ColorPoint object to a Point
        /// </summary>
        /// <param name="pt">Point to convert</param>
        /// <returns>Point</returns>
        public static implicit operator Point(ColorPoint pt)
        {
            // The conversion reads RG and BG at that moment; the resulting Point does not follow
            // later changes to this ColorPoint.
            return new Point(pt.RG, pt.BG);
        }

        /// <summary>
        /// Converts from a PointD object to a ColorPoint
        /// </summary>
        /// <param name="pt">Point to convert</param>
        /// <returns>ColorPoint</returns>
        public static implicit operator ColorPoint(PointD pt)
        {
            return new ColorPoint(pt);
        }

        /// <summary>
        /// Converts from a ColorPoint object to a PointD
        /// </summary>
        /// <param name="pt">Point to convert</param>
        /// <returns>PointD</returns>
        public static implicit operator PointD(ColorPoint pt)
        {
            return new PointD(pt.RG, pt.BG);
        }

        /// <summary>
        /// The R/G ratio of the point
        /// </summary>
        public double RG
        {
            [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1649", Justification = "Reviewed.")]
            get
            {
                // When a parameter is attached it is the only source of truth, so a change made to
                // the parameter elsewhere shows up here at once.
                if (m_rgParameter != null)
                {
                    return m_rgParameter.DoubleValue;
                }

                return m_rg;
            }

            set
            {
                if (m_rgParameter != null)
                {
                    // Writing through the parameter is what fires its Modified event, which
                    // Point_Modified then passes on to listeners of this point.
                    m_rgParameter.Value = value;
                }
                else
                {
                    // Detached points just store the value and raise no event.
                    m_rg = value;
                }
            }
        }

        /// <summary>
        /// The B/G ratio of the point
        /// </summary>
        public double BG
        {
            [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1649", Justification = "Reviewed.")]
            get
            {
                if (m_bgParameter != null)
                {
                    return m_bgParameter.DoubleValue;
                }

                return m_bg;
            }

            set
            {
                if (m_bgParameter != null)
                {
                    m_bgParameter.Value = value;
                }
                else
                {
                    m_bg = value;
                }
            }
        }

        /// <summary>
        /// Event handler for when this object is modified
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Event handler for when one of the Parameters is modified
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event argument</param>
        private void Point_Modified(object sender, System.EventArgs e)
        {
            // The sender is replaced with this point, so a listener sees which point changed
            // rather than which of its two parameters did.
            this.Modified?.Invoke(this, new System.EventArgs());
        }

        /// <summary>
        /// Field for the R/G ratio Parameter
        /// </summary>
        private Parameter m_rgParameter;

        /// <summary>
        /// Field for the B/G ratio Parameter
        /// </summary>
        private Parameter m_bgParameter;

        /// <summary>
        /// Field for the R/G ratio
        /// </summary>
        private double m_rg;

        /// <summary>
        /// Field for the B/G ratio
        /// </summary>
        private double m_bg;
    }
}
