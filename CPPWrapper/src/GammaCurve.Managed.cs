public partial class GammaCurve
{
  /// <summary>
  /// The table written for color: the master table for All, Red and any channel of a unified
  /// curve, otherwise the green or blue table (created by FixColor).
  /// </summary>
  private ref int[] DataTarget(ColorChannel color)
  {
    switch (FixColor(color))
    {
      case ColorChannel.Green:
        return ref m_dataG;
      case ColorChannel.Blue:
        return ref m_dataB;
      default:
        return ref m_data;
    }
  }

  /// <summary>
  /// The control-point list written for color, chosen as in DataTarget.
  /// </summary>
  private ref System.Collections.ArrayList CPTarget(ColorChannel color)
  {
    switch (FixColor(color))
    {
      case ColorChannel.Green:
        return ref m_cpG;
      case ColorChannel.Blue:
        return ref m_cpB;
      default:
        return ref m_cp;
    }
  }

  /// <summary>
  /// Stores nSize points (px[i], py[i]) as the channel's control points; null arrays or no points
  /// clear them.
  /// </summary>
  private unsafe void SetControlPointsInternal(ColorChannel color, int* px, int* py, int nSize)
  {
    System.Collections.ArrayList points = null;
    if (px != null && py != null && nSize > 0)
    {
      points = new System.Collections.ArrayList();
      for (int i = 0; i < nSize; i++)
      {
        points.Add(new System.Drawing.Point(px[i], py[i]));
      }
    }
    CPTarget(color) = points;
  }

  /// <summary>
  /// Samples the channel's table at nPoints evenly spaced indices, first and last entry included:
  /// px gets the index and py the table value. False for null pointers or fewer than one point.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public unsafe bool GetDataDownsampled(ColorChannel color, int* px, int* py, int nPoints)
  {
    int[] data = DataSource(color);
    if (px == null || py == null || nPoints < 1 || data == null || data.Length == 0)
    {
      return false;
    }
    for (int i = 0; i < nPoints; i++)
    {
      int index = nPoints == 1 ? 0 : (int)System.Math.Round((double)i * (data.Length - 1) / (nPoints - 1));
      px[i] = index;
      py[i] = data[index];
    }
    return true;
  }
}
