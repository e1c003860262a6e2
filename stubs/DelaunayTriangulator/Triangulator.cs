// Stand-in for the outside DelaunayTriangulator library (not served by any registry): a small
// Delaunay triangulation (Bowyer-Watson) with only the members that AWBTriangleMesh calls.
using System;
using System.Collections.Generic;

namespace DelaunayTriangulator
{
    /// <summary>
    /// A point to triangulate.
    /// </summary>
    public class Vertex
    {
        public float x;
        public float y;

        public Vertex(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public Vertex(double x, double y)
            : this((float)x, (float)y)
        {
        }
    }

    /// <summary>
    /// A triangle as three vertex indices (counter-clockwise) and the indices of the triangles
    /// across its edges a-b, b-c and a-c (-1 where the edge is on the hull).
    /// </summary>
    public class Triad
    {
        public int a, b, c;
        public int ab = -1, bc = -1, ac = -1;

        public Triad(int a, int b, int c)
        {
            this.a = a;
            this.b = b;
            this.c = c;
        }
    }

    public class Triangulator
    {
        /// <summary>
        /// The Delaunay triangles of the points, as indices into points. rebuild is accepted for
        /// the callers' sake: each call triangulates anew.
        /// </summary>
        public List<Triad> Triangulation(List<Vertex> points, bool rebuild)
        {
            int n = points.Count;
            List<Triad> result = new List<Triad>();
            if (n < 3)
                return result;

            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (Vertex v in points)
            {
                minX = Math.Min(minX, v.x); maxX = Math.Max(maxX, v.x);
                minY = Math.Min(minY, v.y); maxY = Math.Max(maxY, v.y);
            }
            double size = Math.Max(Math.Max(maxX - minX, maxY - minY), 1e-6);
            double midX = (minX + maxX) / 2.0, midY = (minY + maxY) / 2.0;

            // Working coordinates: the points, then the three corners of a triangle around them all.
            double[] xs = new double[n + 3], ys = new double[n + 3];
            for (int i = 0; i < n; i++)
            {
                xs[i] = points[i].x;
                ys[i] = points[i].y;
            }
            xs[n] = midX - 20 * size; ys[n] = midY - size;
            xs[n + 1] = midX; ys[n + 1] = midY + 20 * size;
            xs[n + 2] = midX + 20 * size; ys[n + 2] = midY - size;

            List<int[]> triangles = new List<int[]> { new[] { n, n + 1, n + 2 } };
            for (int p = 0; p < n; p++)
            {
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
                if (t[0] >= n || t[1] >= n || t[2] >= n)
                    continue;
                Triad triad = Cross(xs, ys, t) > 0 ? new Triad(t[0], t[1], t[2]) : new Triad(t[0], t[2], t[1]);
                result.Add(triad);
            }
            LinkNeighbours(result);
            return result;
        }

        static double Cross(double[] xs, double[] ys, int[] t)
        {
            return (xs[t[1]] - xs[t[0]]) * (ys[t[2]] - ys[t[0]]) - (ys[t[1]] - ys[t[0]]) * (xs[t[2]] - xs[t[0]]);
        }

        static bool InCircumcircle(double[] xs, double[] ys, int[] t, double px, double py)
        {
            int a = t[0], b = t[1], c = t[2];
            if (Cross(xs, ys, t) < 0)
            {
                int swap = b; b = c; c = swap;
            }
            double ax = xs[a] - px, ay = ys[a] - py;
            double bx = xs[b] - px, by = ys[b] - py;
            double cx = xs[c] - px, cy = ys[c] - py;
            double det = (ax * ax + ay * ay) * (bx * cy - cx * by)
                       - (bx * bx + by * by) * (ax * cy - cx * ay)
                       + (cx * cx + cy * cy) * (ax * by - bx * ay);
            return det > 0;
        }

        static void LinkNeighbours(List<Triad> triads)
        {
            Dictionary<long, int> owner = new Dictionary<long, int>();
            for (int i = 0; i < triads.Count; i++)
            {
                Triad t = triads[i];
                t.ab = Link(owner, triads, i, t.a, t.b);
                t.bc = Link(owner, triads, i, t.b, t.c);
                t.ac = Link(owner, triads, i, t.a, t.c);
            }
        }

        static int Link(Dictionary<long, int> owner, List<Triad> triads, int index, int u, int w)
        {
            long key = Math.Min(u, w) * 1000000L + Math.Max(u, w);
            int other;
            if (!owner.TryGetValue(key, out other))
            {
                owner[key] = index;
                return -1;
            }
            Triad t = triads[other];
            if (Edge(t.a, t.b, u, w)) t.ab = index;
            else if (Edge(t.b, t.c, u, w)) t.bc = index;
            else t.ac = index;
            return other;
        }

        static bool Edge(int p, int q, int u, int w)
        {
            return (p == u && q == w) || (p == w && q == u);
        }
    }
}
