public partial class AWBUtils
{
  /// <summary>
  /// Maps (px, py) by the affine transform that takes the source triangle (x1, y1), (x2, y2),
  /// (x3, y3) onto the target triangle (u1, v1), (u2, v2), (u3, v3). A source triangle with no
  /// area has no such transform: the outputs stay as they are and false is returned.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public bool GetTranformPtbyAffineTransform(double x1, double y1, double x2, double y2, double x3, double y3,
                                             double u1, double v1, double u2, double v2, double u3, double v3,
                                             double px, double py, ref double outx, ref double outy)
  {
    double det = (x2 - x1) * (y3 - y1) - (x3 - x1) * (y2 - y1);
    if (System.Math.Abs(det) < 1e-15)
    {
      return false;
    }
    // Barycentric weights of (px, py) in the source triangle carry over to the target triangle.
    double w2 = ((px - x1) * (y3 - y1) - (x3 - x1) * (py - y1)) / det;
    double w3 = ((x2 - x1) * (py - y1) - (px - x1) * (y2 - y1)) / det;
    double w1 = 1.0 - w2 - w3;
    outx = w1 * u1 + w2 * u2 + w3 * u3;
    outy = w1 * v1 + w2 * v2 + w3 * v3;
    return true;
  }
}
