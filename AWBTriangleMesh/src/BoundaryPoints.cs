namespace RalnoZa
{
    using System;
    using System.Collections.Generic;

    using DelaunayTriangulator;

    /// <summary>
    /// Structure to return boundary computing result
    /// </summary>
    internal class BoundaryPoints
    {
        /// <summary>
        /// Gain value at some reference point (reference point
        /// could be one of 104, 30, 50 point) or a boundary point
        /// in the same quad as a reference point
        /// </summary>
        public struct GainPoint
        {
            /// <summary>
            /// Number of points in a boundary point array. Currently there are
            /// 3 reference points, each having 3 boundary points each and we need
            /// to store gains for them. Hence the number is 12. This has to be
            /// changed if the arrangmenet changes.
            /// </summary>
            private const int NUM_POINTS = 12;

            /// <summary>
            /// The reference point center
            /// </summary>
            public PointD CenterPoint;

            /// <summary>
            /// Array of gian points
            /// </summary>
            public double[] AdjustGain;

            /// <summary>
            /// Initializes a new instance of the <see cref="GainPoint"/> struct.
            /// </summary>
            /// <param name="pt">The point to center on</param>
            public GainPoint(PointD pt)
            {
                this.CenterPoint = pt;
                this.AdjustGain = new double[NUM_POINTS];
            }

            /// <summary>
            /// Sets the gain array
            /// </summary>
            public void SetGainArray()
            {
                if (this.AdjustGain == null)
                {
                    this.AdjustGain = new double[NUM_POINTS];
                }

                for (int i = 0; i < NUM_POINTS; i++)
                {
                    this.AdjustGain[i] = 1.0;
                }
            }
        }

        /// <summary>
        /// Number of rows in x coefficients
        /// </summary>
        private const int X_ROWS = 3;

        /// <summary>
        /// Number of columns in x coefficients
        /// </summary>
        private const int X_COLS = 5;

        /// <summary>
        /// Number of rows in y coefficients
        /// </summary>
        private const int Y_ROWS = 1;

        /// <summary>
        /// Number of columns in y coefficients
        /// </summary>
        private const int Y_COLS = 5;

        /// <summary>
        /// Store the coefficients
        /// </summary>
        private double[,] m_coeff;

        /// <summary>
        /// Calculated blackbody line slope variable
        /// </summary>
        private double m_slope;

        /// <summary>
        /// Calculated blackbody line intersect variable
        /// </summary>
        private double m_intersect;

        /// <summary>
        /// List to store all the reference points
        /// </summary>
        private List<GainPoint> m_referencePts;

        /// <summary>
        /// List to store all the points which form a triangle to locate
        /// an interpolation point
        /// </summary>
        private List<GainPoint> m_boundaryPts;

        /// <summary>
        /// List to store all belt line distances
        /// </summary>
        private List<double> m_rgbgOutlierDist;

        /// <summary>
        /// The grayzone GrayZone Data
        /// </summary>
        private GrayZoneData m_grayZone;

        /// <summary>
        /// Get boundary points.
        /// </summary>
        /// <param name="destBoundPts">Array of gradient points for interpolation points</param>
        public void GetBoundaryPoints(ref List<GainPoint> destBoundPts)
        {
            // Boundary points are copied first and reference points second. Triangulate numbers
            // its vertices in this same order, so triangle vertex indices index straight into this
            // list. Entries are appended without clearing destBoundPts.
            foreach (GainPoint pt in this.m_boundaryPts)
            {
                destBoundPts.Add(pt);
            }

            foreach (GainPoint pt in this.m_referencePts)
            {
                destBoundPts.Add(pt);
            }
        }

        /// <summary>
        /// Compute two boundary points around one reference point
        /// </summary>
        /// <param name="point">Reference point (x, y) value</param>
        /// <param name="slope">Slope variable for finding x offset</param>
        /// <param name="distance1">The distance from the reference point to
        /// the upper boundary</param>
        /// <param name="distance2">The distance from the reference point to
        /// the lower boundary</param>
        /// <param name="bndPts1">The found upper bound point (x, y)</param>
        /// <param name="bndPts2">The found lower bound point (x, y)</param>
        private void ComputeBoundaryPoints(PointD point, double slope, double distance1, double distance2, out PointD bndPts1, out PointD bndPts2)
        {
            bndPts1 = new PointD();
            bndPts2 = new PointD();

            // d1 is the intercept of the line with this slope through point. Shifting the
            // intercept by sqrt(slope^2 + 1) * distance gives a parallel line whose perpendicular
            // distance from point is exactly distance. Example: slope 1, point (0,0), distance1 1
            // gives e = 1.414.
            double d1 = point.Y - slope * point.X;
            double e = d1 + Math.Sqrt(slope * slope + 1.0) * distance1;
            double d2 = d1 - Math.Sqrt(slope * slope + 1.0) * distance2;

            // f is the intercept of the perpendicular through point, y = -x / slope + f. Each
            // boundary point is where this perpendicular meets a shifted parallel line. The result
            // lies at the requested distance on either side, measured along the normal. Continuing
            // the example, bndPts1 is (-0.707, 0.707), at distance 1 from the origin. slope must
            // be nonzero, because it is used as a divisor.
            double f = point.Y + point.X / slope;  // Line f is vertical to line slope
            bndPts1.X = (f - e) / (slope + 1.0 / slope);
            bndPts1.Y = (slope * f + e / slope) / (slope + 1.0 / slope);

            bndPts2.X = (f - d2) / (slope + 1.0 / slope);
            bndPts2.Y = (slope * f + d2 / slope) / (slope + 1.0 / slope);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BoundaryPoints"/> class.
        /// </summary>
        /// <param name="data">The GrayZone Data being used</param>
        public BoundaryPoints(GrayZoneData data)
        {
            // DATA
            this.m_grayZone = data;
            // These stay zero until ComputeFittedLine runs, so SetBoundaryPts must fit the line
            // before it computes any boundary points.
            this.m_slope = 0.0;
            this.m_intersect = 0.0;
            // The fitted coefficients form a 1x3 row [a, b, c] for y = a*x^2 + b*x + c, matching
            // the shape of yxt times a 3x3 inverse.
            this.m_coeff = new double[Y_ROWS, X_ROWS];
            this.m_boundaryPts = new List<GainPoint>();
            this.m_rgbgOutlierDist = new List<double>();
            this.m_referencePts = new List<GainPoint>();
        }

        /// <summary>
        /// Given a set of points, computer boundary points.
        /// </summary>
        /// <param name="points">Set up points and gains to intialize boudnary points computation</param>
        public void SetBoundaryPts(GainPoint[] points)
        {
            // compute blackbody line
            List<PointD> ccts = new List<PointD>();
            // The fit reads exactly X_COLS (5) points, so this list must hold at least five. Only
            // these five lights shape the curve. TL84, CW and the extreme points are left out.
            ccts.Add(new PointD(this.m_grayZone.ReferencePoints.D65.X, this.m_grayZone.ReferencePoints.D65.Y));
            ccts.Add(new PointD(this.m_grayZone.ReferencePoints.D75.X, this.m_grayZone.ReferencePoints.D75.Y));
            ccts.Add(new PointD(this.m_grayZone.ReferencePoints.A.X, this.m_grayZone.ReferencePoints.A.Y));
            ccts.Add(new PointD(this.m_grayZone.ReferencePoints.H.X, this.m_grayZone.ReferencePoints.H.Y));
            ccts.Add(new PointD(this.m_grayZone.ReferencePoints.D50.X, this.m_grayZone.ReferencePoints.D50.Y));

            this.ComputeFittedLine(ccts);

            // initial belt length, pink belt outer line, pink blelt inner,
            // blue belt outer line, blue belt inner
            double min = this.m_grayZone.ReferencePoints.Min;
            double max = this.m_grayZone.ReferencePoints.Max;

            // Each belt width is sqrt(outlier) * (max - min) / 241.5. Example: an outlier of 4
            // with max - min = 483 gives 2 * 2 = 4. The index order matters to the index tables
            // below: 0 daylight, 1 F, 2 left A/H, 3 H.
            this.m_rgbgOutlierDist.Clear();
            this.m_rgbgOutlierDist.Add(Math.Sqrt(this.m_grayZone.OutlierDaylight) * (max - min) / 241.5);
            this.m_rgbgOutlierDist.Add(Math.Sqrt(this.m_grayZone.OutlierF) * (max - min) / 241.5);
            this.m_rgbgOutlierDist.Add(Math.Sqrt(this.m_grayZone.OutlierLeftAH) * (max - min) / 241.5);
            this.m_rgbgOutlierDist.Add(Math.Sqrt(this.m_grayZone.OutlierH) * (max - min) / 241.5);

            // compute basic 12-reference point
            this.ComputeBasicBoundaryPts(points);

            // if points is null and we are using 18 quads:
            if (points == null)
            {
                // compute auxilliary 6 reference point (D50~TL84/CW, D50~A~TL84/CW)
                this.ComputeAuxBoundaryPts();
            }
        }

        /// <summary>
        /// Compute the auxilliary boundary points
        /// </summary>
        private void ComputeAuxBoundaryPts()
        {
            // these are used to get interpolation points at 2 verical positions around the auxilliary reference points
            PointD point1;
            PointD point2;

            // the ref points will store all 6 aux plus 1 more in the middle
            List<PointD> centreCCTs = this.GetAuxBoundaryPoints();

            // The entries are read in pairs per centre: (0,1) for ref7, (1,2) for ref9 and (1,1)
            // for ref8. The pairing depends on the order returned by GetAuxBoundaryPoints. Only
            // three centres exist, so exactly these six entries are used.
            int[] bndLengthIdxs = { 0, 1, 1, 2, 1, 1 };

            int i = 0;

            // GainPoint is a struct, so each Add stores a copy, and changing CenterPoint
            // afterwards does not alter entries already stored. The AdjustGain array is a
            // reference, so every stored copy shares the one array filled with 1.0.
            GainPoint adjustP = new GainPoint(new PointD());
            adjustP.SetGainArray();

            foreach (PointD cen in centreCCTs)
            {
                 // get the point indexed by slope
                double intersect = cen.X * this.m_slope + this.m_intersect;

                 // use the average belt widths today
                 double bndLength = (this.m_rgbgOutlierDist[bndLengthIdxs[i * 2]] + this.m_rgbgOutlierDist[bndLengthIdxs[i * 2 + 1]]) / 2.0;

                 // intersect with 2 belt boundaries, use the BelowIndex
                 // to see which belt the boundary belongs
                 this.ComputeBoundaryPoints(cen, intersect, bndLength, bndLength, out point1, out point2);

                 // add into the center
                 adjustP.CenterPoint = cen;
                 this.m_referencePts.Add(adjustP);

                 // add boundary points
                 adjustP.CenterPoint = point1;
                 this.m_boundaryPts.Add(adjustP);

                 adjustP.CenterPoint = point2;
                 this.m_boundaryPts.Add(adjustP);

                 i++;
            }
        }

        #region Triangle List Logic for 18 Aux Points
        /// <summary>
        /// Gets the list of auxiliary boundary points.
        /// </summary>
        /// <returns>The list of auxiliary boundary points</returns>
        private List<PointD> GetAuxBoundaryPoints()
        {
            List<PointD> pts = new List<PointD>();
            PointD ref7Pt = new PointD();
            PointD ref8Pt = new PointD();
            PointD ref9Pt = new PointD();

            // ref8 is the midpoint of CW and TL84. ref7 and ref9 are midpoints between ref8 and
            // D50, and between ref8 and A.
            ref8Pt.X = (this.m_grayZone.ReferencePoints.CW.X + this.m_grayZone.ReferencePoints.TL84.X) / 2.0;
            ref8Pt.Y = (this.m_grayZone.ReferencePoints.CW.Y + this.m_grayZone.ReferencePoints.TL84.Y) / 2.0;

            ref7Pt.X = (this.m_grayZone.ReferencePoints.D50.X + ref8Pt.X) / 2.0;
            ref7Pt.Y = (this.m_grayZone.ReferencePoints.D50.Y + ref8Pt.Y) / 2.0;

            ref9Pt.X = (this.m_grayZone.ReferencePoints.A.X + ref8Pt.X) / 2.0;
            ref9Pt.Y = (this.m_grayZone.ReferencePoints.A.Y + ref8Pt.Y) / 2.0;

            // The order ref7, ref9, ref8 is relied on by the index pairs in
            // ComputeAuxBoundaryPoints.
            pts.Add(ref7Pt);
            pts.Add(ref9Pt);
            pts.Add(ref8Pt);

            return pts;
        }

        /// <summary>
        /// Determine if the point is an auxilliary boundary point
        /// </summary>
        /// <param name="point">The point to test</param>
        /// <returns>TRUE if the point is aux; FALSE otherwise</returns>
        private bool IsAuxBoundaryPoint(PointD point)
        {
            bool retVal = false;
            PointD p1 = new PointD(point.X, point.Y);

            // The auxiliary points are recomputed from the current reference data on each call
            // rather than cached.
            List<PointD> pts = this.GetAuxBoundaryPoints();

            for (int i = 0; !retVal && i < pts.Count; i++)
            {
                PointD p2 = new PointD(pts[i].X, pts[i].Y);

                // compare
                retVal = ReferencePoints.PointCompare(p1, p2);
            }

            return retVal;
        }
        #endregion

        /// <summary>
        /// Compute basic 12 boundary points
        /// </summary>
        /// <param name="points">Set of points to use</param>
        private void ComputeBasicBoundaryPts(GainPoint[] points)
        {
            // first test for null
            if (points != null)
            {
                foreach (GainPoint p in points)
                {
                    // A point is a reference point if it matches a standard light or an auxiliary
                    // midpoint. Any other point counts as a boundary point.
                    if (this.m_grayZone.ReferencePoints.IsReferencePoint(p.CenterPoint) ||
                        this.IsAuxBoundaryPoint(p.CenterPoint))
                    {
                        this.m_referencePts.Add(p);
                    }
                    else
                    {
                        this.m_boundaryPts.Add(p);
                    }
                }

                return;
            }

            // if all reference points
            int[] bndLengthIdxs = { 0, 0, 3, 1, 1, 3, 0, 0, 0, 0 };

            int[] isPinkIdxs = { 0, 0, 2, 1, 1, 2, 0, 0, 0, 0 };

            // these are used to get interpolation points at 2 verical positions around the reference points
            PointD point1;
            PointD point2;

            // The same struct is reused, and each Add stores a copy. All stored copies share one
            // AdjustGain array of 1.0 gains.
            GainPoint adjustP = new GainPoint(new PointD());
            adjustP.SetGainArray();

            // ref0:D65
            // ref1:D75
            // ref2:A
            // ref3:TL84
            // ref4:CW
            // ref5:H
            // ref6:D50
            var centreCCTs = new List<PointD>();
            centreCCTs.Add(new PointD(this.m_grayZone.ReferencePoints.D65.X, this.m_grayZone.ReferencePoints.D65.Y));
            centreCCTs.Add(new PointD(this.m_grayZone.ReferencePoints.D75.X, this.m_grayZone.ReferencePoints.D75.Y));
            centreCCTs.Add(new PointD(this.m_grayZone.ReferencePoints.A.X, this.m_grayZone.ReferencePoints.A.Y));
            centreCCTs.Add(new PointD(this.m_grayZone.ReferencePoints.TL84.X, this.m_grayZone.ReferencePoints.TL84.Y));
            centreCCTs.Add(new PointD(this.m_grayZone.ReferencePoints.CW.X, this.m_grayZone.ReferencePoints.CW.Y));
            centreCCTs.Add(new PointD(this.m_grayZone.ReferencePoints.H.X, this.m_grayZone.ReferencePoints.H.Y));
            centreCCTs.Add(new PointD(this.m_grayZone.ReferencePoints.D50.X, this.m_grayZone.ReferencePoints.D50.Y));

            for (int j = 0; j < centreCCTs.Count; j++)
            {
                // get the point indexed by slope
                double intersectValue = centreCCTs[j].X * this.m_slope + this.m_intersect;

                // intersect with 2 belt boundaries, use the BelowIndex
                // to see which belt the boundary belongs
                this.ComputeBoundaryPoints(
                    centreCCTs[j],
                    intersectValue,
                    this.m_rgbgOutlierDist[bndLengthIdxs[j]],
                    this.m_rgbgOutlierDist[isPinkIdxs[j]],
                    out point1,
                    out point2);

                // add into the center
                adjustP.CenterPoint = centreCCTs[j];
                this.m_referencePts.Add(adjustP);

                // add boundary points
                adjustP.CenterPoint = point1;
                this.m_boundaryPts.Add(adjustP);

                adjustP.CenterPoint = point2;
                this.m_boundaryPts.Add(adjustP);
            }

            // add two extreme points
            adjustP.CenterPoint.X = this.m_grayZone.ReferencePoints.HIGHCCT.X;
            adjustP.CenterPoint.Y = this.m_grayZone.ReferencePoints.HIGHCCT.Y;
            this.m_boundaryPts.Add(adjustP);

            adjustP.CenterPoint.X = this.m_grayZone.ReferencePoints.LOWCCT.X;
            adjustP.CenterPoint.Y = this.m_grayZone.ReferencePoints.LOWCCT.Y;
            this.m_boundaryPts.Add(adjustP);
        }

        /// <summary>
        /// Compute the fitted line, second order
        /// </summary>
        /// <param name="pts">The points to generate the line from</param>
        public void ComputeFittedLine(List<PointD> pts)
        {
            double[,] x = new double[X_ROWS, X_COLS];
            double[,] xt = new double[X_COLS, X_ROWS];

            double[,] y = new double[Y_ROWS, Y_COLS];

            double[,] xxt = new double[X_ROWS, X_ROWS];
            double[,] xxt_inv = new double[X_ROWS, X_ROWS];

            double[,] yxt = new double[Y_ROWS, X_ROWS];

            // used for x and xt
            for (int i = 0; i < X_COLS; i++)
            {
                // Rows hold x^2, x and 1 for each sample, so x * xt is the 3x3 normal matrix and y
                // * xt is its right-hand side. This is a least-squares quadratic fit.
                x[2, i] = 1;
                x[1, i] = pts[i].X;
                x[0, i] = x[1, i] * x[1, i];
                xt[i, 0] = x[0, i];
                xt[i, 1] = x[1, i];
                xt[i, 2] = x[2, i];
            }

            // used for y
            for (int i = 0; i < Y_COLS; i++)
            {
                y[0, i] = pts[i].Y;
            }

            // calculate the coefficents
            this.MatrixMultiply(x, xt, ref xxt);
            this.MatrixMultiply(y, xt, ref yxt);
            this.Matrix33Inverse(xxt, ref xxt_inv);
            this.MatrixMultiply(yxt, xxt_inv, ref this.m_coeff);

            // store the slope and intercept
            this.m_slope = this.m_coeff[0, 0] * 2;
            this.m_intersect = this.m_coeff[0, 1];
        }

        /// <summary>
        /// Matrix Mutliply
        /// </summary>
        /// <param name="a">Matrix a</param>
        /// <param name="b">Matrix b</param>
        /// <param name="c">Destination array of multiplied matrix</param>
        public void MatrixMultiply(double[,] a, double[,] b, ref double[,] c)
        {
            // Output dimensions come from c, and the inner sum runs over the columns of a. Callers
            // must size c as rows(a) by cols(b).
            for (int i = 0; i < c.GetLength(0); i++)
            {
                for (int j = 0; j < c.GetLength(1); j++)
                {
                    c[i, j] = 0;
                    for (int k = 0; k < a.GetLength(1); k++)
                    {
                        c[i, j] = c[i, j] + a[i, k] * b[k, j];
                    }
                }
            }
        }

        /// <summary>
        /// Get the inverse of a Matrix.
        /// </summary>
        /// <param name="A">The M3 Matrix</param>
        /// <param name="A_inv">The new matrix</param>
        /// <returns>TRUE if matrix is inversible; FALSE otherwise</returns>
        public bool Matrix33Inverse(double[,] A, ref double[,] A_inv)
        {
            double det = A[0, 0] * (A[1, 1] * A[2, 2] - A[1, 2] * A[2, 1]) -
                         A[0, 1] * (A[1, 0] * A[2, 2] - A[1, 2] * A[2, 0]) +
                         A[0, 2] * (A[1, 0] * A[2, 1] - A[1, 1] * A[2, 0]);

            det = Math.Abs(det);

            // This is the adjugate (transposed cofactor matrix). When det is zero it is left
            // undivided and the method returns false.
            A_inv[0, 0] = A[1, 1] * A[2, 2] - A[1, 2] * A[2, 1];
            A_inv[0, 1] = A[0, 2] * A[2, 1] - A[0, 1] * A[2, 2];
            A_inv[0, 2] = A[0, 1] * A[1, 2] - A[0, 2] * A[1, 1];

            A_inv[1, 0] = A[1, 2] * A[2, 0] - A[1, 0] * A[2, 2];
            A_inv[1, 1] = A[0, 0] * A[2, 2] - A[0, 2] * A[2, 0];
            A_inv[1, 2] = A[0, 2] * A[1, 0] - A[0, 0] * A[1, 2];

            A_inv[2, 0] = A[1, 0] * A[2, 1] - A[1, 1] * A[2, 0];
            A_inv[2, 1] = A[0, 1] * A[2, 0] - A[0, 0] * A[2, 1];
            A_inv[2, 2] = A[0, 0] * A[1, 1] - A[0, 1] * A[1, 0];

            if (det != 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        A_inv[i, j] /= det;
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Use Delaunay Triangulator to compute the triangle set
        /// </summary>
        /// <param name="triangles">Store initial Triangle information</param>
        /// <param name="points">Store initial Point information</param>
        public void Triangulate(ref List<Triad> triangles, ref List<Vertex> points)
        {
            List<Triad> triangles1 = new List<Triad>();
            List<int> inTriangleRef2Idx = new List<int>();
            List<Triad> triangles2 = new List<Triad>();

            triangles1.Clear();
            triangles.Clear();
            points.Clear();
            triangles2.Clear();

            // Pass points information to "points", this is the input of DelaunayTriangulator class

            // first we add all the boundary points
            foreach (var point in this.m_boundaryPts)
            {
                // Vertices are stored as float, so coordinates lose precision relative to the
                // double-valued points. Vertex indices follow the order boundary points first,
                // then reference points.
                points.Add(new Vertex((float)point.CenterPoint.X, (float)point.CenterPoint.Y));
            }

            // second add all the reference points
            foreach (var point in this.m_referencePts)
            {
                points.Add(new Vertex((float)point.CenterPoint.X, (float)point.CenterPoint.Y));
            }

            // call DelaunayTriangulator class to get triangle information, triangle1 is the output of DelaunayTriangulator
            Triangulator delTri = new Triangulator();

            // triangulate only with at least 3 vertices
            if (points.Count >= 3)
            {
                triangles1 = delTri.Triangulation(points, true);
            }

            // store all triangle information in "triangles"
            // the boundary points are stored in m_boundaryPts

            // we need to delete those triangles which are created by reference points
            int refPtStartPos = this.m_boundaryPts.Count - 2;
            int pos = 0;

            // backup all triangle to idx list for lateral searching
            int[] idx = new int[triangles1.Count];
            for (int i = 0; i < triangles1.Count; i++)
            {
                idx[i] = -1;
            }

            foreach (Triad t in triangles1)
            {
                if (t.a >= refPtStartPos || t.b >= refPtStartPos || t.c >= refPtStartPos)
                {
                    // A missing neighbour (-1) is turned into the sentinel 255, which the
                    // remapping below skips.
                    t.ab = t.ab == -1 ? 255 : t.ab;
                    t.bc = t.bc == -1 ? 255 : t.bc;
                    t.ac = t.ac == -1 ? 255 : t.ac;

                    // add to 2nd list
                    triangles2.Add(t);

                    // save idx in 1st list
                    idx[pos] = triangles2.Count - 1;
                }
                else
                {
                    // add to new list's idx
                    inTriangleRef2Idx.Add(pos);

                    // invalid triangle
                    idx[pos] = 255;
                }

                pos++;
            }

            // reset idx in 2nd list
            foreach (Triad t in triangles2)
            {
                // Neighbour fields still hold original indices here, so they index idx directly.
                // After every triangle is processed no idx entry is -1, so every non-sentinel link
                // is rewritten.
                if (t.ab != 255 && idx[t.ab] != -1)
                {
                    t.ab = idx[t.ab];
                }

                if (t.bc != 255 && idx[t.bc] != -1)
                {
                    t.bc = idx[t.bc];
                }

                if (t.ac != 255 && idx[t.ac] != -1)
                {
                    t.ac = idx[t.ac];
                }

                triangles.Add(t);
            }
        }

        /// <summary>
        /// Compute two extreme points. This method is currently unused.
        /// </summary>
        /// <param name="refPts">The relative Light Source. Used to normalize remaining lights.</param>
        /// <param name="bndPts">The belt boundary points.</param>
        /// <param name="distance">The belt width distance</param>
        /// <param name="flag">1 keeps the point above, 2 keeps the point to the right</param>
        private void GetExtreamBoundaryPoints(PointD refPts, PointD bndPts, double distance, int flag)
        {
            GainPoint P;
            P = new GainPoint();

            // use the reference point and the bounding points to compute the new bounding points
            double slope = (refPts.Y - bndPts.Y) / (refPts.X - bndPts.X);
            P.SetGainArray();

            PointD extremePts1;
            PointD extremePts2;
            this.ComputeBoundaryPoints(refPts, slope, distance, distance, out extremePts1, out extremePts2);

            // Any flag other than 1 or 2 adds nothing. If neither candidate lies on the required
            // side, nothing is added either.
            if (flag == 1)
            {
                // the valid point is the one above the reference point
                if (extremePts1.Y > refPts.Y)
                {
                    P.CenterPoint = extremePts1;
                    this.m_boundaryPts.Add(P);
                }
                else if (extremePts2.Y > refPts.Y)
                {
                    P.CenterPoint = extremePts2;
                    this.m_boundaryPts.Add(P);
                }
            }
            else if (flag == 2)
            {
                // the valid point is the right one
                if (extremePts1.X > refPts.X)
                {
                    P.CenterPoint = extremePts1;
                    this.m_boundaryPts.Add(P);
                }
                else if (extremePts2.X > refPts.X)
                {
                    P.CenterPoint = extremePts2;
                    this.m_boundaryPts.Add(P);
                }
            }
        }

        /// <summary>
        /// Store the first triangle index of initial search triangle group,
        /// the total triangle number is 4
        /// </summary>
        /// <param name="triangles">All triangle information which compose the grid</param>
        /// <param name="BoundPts">Boundary points information(Gain value at boundary points)</param>
        /// <param name="idx">First triangle index of 4 triangles</param>
        public void GetInitialSearchTriangleindex(List<Triad> triangles, List<GainPoint> BoundPts, ref int[] idx)
        {
            bool done = false;
            int i = 0;
            int count = 0;
            int num = 0;
            int[] points = new int[4];
            // The targets are vertex indices counted back from the end of BoundPts, so the layout
            // of the point list fixes which vertices these are. Example: with 23 points, the
            // targets are 18, 16, 14 and 17. idx must hold at least 4 entries.
            points[0] = BoundPts.Count - 5;
            points[1] = BoundPts.Count - 7;
            points[2] = BoundPts.Count - 9;
            points[3] = BoundPts.Count - 6;

            // Four boundary points D65, A, TL84, CWF point idx
            do
            {
                i = 0; // vector triangles start position
                done = false;
                // The search stops at the first triangle in list order that contains the vertex.
                // If no triangle contains it, i runs past the end of the list and the indexer
                // throws.
                do
                {
                    if (triangles[i].a == points[count] || triangles[i].b == points[count] || triangles[i].c == points[count])
                    {
                        done = true;
                    }
                    else
                    {
                        i++;
                    }
                }
                while (!done);

                // success until reach the "break threshold"
                idx[count] = i;
                count++;
                num++;
            }
            while (num < 4);
        }
    }
}
