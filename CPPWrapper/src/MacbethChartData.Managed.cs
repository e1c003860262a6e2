public partial class MacbethChartData
{
  public const int PatchCount = 24;

  /// <summary>
  /// CIE L*a*b* of the 24 ColorChecker Classic patches, row by row from dark skin to black, as
  /// published by X-Rite for charts made before November 2014 (D50, 2 degree observer).
  /// </summary>
  private static readonly double[,] s_colorCheckerLab =
  {
    { 37.986, 13.555, 14.059 }, { 65.711, 18.130, 17.810 }, { 49.927, -4.880, -21.905 },
    { 43.139, -13.095, 21.905 }, { 55.112, 8.844, -25.399 }, { 70.719, -33.397, -0.199 },
    { 62.661, 36.067, 57.096 }, { 40.020, 10.410, -45.964 }, { 51.124, 48.239, 16.248 },
    { 30.325, 22.976, -21.587 }, { 72.532, -23.709, 57.255 }, { 71.941, 19.363, 67.857 },
    { 28.778, 14.179, -50.297 }, { 55.261, -38.342, 31.370 }, { 42.101, 53.378, 28.190 },
    { 81.733, 4.039, 79.819 }, { 51.935, 49.986, -14.574 }, { 51.038, -28.631, -28.638 },
    { 96.539, -0.425, 1.186 }, { 81.257, -0.638, -0.335 }, { 66.766, -0.734, -0.504 },
    { 50.867, -0.153, -0.270 }, { 35.656, -0.421, -1.231 }, { 20.461, -0.079, -0.973 }
  };

  /// <summary>
  /// Allocates the 24 x 3 reference Lab, measured RGB and noise tables, all zero.
  /// </summary>
  public unsafe MacbethChartData()
  {
    m_RefLab = Module1.NewDoubleMatrix(PatchCount, 3);
    m_RGB = Module1.NewDoubleMatrix(PatchCount, 3);
    m_Noise = Module1.NewDoubleMatrix(PatchCount, 3);
  }

  /// <summary>
  /// Loads the reference Lab of the chart for illum into m_RefLab. Lab is taken relative to the
  /// white of the light, so the chart's published values stand for every illuminant; an unknown
  /// illuminant loads nothing and returns false.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public unsafe bool LoadMCCCIELAB(Illum illum)
  {
    if (illum == Illum.illum_unknown || m_RefLab == null)
    {
      return false;
    }
    for (int i = 0; i < PatchCount; i++)
    {
      for (int j = 0; j < 3; j++)
      {
        m_RefLab[i][j] = s_colorCheckerLab[i, j];
      }
    }
    return true;
  }

  /// <summary>
  /// Releases the three tables.
  /// </summary>
  private unsafe void ReleaseTables()
  {
    Module1.DeleteDoubleMatrix(m_RefLab);
    Module1.DeleteDoubleMatrix(m_RGB);
    Module1.DeleteDoubleMatrix(m_Noise);
    m_RefLab = null;
    m_RGB = null;
    m_Noise = null;
  }
}
