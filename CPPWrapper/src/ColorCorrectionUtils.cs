/// <summary>
/// Colour error and colour correction matrix (CCM) optimisation over a 24-patch Macbeth chart.
/// Colours are compared as CIE Lab / XYZ relative to the D65 white of the output space; the chart
/// reference (MacbethChartData.m_RefLab) is white-relative as well.
/// </summary>
public class ColorCorrectionUtils
{
  /// <summary>
  /// White-balance gains found by Optimize, red, green, blue (green is 1).
  /// </summary>
  public double[] m_wbGain;

  /// <summary>
  /// The 3 x 3 matrix found by Optimize, [output row][input column]; each row sums to 1, so greys
  /// stay grey.
  /// </summary>
  public double[][] m_ccm;

  /// <summary>
  /// Lab of each patch: the measured chart after CalculateDeltaE, the corrected chart after
  /// Optimize.
  /// </summary>
  public double[][] m_macbethLab;

  private double[][] m_gammaTables;

  internal static readonly double[,] SRGBToXYZ =
  {
    { 0.4124564, 0.3575761, 0.1804375 }, { 0.2126729, 0.7151522, 0.0721750 }, { 0.0193339, 0.1191920, 0.9503041 }
  };

  internal static readonly double[,] XYZToSRGB =
  {
    { 3.2404542, -1.5371385, -0.4985314 }, { -0.9692660, 1.8760108, 0.0415560 }, { 0.0556434, -0.2040259, 1.0572252 }
  };

  private static readonly double[,] AdobeRGBToXYZ =
  {
    { 0.5767309, 0.1855540, 0.1881852 }, { 0.2973769, 0.6273491, 0.0752741 }, { 0.0270343, 0.0706872, 0.9911085 }
  };

  private static readonly double[,] BT2020ToXYZ =
  {
    { 0.6369580, 0.1446169, 0.1688810 }, { 0.2627002, 0.6779981, 0.0593017 }, { 0.0, 0.0280727, 1.0609851 }
  };

  private static readonly double[] D65White = { 0.95047, 1.0, 1.08883 };

  public ColorCorrectionUtils()
  {
    m_wbGain = new double[] { 1.0, 1.0, 1.0 };
    m_ccm = Module1.CreateJaggedDoubleArray(3, 3);
    for (int i = 0; i < 3; i++)
    {
      m_ccm[i][i] = 1.0;
    }
    m_macbethLab = Module1.CreateJaggedDoubleArray(MacbethChartData.PatchCount, 3);
  }

  /// <summary>
  /// The gamma tables (one per channel, input spread evenly over 0..1) that Optimize renders the
  /// corrected chart through. Without them the chart is compared in linear light.
  /// </summary>
  public void SetGammaTable(int[] r, int[] g, int[] b)
  {
    if (r == null || g == null || b == null || r.Length < 2 || g.Length < 2 || b.Length < 2)
    {
      m_gammaTables = null;
      return;
    }
    m_gammaTables = new double[3][];
    int[][] tables = { r, g, b };
    int max = 0;
    foreach (int[] table in tables)
    {
      foreach (int v in table)
      {
        max = System.Math.Max(max, v);
      }
    }
    // Values are read against the full scale of their bit depth: 1023 for 10-bit tables.
    int fullScale = 255;
    while (fullScale < max)
    {
      fullScale = fullScale * 2 + 1;
    }
    for (int c = 0; c < 3; c++)
    {
      m_gammaTables[c] = new double[tables[c].Length];
      for (int i = 0; i < tables[c].Length; i++)
      {
        m_gammaTables[c][i] = (double)tables[c][i] / fullScale;
      }
    }
  }

  /// <summary>
  /// Converts the measured patches (m_RGB: linear sRGB, 0..1) to Lab into m_macbethLab and returns
  /// the mean CIE76 delta E against the reference m_RefLab.
  /// </summary>
  public unsafe double CalculateDeltaE(MacbethChartData data)
  {
    double sum = 0.0;
    double[] xyz = new double[3];
    for (int i = 0; i < MacbethChartData.PatchCount; i++)
    {
      for (int r = 0; r < 3; r++)
      {
        xyz[r] = SRGBToXYZ[r, 0] * data.m_RGB[i][0] + SRGBToXYZ[r, 1] * data.m_RGB[i][1] + SRGBToXYZ[r, 2] * data.m_RGB[i][2];
      }
      XyzToLab(xyz, m_macbethLab[i]);
      sum += DeltaE76(m_macbethLab[i], data.m_RefLab[i]);
    }
    return sum / MacbethChartData.PatchCount;
  }

  /// <summary>
  /// Finds white-balance gains and a CCM for the chart in settings.m_macbethData (m_RGB: linear
  /// camera RGB, 0..1) against its reference under settings' illuminant, and returns the mean
  /// CIE76 delta E of the corrected chart (its Lab in m_macbethLab).
  /// <para>The gains make the grey patches chosen in m_advanced (19 to 22) neutral; with none
  /// chosen the gains in m_fWBGain are kept. A chart exposure is matched on those greys (all six
  /// when none is chosen), so the brightness of the shot does not count as error. The matrix, rows
  /// summing to 1 and starting from m_fCCMatrix, is searched (Nelder-Mead, up to nMaxIterations
  /// steps, 0 for 5000) to minimise the squared XYZ error of the patches rendered through the
  /// matrix, the gamma tables and the output space of m_RGBtoXYZTransform (RGBType), plus
  /// m_fNoiseRate times the sum of the squared matrix entries. A saturation m_fSaturation of 0 or
  /// more scales the reference chroma (a*, b*) first; -1 leaves it.</para>
  /// </summary>
  public unsafe double Optimize(ColorCorrectionSettings settings, int nMaxIterations)
  {
    const int patches = MacbethChartData.PatchCount;
    MacbethChartData chart = settings.m_macbethData;
    double[][] rgb = Module1.CreateJaggedDoubleArray(patches, 3);
    double[][] refXyz = Module1.CreateJaggedDoubleArray(patches, 3);
    double saturation = settings.m_fSaturation >= 0 ? settings.m_fSaturation : 1.0;
    for (int i = 0; i < patches; i++)
    {
      double[] lab = { chart.m_RefLab[i][0], chart.m_RefLab[i][1] * saturation, chart.m_RefLab[i][2] * saturation };
      LabToXyz(lab, refXyz[i]);
      for (int c = 0; c < 3; c++)
      {
        rgb[i][c] = chart.m_RGB[i][c];
      }
    }

    ColorCorrectionAdvancedSettings advanced = settings.m_advanced;
    bool[] chosen = { advanced.m_bWhitePatch19, advanced.m_bWhitePatch20, advanced.m_bWhitePatch21, advanced.m_bWhitePatch22 };
    System.Collections.Generic.List<int> greys = new System.Collections.Generic.List<int>();
    for (int k = 0; k < chosen.Length; k++)
    {
      if (chosen[k])
      {
        greys.Add(18 + k);
      }
    }
    double[] gain = { settings.m_fWBGain[0], settings.m_fWBGain[1], settings.m_fWBGain[2] };
    if (greys.Count > 0)
    {
      double sr = 0, sg = 0, sb = 0;
      foreach (int i in greys)
      {
        sr += rgb[i][0];
        sg += rgb[i][1];
        sb += rgb[i][2];
      }
      if (sr > 0 && sb > 0)
      {
        gain = new double[] { sg / sr, 1.0, sg / sb };
      }
    }
    else
    {
      for (int i = 18; i < patches; i++)
      {
        greys.Add(i);
      }
    }
    for (int i = 0; i < patches; i++)
    {
      for (int c = 0; c < 3; c++)
      {
        rgb[i][c] *= gain[c];
      }
    }

    double[,] toXyz = OutputToXyz(settings);
    RGBType space = (RGBType)settings.m_RGBtoXYZTransform;
    double[][] identity = Module1.CreateJaggedDoubleArray(3, 3);
    for (int c = 0; c < 3; c++)
    {
      identity[c][c] = 1.0;
    }
    double exposure = MatchExposure(rgb, refXyz, greys, toXyz, space, identity);

    double[][] ccm = Module1.CreateJaggedDoubleArray(3, 3);
    double[] start = new double[6];
    for (int r = 0, k = 0; r < 3; r++)
    {
      for (int c = 0; c < 3; c++)
      {
        if (c != r)
        {
          start[k++] = settings.m_fCCMatrix[r][c];
        }
      }
    }
    double noiseRate = settings.m_fNoiseRate;
    double[] xyz = new double[3];
    System.Func<double[], double> cost = x =>
    {
      FillMatrix(x, ccm);
      double error = 0.0;
      for (int i = 0; i < patches; i++)
      {
        Render(rgb[i], ccm, exposure, toXyz, space, xyz);
        for (int c = 0; c < 3; c++)
        {
          double d = (xyz[c] - refXyz[i][c]) * 100.0;
          error += d * d;
        }
      }
      double energy = 0.0;
      for (int r = 0; r < 3; r++)
      {
        for (int c = 0; c < 3; c++)
        {
          energy += ccm[r][c] * ccm[r][c];
        }
      }
      return error + noiseRate * energy;
    };
    double[] best = NelderMead(cost, start, nMaxIterations > 0 ? nMaxIterations : 5000);
    // A second search from the first result leaves a collapsed simplex behind.
    best = NelderMead(cost, best, nMaxIterations > 0 ? nMaxIterations : 5000);
    FillMatrix(best, m_ccm);
    m_wbGain = gain;

    double sum = 0.0;
    for (int i = 0; i < patches; i++)
    {
      Render(rgb[i], m_ccm, exposure, toXyz, space, xyz);
      XyzToLab(xyz, m_macbethLab[i]);
      double[] reference = { chart.m_RefLab[i][0], chart.m_RefLab[i][1] * saturation, chart.m_RefLab[i][2] * saturation };
      sum += DeltaE76(m_macbethLab[i], reference);
    }
    return sum / patches;
  }

  /// <summary>
  /// The chart exposure (a scale on the white-balanced camera RGB) at which the rendered grey
  /// patches have the reference's total luminance Y.
  /// </summary>
  private double MatchExposure(double[][] rgb, double[][] refXyz, System.Collections.Generic.List<int> greys,
                               double[,] toXyz, RGBType space, double[][] identity)
  {
    double target = 0.0;
    foreach (int i in greys)
    {
      target += refXyz[i][1];
    }
    double[] xyz = new double[3];
    double low = -12.0;
    double high = 12.0;
    for (int step = 0; step < 80; step++)
    {
      double mid = (low + high) * 0.5;
      double y = 0.0;
      foreach (int i in greys)
      {
        Render(rgb[i], identity, System.Math.Exp(mid), toXyz, space, xyz);
        y += xyz[1];
      }
      if (y < target)
      {
        low = mid;
      }
      else
      {
        high = mid;
      }
    }
    return System.Math.Exp((low + high) * 0.5);
  }

  /// <summary>
  /// XYZ of one white-balanced camera colour: scaled by exposure, through the matrix (clipped to
  /// 0..1), through the gamma tables and back to light by the output space's transfer curve, and
  /// to XYZ by its matrix.
  /// </summary>
  private void Render(double[] rgb, double[][] ccm, double exposure, double[,] toXyz, RGBType space, double[] xyz)
  {
    double[] light = new double[3];
    for (int r = 0; r < 3; r++)
    {
      double v = exposure * (ccm[r][0] * rgb[0] + ccm[r][1] * rgb[1] + ccm[r][2] * rgb[2]);
      v = v < 0 ? 0 : (v > 1 ? 1 : v);
      if (m_gammaTables != null)
      {
        v = Decode(Lookup(m_gammaTables[r], v), space);
      }
      light[r] = v;
    }
    for (int r = 0; r < 3; r++)
    {
      xyz[r] = toXyz[r, 0] * light[0] + toXyz[r, 1] * light[1] + toXyz[r, 2] * light[2];
    }
  }

  private static double Lookup(double[] table, double v)
  {
    double pos = v * (table.Length - 1);
    int k = System.Math.Min((int)pos, table.Length - 2);
    return table[k] + (table[k + 1] - table[k]) * (pos - k);
  }

  /// <summary>
  /// Encoded output value back to linear light: the sRGB curve (also for CUSTOM), Adobe RGB's
  /// 563/256 power, or the inverse BT.2020 transfer.
  /// </summary>
  private static double Decode(double v, RGBType space)
  {
    switch (space)
    {
      case RGBType.ADOBE_RGB:
        return System.Math.Pow(v, 563.0 / 256.0);
      case RGBType.BT2020:
        return v < 4.5 * 0.018053968510807 ? v / 4.5 : System.Math.Pow((v + 0.099296826809442) / 1.099296826809442, 1.0 / 0.45);
      default:
        return v <= 0.04045 ? v / 12.92 : System.Math.Pow((v + 0.055) / 1.055, 2.4);
    }
  }

  private static unsafe double[,] OutputToXyz(ColorCorrectionSettings settings)
  {
    switch ((RGBType)settings.m_RGBtoXYZTransform)
    {
      case RGBType.ADOBE_RGB:
        return AdobeRGBToXYZ;
      case RGBType.BT2020:
        return BT2020ToXYZ;
      case RGBType.CUSTOM:
        double[,] custom = new double[3, 3];
        for (int r = 0; r < 3; r++)
        {
          for (int c = 0; c < 3; c++)
          {
            custom[r, c] = settings.m_CustRGB2XYZ[r][c];
          }
        }
        return custom;
      default:
        return SRGBToXYZ;
    }
  }

  /// <summary>
  /// The six off-diagonal entries, row by row; each diagonal entry makes its row sum to 1.
  /// </summary>
  private static void FillMatrix(double[] x, double[][] ccm)
  {
    for (int r = 0, k = 0; r < 3; r++)
    {
      double sum = 0.0;
      for (int c = 0; c < 3; c++)
      {
        if (c != r)
        {
          ccm[r][c] = x[k++];
          sum += ccm[r][c];
        }
      }
      ccm[r][r] = 1.0 - sum;
    }
  }

  /// <summary>
  /// Nelder-Mead simplex search for the minimum of f, starting around x0 with steps of 0.1.
  /// </summary>
  private static double[] NelderMead(System.Func<double[], double> f, double[] x0, int maxIterations)
  {
    int n = x0.Length;
    double[][] simplex = new double[n + 1][];
    double[] values = new double[n + 1];
    for (int i = 0; i <= n; i++)
    {
      simplex[i] = (double[])x0.Clone();
      if (i > 0)
      {
        simplex[i][i - 1] += 0.1;
      }
      values[i] = f(simplex[i]);
    }
    for (int iteration = 0; iteration < maxIterations; iteration++)
    {
      System.Array.Sort(values, simplex);
      if (values[n] - values[0] < 1e-12 * (1.0 + System.Math.Abs(values[0])))
      {
        break;
      }
      double[] centroid = new double[n];
      for (int i = 0; i < n; i++)
      {
        for (int j = 0; j < n; j++)
        {
          centroid[j] += simplex[i][j] / n;
        }
      }
      double[] reflected = Towards(centroid, simplex[n], -1.0);
      double fr = f(reflected);
      if (fr < values[0])
      {
        double[] expanded = Towards(centroid, simplex[n], -2.0);
        double fe = f(expanded);
        if (fe < fr)
        {
          simplex[n] = expanded;
          values[n] = fe;
        }
        else
        {
          simplex[n] = reflected;
          values[n] = fr;
        }
      }
      else if (fr < values[n - 1])
      {
        simplex[n] = reflected;
        values[n] = fr;
      }
      else
      {
        double[] contracted = fr < values[n] ? Towards(centroid, simplex[n], -0.5) : Towards(centroid, simplex[n], 0.5);
        double fc = f(contracted);
        if (fc < System.Math.Min(fr, values[n]))
        {
          simplex[n] = contracted;
          values[n] = fc;
        }
        else
        {
          for (int i = 1; i <= n; i++)
          {
            simplex[i] = Towards(simplex[0], simplex[i], 0.5);
            values[i] = f(simplex[i]);
          }
        }
      }
    }
    System.Array.Sort(values, simplex);
    return simplex[0];
  }

  /// <summary>
  /// centroid + t * (point - centroid).
  /// </summary>
  private static double[] Towards(double[] centroid, double[] point, double t)
  {
    double[] result = new double[centroid.Length];
    for (int j = 0; j < result.Length; j++)
    {
      result[j] = centroid[j] + t * (point[j] - centroid[j]);
    }
    return result;
  }

  private static unsafe double DeltaE76(double[] lab, double* reference)
  {
    double dl = lab[0] - reference[0];
    double da = lab[1] - reference[1];
    double db = lab[2] - reference[2];
    return System.Math.Sqrt(dl * dl + da * da + db * db);
  }

  private static unsafe double DeltaE76(double[] lab, double[] reference)
  {
    fixed (double* p = reference)
    {
      return DeltaE76(lab, p);
    }
  }

  private static void XyzToLab(double[] xyz, double[] lab)
  {
    double fx = LabF(xyz[0] / D65White[0]);
    double fy = LabF(xyz[1] / D65White[1]);
    double fz = LabF(xyz[2] / D65White[2]);
    lab[0] = 116.0 * fy - 16.0;
    lab[1] = 500.0 * (fx - fy);
    lab[2] = 200.0 * (fy - fz);
  }

  private static void LabToXyz(double[] lab, double[] xyz)
  {
    double fy = (lab[0] + 16.0) / 116.0;
    double fx = fy + lab[1] / 500.0;
    double fz = fy - lab[2] / 200.0;
    xyz[0] = D65White[0] * LabFInverse(fx);
    xyz[1] = D65White[1] * LabFInverse(fy);
    xyz[2] = D65White[2] * LabFInverse(fz);
  }

  private static double LabF(double t)
  {
    const double delta = 6.0 / 29.0;
    return t > delta * delta * delta ? System.Math.Pow(t, 1.0 / 3.0) : t / (3.0 * delta * delta) + 4.0 / 29.0;
  }

  private static double LabFInverse(double f)
  {
    const double delta = 6.0 / 29.0;
    return f > delta ? f * f * f : 3.0 * delta * delta * (f - 4.0 / 29.0);
  }
}
