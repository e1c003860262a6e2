// Stand-in for the outside MIConvexHull library (not served by any registry): the 2D Delaunay
// triangulation (Bowyer-Watson) behind VoronoiMesh.Create, with only the types and members that
// ICA calls. The Voronoi vertices are the Delaunay cells; their edges are not built, as no
// caller reads them.
using System;
using System.Collections.Generic;

namespace MIConvexHull
{
    /// <summary>
    /// A point to triangulate; only Position[0] and Position[1] are used.
    /// </summary>
    public interface IVertex
    {
        double[] Position { get; }
    }

    /// <summary>
    /// A Delaunay triangle: its three vertices, counter-clockwise.
    /// </summary>
    public abstract class TriangulationCell<TVertex, TCell>
        where TVertex : IVertex
        where TCell : TriangulationCell<TVertex, TCell>
    {
        public TVertex[] Vertices { get; set; }
    }

    /// <summary>
    /// An edge of the Voronoi mesh, between two adjacent cells.
    /// </summary>
    public class VoronoiEdge<TVertex, TCell>
        where TVertex : IVertex
        where TCell : TriangulationCell<TVertex, TCell>
    {
    }

    /// <summary>
    /// The Voronoi mesh of a point set: its vertices are the Delaunay cells.
    /// </summary>
    public class VoronoiMesh<TVertex, TCell, TEdge>
        where TVertex : IVertex
        where TCell : TriangulationCell<TVertex, TCell>
        where TEdge : VoronoiEdge<TVertex, TCell>
    {
        public IEnumerable<TCell> Vertices { get; internal set; }
    }

    public static class VoronoiMesh
    {
        public static VoronoiMesh<TVertex, TCell, TEdge> Create<TVertex, TCell, TEdge>(IList<TVertex> data)
            where TVertex : IVertex
            where TCell : TriangulationCell<TVertex, TCell>, new()
            where TEdge : VoronoiEdge<TVertex, TCell>, new()
        {
            List<TCell> cells = new List<TCell>();
            foreach (int[] t in Delaunay(data))
                cells.Add(new TCell { Vertices = new[] { data[t[0]], data[t[1]], data[t[2]] } });
            return new VoronoiMesh<TVertex, TCell, TEdge> { Vertices = cells };
        }

        /// <summary>
        /// Bowyer-Watson: the points are inserted one by one into a triangle around them all; each
        /// opens the hole of the triangles whose circumcircle holds it and fills it as a fan.
        /// Returns the triangles as counter-clockwise index triples.
        /// </summary>
        static List<int[]> Delaunay<TVertex>(IList<TVertex> data) where TVertex : IVertex
        {
            int n = data.Count;
            List<int[]> result = new List<int[]>();
            if (n < 3)
                return result;

            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (TVertex v in data)
            {
                minX = Math.Min(minX, v.Position[0]); maxX = Math.Max(maxX, v.Position[0]);
                minY = Math.Min(minY, v.Position[1]); maxY = Math.Max(maxY, v.Position[1]);
            }
            double size = Math.Max(Math.Max(maxX - minX, maxY - minY), 1e-12);
            double midX = (minX + maxX) / 2.0, midY = (minY + maxY) / 2.0;

            // Working coordinates centred and scaled to about [-0.5, 0.5], then the three corners of
            // a triangle around them all.
            double[] xs = new double[n + 3], ys = new double[n + 3];
            for (int i = 0; i < n; i++)
            {
                xs[i] = (data[i].Position[0] - midX) / size;
                ys[i] = (data[i].Position[1] - midY) / size;
            }
            xs[n] = -100; ys[n] = -100;
            xs[n + 1] = 100; ys[n + 1] = -100;
            xs[n + 2] = 0; ys[n + 2] = 100;

            List<int[]> triangles = new List<int[]> { new[] { n, n + 1, n + 2 } };
            for (int p = 0; p < n; p++)
            {
                // A repeated point lies in no circumcircle, so it opens no hole and adds nothing.
                List<int[]> bad = triangles.FindAll(t => InCircumcircle(xs, ys, t, xs[p], ys[p]));
                // The boundary of the hole: edges that belong to exactly one bad triangle.
                List<int[]> edges = new List<int[]>();
                foreach (int[] t in bad)
                {
                    for (int e = 0; e < 3; e++)
                    {
                        int u = t[e], w = t[(e + 1) % 3];
                        int shared = edges.FindIndex(x => x[0] == w && x[1] == u);
                        if (shared >= 0)
                            edges.RemoveAt(shared);
                        else
                            edges.Add(new[] { u, w });
                    }
                }
                triangles.RemoveAll(t => bad.Contains(t));
                foreach (int[] edge in edges)
                    triangles.Add(new[] { edge[0], edge[1], p });
            }

            foreach (int[] t in triangles)
            {
                if (t[0] < n && t[1] < n && t[2] < n && Cross(xs, ys, t) > 0)
                    result.Add(t);
            }
            return result;
        }

        /// <summary>Twice the signed area of t; positive when counter-clockwise.</summary>
        static double Cross(double[] xs, double[] ys, int[] t)
        {
            return (xs[t[1]] - xs[t[0]]) * (ys[t[2]] - ys[t[0]]) - (ys[t[1]] - ys[t[0]]) * (xs[t[2]] - xs[t[0]]);
        }

        /// <summary>
        /// Whether (px, py) lies inside the circumcircle of the counter-clockwise triangle t; points
        /// on the circle (within rounding) count as outside, so cocircular grid points keep a
        /// single consistent triangulation.
        /// </summary>
        static bool InCircumcircle(double[] xs, double[] ys, int[] t, double px, double py)
        {
            double ax = xs[t[0]] - px, ay = ys[t[0]] - py;
            double bx = xs[t[1]] - px, by = ys[t[1]] - py;
            double cx = xs[t[2]] - px, cy = ys[t[2]] - py;
            double a2 = ax * ax + ay * ay, b2 = bx * bx + by * by, c2 = cx * cx + cy * cy;
            double det = a2 * (bx * cy - cx * by) - b2 * (ax * cy - cx * ay) + c2 * (ax * by - bx * ay);
            double scale = a2 * Math.Abs(bx * cy - cx * by) + b2 * Math.Abs(ax * cy - cx * ay) + c2 * Math.Abs(ax * by - bx * ay);
            return det > 1e-12 * scale;
        }
    }
}
