public partial class ColorCorrectionSettings
{
  public readonly GammaLUT m_gamma;

  public readonly ColorCorrectionAdvancedSettings m_advanced;

  public Illum m_illum;

  public int m_RGBtoXYZTransform;

  public double m_fNoiseRate;

  public double m_fSaturation;

  public int m_nHueAccuracy;

  public int m_nDeltaEMode;

  public unsafe double* m_fWBGain;

  public unsafe double** m_fCCMatrix;

  public unsafe double* m_fBias;

  public MacbethChartData m_macbethData;

  public unsafe double** m_CustRGB2XYZ;

  public unsafe double** m_CustXYZ2sRGB;

  /// <summary>
  /// The gamma and advanced settings are created before Init runs, so Init can rely on both being
  /// non-null.
  /// </summary>
  public ColorCorrectionSettings(COLOR_COORDINATE_SPACE colorSpace, int illum, int transformtype)
  {
    m_gamma = new GammaLUT();
    m_advanced = new ColorCorrectionAdvancedSettings();
    Init(colorSpace, (Illum)illum, transformtype);
  }
}
