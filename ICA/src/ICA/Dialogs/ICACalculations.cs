/*
 * Inverts a measured grid warp using a Delaunay triangulation and barycentric interpolation.
 * InverseGrid triangulates the measured points, each tagged with its grid index. For every regular
 * lattice position it finds the enclosing triangle with PointInCell. Barycentric then expresses
 * that position relative to the triangle's measured corners and applies the same weights to the
 * corners' lattice positions. sign, TriangleArea and Barycentric are pure helpers with no shared
 * state.
 */
using MIConvexHull;
using System;
using System.Collections.Generic;
using System.Windows;

namespace ICA.Dialogs
{
  class ICACalculations
  {
    public static Point[,] InverseGrid(Point[,] grid, double gridCellWidth, double gridCellHeight)
    {
      //-3072 < Y < 3072
      //-4096 < X < 4096

      var vertices = new List<Vertex>();
      for (int x = 0; x < grid.GetLength(0); ++x)
      {
        for (int y = 0; y < grid.GetLength(1); ++y)
        {
          var point = grid[x, y];
          vertices.Add(new Vertex(point.X, point.Y, x, y));
        }
      }
      // The Voronoi builder also produces the Delaunay triangulation, and its Vertices collection
      // holds the triangle cells, not the input points.
      var mesh = VoronoiMesh.Create<Vertex, Cell, VoronoiEdge<Vertex, Cell>>(vertices);
      var inverseGrid = new Point[grid.GetLength(0), grid.GetLength(1)];


      for (int x = 0; x < grid.GetLength(0); ++x)
      {
        for (int y = 0; y < grid.GetLength(1); ++y)
        {
          // Lattice position for index (x, y): with width 256, x=16 gives (4096-4096)*8 = 0, and
          // x=0 gives -32768.
          var x1 = (x * gridCellWidth - 4096)*8;
          var y1 = (y * gridCellHeight - 3072)*8;
          foreach (var vertex in mesh.Vertices)
          {
            // Entries with no enclosing triangle keep the default Point (0, 0).
            if (PointInCell(new Vertex(x1, y1, x,y), vertex))
            {
              inverseGrid[x, y] = Barycentric(new Point(x1, y1), new Point(vertex.Vertices[0].X, vertex.Vertices[0].Y), new Point(vertex.Vertices[1].X, vertex.Vertices[1].Y), new Point(vertex.Vertices[2].X, vertex.Vertices[2].Y),
               new Point((vertex.Vertices[0].XIndex * gridCellWidth - 4096) * 8, (vertex.Vertices[0].YIndex * gridCellHeight - 3072) * 8), new Point((vertex.Vertices[1].XIndex * gridCellWidth - 4096) * 8, ( vertex.Vertices[1].YIndex * gridCellHeight - 3072)*8), new Point((vertex.Vertices[2].XIndex * gridCellWidth - 4096) * 8, (vertex.Vertices[2].YIndex * gridCellHeight - 3072) * 8));
              // Only the first containing triangle is used, so a point on a shared edge takes the
              // first match.
              break;
            }
          }
        }
      }

      return inverseGrid;
    }

    private static double sign(Vertex v, Vertex u, Vertex w)
    {
      // Twice the signed area of triangle v-u-w; its sign tells which side of the line through w
      // and u the point v lies on.
      return (v.X - w.X) * (u.Y - w.Y) - (u.X - w.X) * (v.Y - w.Y);
    }

    private static bool PointInCell(Vertex point, Cell cell)
    {
      var v = cell.Vertices[0];
      var u = cell.Vertices[1];
      var w = cell.Vertices[2];
      bool d1, d2, d3;

      d1 = sign(point, v, u) <= 0;
      d2 = sign(point, u, w) <= 0;
      d3 = sign(point, w, v) <= 0;

      // The point is inside when all three edge tests agree, which holds for either corner
      // winding.
      return (d1 == d2) && (d2 == d3);
    }

    private static double TriangleArea(Point p1, Point p2, Point p3)
    {
      return Math.Abs(p1.X * (p2.Y - p3.Y) + p2.X * (p3.Y - p1.Y)+ p3.X * (p1.Y - p2.Y))/ 2.0;
    }

    private static Point Barycentric(Point p, Point src1, Point src2, Point src3, Point dst1, Point dst2, Point dst3)
    {
      var area1 = TriangleArea(p, src2, src3);
      var area2 = TriangleArea(p, src3, src1);
      var area3 = TriangleArea(p, src1, src2);
      var totalArea = TriangleArea(src1, src2, src3);

      var w1 = area1 / totalArea;
      var w2 = area2 / totalArea;
      var w3 = area3 / totalArea;

      // The weights are sub-triangle areas divided by the whole area. At the source centroid each
      // weight is 1/3, which gives the destination centroid. A zero-area source triangle divides
      // by zero.
      return new Point(w1 * dst1.X + w2 * dst2.X + w3 * dst3.X, w1 * dst1.Y + w2 * dst2.Y + w3 * dst3.Y);
    }
  }
}
