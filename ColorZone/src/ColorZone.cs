using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace RalnoZa
{
    /// <summary>
    /// A class that encapsulates AWB XYZ
    /// </summary>
    public class ColorZone
    {
        /// <summary>
        /// The type of color zone
        /// </summary>
        public enum ZoneType
        {
            /// <summary>
            /// CCT zone type
            /// </summary>
            CCT,

            /// <summary>
            /// Triangle zone type
            /// </summary>
            Triangle,

            /// <summary>
            /// Rectangle zone type
            /// </summary>
            Rectangle,

            /// <summary>
            /// Zone types of the zoneType parameter (0, 1, 2) of the newer zone configurations,
            /// in the order of the types above: the CCT zone, the triangle and the rectangle
            /// </summary>
            CIRCULAR = CCT,
            ELLIPTICAL = Triangle,
            RECTANGULAR = Rectangle,

            /// <summary>
            /// The chart's name for the CCT zone type: Point1 holds two CCTs
            /// </summary>
            VectorBased = CCT
        }

        /// <summary>
        /// Distance weight vector
        /// </summary>
        public DistanceWeightVector Dist;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorZone" /> class.
        /// </summary>
        /// <param name="parameter">Parameter to parse</param>
        /// <param name="dist">Distance weight vector uses</param>
        /// <param name="type">(optional) Zone type</param>
        public ColorZone(Parameter parameter, DistanceWeightVector dist, ZoneType? type)
        {
            // When no type is given for an array the zone starts as a triangle, and the checks
            // below may turn it into a CCT zone or a rectangle.
            this.Type = type ?? ZoneType.Triangle;
            this.Description = null;
            this.Dist = dist;

            // An array needs at least three entries. With fewer, no points are assigned, so Point1
            // to Point3 stay null and the rectangle check further down would fail on them.
            if (parameter.IsArray)
            {
                if (parameter.Count >= 3)
                {
                    // Add the points of the triangle
                    this.Point1 = new ColorPoint(parameter[0]);
                    this.Point2 = new ColorPoint(parameter[1]);
                    this.Point3 = new ColorPoint(parameter[2]);

                    // It may not be a triangle, if doesn't have points 2 and 3
                    if (type == ZoneType.CCT || (this.Point2.RG <= 0 && this.Point2.BG <= 0 && !type.HasValue))
                    {
                        this.Type = ZoneType.CCT;
                        // Unused points are set to (-1, -1) as placeholders and no longer track
                        // the parameters they were read from.
                        this.Point2 = new ColorPoint(-1, -1);
                        this.Point3 = new ColorPoint(-1, -1);
                    }
                    else if (type == ZoneType.Rectangle || (this.Point3.RG <= 0 && this.Point3.BG <= 0 && !type.HasValue))
                    {
                        this.Type = ZoneType.Rectangle;
                        this.Point3 = new ColorPoint(-1, -1);
                    }
                }
            }
            else
            {
                // A single non-array parameter is read as one point, so the zone is CCT unless the
                // caller asks for another type.
                this.Point1 = new ColorPoint(parameter);
                this.Point2 = new ColorPoint(-1, -1);
                this.Point3 = new ColorPoint(-1, -1);

                this.Type = type ?? ZoneType.CCT;
            }

            // For rectangles, make sure points are upper left and lower right
            if (this.Type == ZoneType.Rectangle)
            {
                // Check for X
                if (this.Point1.RG > this.Point2.RG)
                {
                    // When the points are parameter-backed, each swap writes to the parameters and
                    // raises Modified during construction.
                    double val = this.Point1.RG;
                    this.Point1.RG = this.Point2.RG;
                    this.Point2.RG = val;
                }

                // Check for Y
                if (this.Point1.BG < this.Point2.BG)
                {
                    double val = this.Point1.BG;
                    this.Point1.BG = this.Point2.BG;
                    this.Point2.BG = val;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorZone" /> class.
        /// </summary>
        /// <param name="point1">First point</param>
        /// <param name="point2">Second point</param>
        /// <param name="point3">Third point</param>
        /// <param name="description">Triangle description</param>
        public ColorZone(ColorPoint point1, ColorPoint point2, ColorPoint point3, string description)
        {
            // This overload and the two below leave Dist null for triangles and rectangles; only
            // the CCT overload keeps a distance weight vector.
            this.Type = ZoneType.Triangle;
            this.Description = description;
            this.Dist = null;

            this.Point1 = point1;
            this.Point2 = point2;
            this.Point3 = point3;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorZone" /> class.
        /// </summary>
        /// <param name="upperLeft">Upper left coordinate</param>
        /// <param name="lowerRight">Lower right coordinate</param>
        /// <param name="description">Rectangle description</param>
        public ColorZone(ColorPoint upperLeft, ColorPoint lowerRight, string description)
        {
            this.Type = ZoneType.Rectangle;
            this.Description = description;
            this.Dist = null;

            this.Point1 = upperLeft;
            this.Point2 = lowerRight;
            // Rectangles use only two corners, so Point3 holds the (-1, -1) placeholder.
            this.Point3 = new ColorPoint(-1, -1);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorZone" /> class.
        /// </summary>
        /// <param name="cct">Cct</param>
        /// <param name="description">CCT description</param>
        /// <param name="dist">Distance weight vector</param>
        public ColorZone(ColorPoint cct, string description, DistanceWeightVector dist)
        {
            this.Type = ZoneType.CCT;
            this.Description = description;
            this.Dist = dist;

            this.Point1 = cct;
            this.Point2 = new ColorPoint(-1, -1);
            this.Point3 = new ColorPoint(-1, -1);
        }

        /// <summary>
        /// Event handler for when this zone or one of its points is modified
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Gets or sets the type of the zone
        /// </summary>
        public ZoneType Type { get; set; }

        /// <summary>
        /// Gets or sets the description of the zone
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the first point of the triangle/rectangle
        /// </summary>
        public ColorPoint Point1
        {
            get
            {
                return this.m_point1;
            }

            set
            {
                // The handler is unhooked from the old point so a point that has been replaced no
                // longer raises this zone's Modified event.
                if (null != this.m_point1)
                {
                    this.m_point1.Modified -= Point_Modified;
                }

                this.m_point1 = value;
                // Assigning null throws here, because the new point is subscribed to without a
                // null check.
                this.m_point1.Modified += Point_Modified;
                // Replacing a point counts as a change, so listeners hear about it even when no
                // coordinate changed.
                this.Modified?.Invoke(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Gets or sets the second point of the triangle/rectangle
        /// </summary>
        public ColorPoint Point2
        {
            get
            {
                return this.m_point2;
            }

            set
            {
                if (null != this.m_point2)
                {
                    this.m_point2.Modified -= Point_Modified;
                }

                this.m_point2 = value;
                this.m_point2.Modified += Point_Modified;
                this.Modified?.Invoke(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Gets or sets the third point of the triangle
        /// </summary>
        public ColorPoint Point3
        {
            get
            {
                return this.m_point3;
            }

            set
            {
                if (null != this.m_point3)
                {
                    this.m_point3.Modified -= Point_Modified;
                }

                this.m_point3 = value;
                this.m_point3.Modified += Point_Modified;
                this.Modified?.Invoke(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Event handler for when one of the ColorPoints are modified
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event argument</param>
        private void Point_Modified(object sender, System.EventArgs e)
        {
            // A point's change is passed up with this zone as the sender, so listeners on the zone
            // do not need to know which point changed.
            this.Modified?.Invoke(this, new System.EventArgs());
        }

        private ColorPoint m_point1;
        private ColorPoint m_point2;
        private ColorPoint m_point3;
    }
}
