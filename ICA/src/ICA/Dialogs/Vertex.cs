/*
 * Triangulation input point: X and Y give its position, while XIndex and YIndex record which grid
 * entry it came from.
 */
using MIConvexHull;

namespace ICA.Dialogs
{
  class Vertex : IVertex
  {
    public Vertex(double x, double y, double xIndex, double yIndex)
    {
      X = x;
      Y = y;
      XIndex = xIndex;
      YIndex = yIndex;
    }

    public double X { get; set; }

    public double Y { get; set; }

    public double XIndex { get; set; }

    public double YIndex { get; set; }

    public double[] Position { get { return new[] { X, Y }; } }
  }
}
