namespace RalnoZa
{
    using System.Collections.Generic;

    /// <summary>
    /// The AWB gray zone: the belt around the blackbody line of the reference points in which a
    /// statistic counts as gray. Read by BoundaryPoints, AWBTriangleMesh, the chart and the
    /// metadata viewer.
    /// </summary>
    public class GrayZoneData
    {
        /// <summary>
        /// Colour of the gray zone area in the chart
        /// </summary>
        public static readonly QCColor COLOR = QCColor.MedGray;

        /// <summary>
        /// The outlier distances are squared distances in grid steps (BoundaryPoints takes their
        /// square root and scales by the grid step). The default is 14 steps, the width the
        /// initial tuning gives the outlier distance of dual camera sync.
        /// </summary>
        private const double DEFAULT_OUTLIER_DISTANCE = 14.0 * 14.0;

        /// <summary>
        /// Number of standard lights BoundaryPoints puts boundary points around, two each
        /// </summary>
        private const int NUM_CENTRE_LIGHTS = 7;

        public GrayZoneData(ReferencePoints refPoints)
            : this(refPoints, DEFAULT_OUTLIER_DISTANCE)
        {
        }

        public GrayZoneData(ReferencePoints refPoints, double distance)
            : this(refPoints, distance, distance, distance, distance, distance, distance, distance)
        {
        }

        /// <summary>
        /// Distances as the metadata gives them at D75 (distance), CW (top), A (bottom) and H
        /// (right). The corner distances are accepted but not drawn.
        /// </summary>
        public GrayZoneData(ReferencePoints refPoints, double distance, double top, double bottom, double right, double topLeft, double topRight, double bottomLeft)
        {
            ReferencePoints = refPoints;
            OutlierDaylight = distance;
            OutlierF = top;
            OutlierLeftAH = bottom;
            OutlierH = right;
        }

        public ReferencePoints ReferencePoints { get; private set; }

        public double OutlierDaylight { get; private set; }

        public double OutlierF { get; private set; }

        public double OutlierLeftAH { get; private set; }

        public double OutlierH { get; private set; }

        /// <summary>
        /// The upper and the lower edge of the zone, each ordered by R/G: the boundary points that
        /// BoundaryPoints computes on both sides of the standard lights.
        /// </summary>
        public List<PointD>[] Points
        {
            get
            {
                BoundaryPoints boundary = new BoundaryPoints(this);
                boundary.SetBoundaryPts(null);
                List<BoundaryPoints.GainPoint> points = new List<BoundaryPoints.GainPoint>();
                boundary.GetBoundaryPoints(ref points);

                // The boundary points come first, as upper and lower point of each light in turn.
                List<PointD> upper = new List<PointD>();
                List<PointD> lower = new List<PointD>();
                for (int i = 0; i < NUM_CENTRE_LIGHTS; i++)
                {
                    upper.Add(points[i * 2].CenterPoint);
                    lower.Add(points[i * 2 + 1].CenterPoint);
                }

                upper.Sort((p1, p2) => p1.X.CompareTo(p2.X));
                lower.Sort((p1, p2) => p1.X.CompareTo(p2.X));
                return new List<PointD>[] { upper, lower };
            }
        }
    }
}
