namespace CPPWrapper
{
  /// <summary>
  /// The model behind GammaCurve: output bit depth, control-point scales and interpolator, table
  /// resampling, and the HDR (SMPTE ST 2084 PQ) and HLG (ITU-R BT.2100) curve generators.
  /// </summary>
  public class GammaCurveModel
  {
    /// <summary>
    /// Entries of a generated curve: knots at input i / 256 for i = 0..256, the size of the
    /// gamma tables the curves are written to.
    /// </summary>
    public const int GeneratedTableSize = 257;

    private readonly bool m_bRGBGamma;

    internal Interpolator m_interp;

    /// <summary>
    /// With bRGBGamma the curves may hold separate red, green and blue tables; without it they
    /// are always unified.
    /// </summary>
    public GammaCurveModel(bool bRGBGamma)
    {
      m_bRGBGamma = bRGBGamma;
      m_interp.nMaxY = (1 << GammaBitSize) - 1;
    }

    public bool RGBGamma
    {
      get { return m_bRGBGamma; }
    }

    /// <summary>
    /// Output bits of the gamma tables: values run 0..1023.
    /// </summary>
    public int GammaBitSize
    {
      get { return 10; }
    }

    /// <summary>
    /// Control points are given in table units: x is the table index, y the output value.
    /// </summary>
    public double XScale
    {
      get { return 1.0; }
    }

    public double YScale
    {
      get { return 1.0; }
    }

    /// <summary>
    /// Fills table from source, resampled linearly when the sizes differ (first and last entries
    /// line up, so a 257-entry curve fills a 1024-entry table). A null source leaves table as it
    /// is.
    /// </summary>
    public void MakeGammaTable(int[] source, int[] table)
    {
      if (source == null || source.Length == 0 || table == null)
      {
        return;
      }
      if (source.Length == table.Length || source.Length == 1 || table.Length == 1)
      {
        for (int i = 0; i < table.Length; i++)
        {
          table[i] = source[System.Math.Min(i, source.Length - 1)];
        }
        return;
      }
      for (int i = 0; i < table.Length; i++)
      {
        double pos = (double)i * (source.Length - 1) / (table.Length - 1);
        int k = System.Math.Min((int)pos, source.Length - 2);
        double frac = pos - k;
        table[i] = (int)System.Math.Round(source[k] + (source[k + 1] - source[k]) * frac);
      }
    }

    /// <summary>
    /// Hybrid log-gamma OETF: E' = sqrt(3E) up to E = 1/12, a ln(12E - b) + c above, on input
    /// i / 256 and scaled to the output range.
    /// </summary>
    public GammaCurve GenerateHLGCurve()
    {
      const double a = 0.17883277;
      const double b = 0.28466892;
      const double c = 0.55991073;
      int[] table = new int[GeneratedTableSize];
      for (int i = 0; i < table.Length; i++)
      {
        double e = (double)i / (GeneratedTableSize - 1);
        double v = e <= 1.0 / 12.0 ? System.Math.Sqrt(3.0 * e) : a * System.Math.Log(12.0 * e - b) + c;
        table[i] = ToOutput(v);
      }
      return MakeCurve("HLG", table);
    }

    /// <summary>
    /// HDR10 PQ inverse EOTF: input i / 256 is a luminance of i / 256 * maxIllumine cd/m2, encoded
    /// relative to the 10000 cd/m2 PQ peak and scaled to the output range.
    /// </summary>
    public GammaCurve GenerateHDRCurve(int maxIllumine)
    {
      const double m1 = 2610.0 / 16384.0;
      const double m2 = 2523.0 / 4096.0 * 128.0;
      const double c1 = 3424.0 / 4096.0;
      const double c2 = 2413.0 / 4096.0 * 32.0;
      const double c3 = 2392.0 / 4096.0 * 32.0;
      int[] table = new int[GeneratedTableSize];
      for (int i = 0; i < table.Length; i++)
      {
        double y = (double)i / (GeneratedTableSize - 1) * maxIllumine / 10000.0;
        double ym = System.Math.Pow(y, m1);
        table[i] = ToOutput(System.Math.Pow((c1 + c2 * ym) / (1.0 + c3 * ym), m2));
      }
      return MakeCurve("HDR10", table);
    }

    private int ToOutput(double v)
    {
      int value = (int)System.Math.Round(v * m_interp.nMaxY);
      return value < 0 ? 0 : (value > m_interp.nMaxY ? m_interp.nMaxY : value);
    }

    private GammaCurve MakeCurve(string name, int[] table)
    {
      GammaCurve curve = new GammaCurve(name, this);
      curve.SetGammaTable(ColorChannel.All, table);
      return curve;
    }
  }
}
