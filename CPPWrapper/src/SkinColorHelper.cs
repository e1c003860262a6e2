namespace CPPWrapper
{
  /// <summary>
  /// Skin colour calibration under TL84 (the managed side of the native SkinColorLib): the
  /// Macbeth chart shot under TL84 is rendered as the ISP renders it (white balance on the grey
  /// patches, the TL84 colour correction matrix, the gamma table) and the hue of its two skin
  /// patches (dark skin and light skin) is compared with the hue of the chart's published
  /// colours rendered through the same gamma table.
  /// </summary>
  public class SkinColorHelper
  {
    private const int DarkSkin = 0;

    private const int LightSkin = 1;

    /// <summary>
    /// Neutral 8, 6.5 and 5: the greys the white balance and the exposure are taken from.
    /// </summary>
    private static readonly int[] s_greys = { 19, 20, 21 };

    private double[][] m_mccRGB_T84;

    private double[,] m_ccm_T84;

    private double[] m_gamma;

    /// <summary>
    /// The chart's patch averages (camera RGB, 0..1, patch order dark skin to black). Missing or
    /// short arrays leave the chart unset.
    /// </summary>
    public void SetMCCRGBValues_T84(double[] r, double[] g, double[] b)
    {
      if (r == null || g == null || b == null || r.Length < MacbethChartData.PatchCount ||
          g.Length < MacbethChartData.PatchCount || b.Length < MacbethChartData.PatchCount)
      {
        m_mccRGB_T84 = null;
        return;
      }
      m_mccRGB_T84 = Module1.CreateJaggedDoubleArray(MacbethChartData.PatchCount, 3);
      for (int i = 0; i < MacbethChartData.PatchCount; i++)
      {
        m_mccRGB_T84[i][0] = r[i];
        m_mccRGB_T84[i][1] = g[i];
        m_mccRGB_T84[i][2] = b[i];
      }
    }

    /// <summary>
    /// The 3 x 3 matrix [output row, input column] applied after white balance.
    /// </summary>
    public void SetCCMValues_T84(double[,] ccm)
    {
      m_ccm_T84 = (double[,])ccm?.Clone();
    }

    /// <summary>
    /// The gamma table: input spread evenly over 0..1, values of bitSize bits (1023 is full scale
    /// for 10 bits). Without a table (null or fewer than two entries) colours stay linear.
    /// </summary>
    public void SetGammaTable(int[] table, int bitSize)
    {
      if (table == null || table.Length < 2)
      {
        m_gamma = null;
        return;
      }
      double fullScale = (1 << bitSize) - 1;
      m_gamma = new double[table.Length];
      for (int i = 0; i < table.Length; i++)
      {
        m_gamma[i] = table[i] / fullScale;
      }
    }

    /// <summary>
    /// Returns the hue correction in degrees (-180..180) that takes the skin hue the camera
    /// renders under TL84 (mean of dark and light skin) to the skin hue of the reference chart;
    /// NaN when the chart or the matrix is missing or the greys hold no signal. The grey patches
    /// set the white balance gains (green stays 1) and an exposure that gives them the
    /// reference's luminance, so hue is compared at matching brightness.
    /// </summary>
    public unsafe double Calibrate()
    {
      if (m_mccRGB_T84 == null || m_ccm_T84 == null)
      {
        return double.NaN;
      }
      double[][] refRGB = Module1.CreateJaggedDoubleArray(MacbethChartData.PatchCount, 3);
      double[] xyz = new double[3];
      using (MacbethChartData chart = new MacbethChartData())
      {
        chart.LoadMCCCIELAB(Illum.TL84);
        for (int i = 0; i < MacbethChartData.PatchCount; i++)
        {
          LabToXyz(chart.m_RefLab[i], xyz);
          for (int r = 0; r < 3; r++)
          {
            refRGB[i][r] = ColorCorrectionUtils.XYZToSRGB[r, 0] * xyz[0] + ColorCorrectionUtils.XYZToSRGB[r, 1] * xyz[1] +
                           ColorCorrectionUtils.XYZToSRGB[r, 2] * xyz[2];
          }
        }
      }

      double sr = 0, sg = 0, sb = 0, refY = 0;
      foreach (int i in s_greys)
      {
        sr += m_mccRGB_T84[i][0];
        sg += m_mccRGB_T84[i][1];
        sb += m_mccRGB_T84[i][2];
        refY += refRGB[i][1];
      }
      if (sr <= 0 || sg <= 0 || sb <= 0)
      {
        return double.NaN;
      }
      double[] gain = { sg / sr, 1.0, sg / sb };
      double exposure = refY / sg;

      double shift = 0.0;
      foreach (int i in new int[] { DarkSkin, LightSkin })
      {
        double[] camera = new double[3];
        for (int r = 0; r < 3; r++)
        {
          for (int c = 0; c < 3; c++)
          {
            camera[r] += m_ccm_T84[r, c] * m_mccRGB_T84[i][c] * gain[c] * exposure;
          }
        }
        double delta = RenderedHue(refRGB[i]) - RenderedHue(camera);
        shift += delta > 180 ? delta - 360 : (delta < -180 ? delta + 360 : delta);
      }
      return shift / 2;
    }

    /// <summary>
    /// Hue in degrees of a linear colour clipped to 0..1 and encoded through the gamma table.
    /// </summary>
    private unsafe double RenderedHue(double[] rgb)
    {
      double[] v = new double[3];
      for (int c = 0; c < 3; c++)
      {
        v[c] = rgb[c] < 0 ? 0 : (rgb[c] > 1 ? 1 : rgb[c]);
        if (m_gamma != null)
        {
          double pos = v[c] * (m_gamma.Length - 1);
          int k = System.Math.Min((int)pos, m_gamma.Length - 2);
          v[c] = m_gamma[k] + (m_gamma[k + 1] - m_gamma[k]) * (pos - k);
        }
      }
      double h, s, l;
      Module1.RgbToHls(v[0], v[1], v[2], &h, &s, &l);
      return h;
    }

    /// <summary>
    /// CIE Lab to XYZ relative to the D65 white, as ColorCorrectionUtils reads the chart.
    /// </summary>
    private static unsafe void LabToXyz(double* lab, double[] xyz)
    {
      const double delta = 6.0 / 29.0;
      double fy = (lab[0] + 16.0) / 116.0;
      double[] f = { fy + lab[1] / 500.0, fy, fy - lab[2] / 200.0 };
      double[] white = { 0.95047, 1.0, 1.08883 };
      for (int c = 0; c < 3; c++)
      {
        xyz[c] = white[c] * (f[c] > delta ? f[c] * f[c] * f[c] : 3.0 * delta * delta * (f[c] - 4.0 / 29.0));
      }
    }
  }
}
