/// <summary>
/// Holds saturation and hue values for all channels and for R, G and B, plus four white-patch
/// flags; the constructor sets saturations to 1.0, hues to 0.0, patches 20 to 22 on and 19 off.
/// </summary>
public class ColorCorrectionAdvancedSettings
{
  public double m_fSat_all;

  public double m_fSat_R;

  public double m_fSat_G;

  public double m_fSat_B;

  public double m_fHue_R;

  public double m_fHue_G;

  public double m_fHue_B;

  public bool m_bWhitePatch19;

  public bool m_bWhitePatch20;

  public bool m_bWhitePatch21;

  public bool m_bWhitePatch22;

  public ColorCorrectionAdvancedSettings()
  {
    m_fSat_all = 1.0;
    m_fSat_R = 1.0;
    m_fSat_G = 1.0;
    m_fSat_B = 1.0;
    m_fHue_R = 0.0;
    m_fHue_G = 0.0;
    m_fHue_B = 0.0;
    m_bWhitePatch19 = false;
    m_bWhitePatch20 = true;
    m_bWhitePatch21 = true;
    m_bWhitePatch22 = true;
  }
}
