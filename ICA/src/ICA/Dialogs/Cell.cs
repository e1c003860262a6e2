/*
 * Triangle type that the MIConvexHull triangulation produces, holding three Vertex corners.
 */
using MIConvexHull;

namespace ICA.Dialogs
{
  class Cell : TriangulationCell<Vertex, Cell>
  {

  }
}
