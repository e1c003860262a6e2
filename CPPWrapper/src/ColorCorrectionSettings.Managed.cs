public partial class ColorCorrectionSettings
{
  /// <summary>
  /// The space in which the optimiser measures the error between the corrected chart and its
  /// reference.
  /// </summary>
  public enum COLOR_COORDINATE_SPACE
  {
    OPTIMIZATION_COLOR_COORDINATE_XYZ
  }

  public COLOR_COORDINATE_SPACE m_colorSpace;

  /// <summary>
  /// Starts from unit white-balance gains, the identity matrix, no bias, saturation off (-1), no
  /// noise weight, the chart reference for illum, and the sRGB matrices as the custom transforms.
  /// </summary>
  private unsafe void Init(COLOR_COORDINATE_SPACE colorSpace, Illum illum, int transformtype)
  {
    m_colorSpace = colorSpace;
    m_illum = illum;
    m_RGBtoXYZTransform = transformtype;
    m_fNoiseRate = 0.0;
    m_fSaturation = -1.0;
    m_nHueAccuracy = 0;
    m_nDeltaEMode = 0;
    m_fWBGain = (double*)Module1.AllocateNativeBlock(3 * sizeof(double));
    m_fBias = (double*)Module1.AllocateNativeBlock(3 * sizeof(double));
    m_fCCMatrix = Module1.NewDoubleMatrix(3, 3);
    m_CustRGB2XYZ = Module1.NewDoubleMatrix(3, 3);
    m_CustXYZ2sRGB = Module1.NewDoubleMatrix(3, 3);
    for (int i = 0; i < 3; i++)
    {
      m_fWBGain[i] = 1.0;
      m_fCCMatrix[i][i] = 1.0;
      for (int j = 0; j < 3; j++)
      {
        m_CustRGB2XYZ[i][j] = ColorCorrectionUtils.SRGBToXYZ[i, j];
        m_CustXYZ2sRGB[i][j] = ColorCorrectionUtils.XYZToSRGB[i, j];
      }
    }
    m_macbethData = new MacbethChartData();
    m_macbethData.LoadMCCCIELAB(illum);
  }

  unsafe ~ColorCorrectionSettings()
  {
    Module1.ReleaseNativeMemory(m_fWBGain);
    Module1.ReleaseNativeMemory(m_fBias);
    Module1.DeleteDoubleMatrix(m_fCCMatrix);
    Module1.DeleteDoubleMatrix(m_CustRGB2XYZ);
    Module1.DeleteDoubleMatrix(m_CustXYZ2sRGB);
    if (m_macbethData != null)
    {
      m_macbethData.Dispose();
    }
  }
}
