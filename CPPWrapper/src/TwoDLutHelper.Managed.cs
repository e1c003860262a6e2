public partial class TwoDLutHelper
{
  /// <summary>
  /// The configuration block set by SetConfig lives in unmanaged memory until the helper is
  /// collected.
  /// </summary>
  unsafe ~TwoDLutHelper()
  {
    Module1.ReleaseNativeMemory(m_plut2DConfig);
    m_plut2DConfig = null;
  }

  /// <summary>
  /// Copies the configuration into the native block (allocated on first use). Tables copy up to
  /// their fixed sizes: 25 hue and 16 saturation nodes, 384 entries in each 2D table.
  /// CalInverseLut2dCfg must follow before ProcessImage.
  /// </summary>
  public unsafe void SetConfig(Lut2DConfig config)
  {
    if (m_plut2DConfig == null)
    {
      m_plut2DConfig = (lut2d_cfg*)Module1.AllocateNativeBlock((ulong)sizeof(lut2d_cfg));
    }
    lut2d_cfg* cfg = m_plut2DConfig;
    cfg->enabled = config.enabled;
    cfg->hs_lut_bank_sel = config.hs_lut_bank_sel;
    Copy(config.lut_1d_h, cfg->lut_1d_h, 25);
    Copy(config.lut_1d_s, cfg->lut_1d_s, 16);
    Copy(config.lut_2d_h, cfg->lut_2d_h, 384);
    Copy(config.lut_2d_s, cfg->lut_2d_s, 384);
    cfg->h_shift = config.h_shift;
    cfg->s_shift = config.s_shift;
    cfg->l_boundary_start_a = config.l_boundary_start_a;
    cfg->l_boundary_start_b = config.l_boundary_start_b;
    cfg->l_boundary_end_a = config.l_boundary_end_a;
    cfg->l_boundary_end_b = config.l_boundary_end_b;
    cfg->y_blend_factor = config.y_blend_factor;
    cfg->K_b_integer = config.K_b_integer;
    cfg->K_r_integer = config.K_r_integer;
    cfg->l_boundary_start_inv = config.l_boundary_start_inv;
    cfg->l_boundary_end_inv = config.l_boundary_end_inv;
    cfg->inverse_flag = config.inverse_flag;
  }

  private static unsafe void Copy(double[] source, double* target, int size)
  {
    for (int i = 0; i < size; i++)
    {
      target[i] = (source != null && i < source.Length) ? source[i] : 0.0;
    }
  }

  /// <summary>
  /// Runs the 2D LUT over three planes of width x height pixels in place. The LUT works on 10-bit
  /// values, so other bit depths are shifted to 10 bits and back. Returns false when no
  /// configuration has been set or a plane holds fewer than width x height values.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public unsafe bool ProcessImage(ushort[] ch0, ushort[] ch1, ushort[] ch2, int width, int height, int bitDepth)
  {
    lut2d_cfg* cfg = m_plut2DConfig;
    if (cfg == null)
    {
      return false;
    }
    int count = width * height;
    if (ch0 == null || ch1 == null || ch2 == null || ch0.Length < count || ch1.Length < count || ch2.Length < count)
    {
      return false;
    }
    int shift = 10 - bitDepth;
    ShiftPlanes(ch0, ch1, ch2, count, shift);
    fixed (ushort* p0 = ch0, p1 = ch1, p2 = ch2)
    {
      Module1.processimage(p0, p1, p2, (ushort)width, (ushort)height, cfg);
    }
    ShiftPlanes(ch0, ch1, ch2, count, -shift);
    return true;
  }

  private static void ShiftPlanes(ushort[] ch0, ushort[] ch1, ushort[] ch2, int count, int shift)
  {
    if (shift == 0)
    {
      return;
    }
    for (int i = 0; i < count; i++)
    {
      ch0[i] = (ushort)(shift > 0 ? ch0[i] << shift : ch0[i] >> -shift);
      ch1[i] = (ushort)(shift > 0 ? ch1[i] << shift : ch1[i] >> -shift);
      ch2[i] = (ushort)(shift > 0 ? ch2[i] << shift : ch2[i] >> -shift);
    }
  }

  /// <summary>
  /// RGB in 0..1 to hue in degrees (0..360), saturation and lightness in 0..1.
  /// </summary>
  public unsafe void RGBtoHLS(double r, double g, double b, ref double h, ref double s, ref double l)
  {
    double hue, sat, light;
    Module1.RgbToHls(r, g, b, &hue, &sat, &light);
    h = hue;
    s = sat;
    l = light;
  }

  /// <summary>
  /// Moves the node (hueIndex, satIndex) of the absolute hue/saturation grids (nHueCount x
  /// nSatCount) by nHueDelta degrees and satDelta, and its neighbours with it: a node d1 hue steps
  /// and d2 saturation steps away moves by (nHueNodes - d1) / nHueNodes * (nSatNodes - d2) /
  /// nSatNodes of the delta, so counts of 1 move only the node itself. With bWrapHue the hue
  /// neighbourhood runs round the circle and hues stay in 0..360; without it, it stops at the
  /// first and last hue row. Saturations stay in 0..1, moved hues are rounded to whole degrees.
  /// sat and hue, the picked colour, are where hueIndex and satIndex came from; the move itself is
  /// relative.
  /// </summary>
  public void Adjust(double sat, int hue, double satDelta, int nHueDelta, int nSatNodes, int nHueNodes,
                     int hueIndex, int satIndex, double[,] rgfSats, int[,] ragnHues, int nHueCount, int nSatCount,
                     [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bWrapHue)
  {
    if (nHueCount < 1 || nSatCount < 1 || nHueNodes < 1 || nSatNodes < 1)
    {
      return;
    }
    if (bWrapHue)
    {
      hueIndex = ((hueIndex % nHueCount) + nHueCount) % nHueCount;
    }
    for (int i = 0; i < nHueCount; i++)
    {
      int dh = System.Math.Abs(i - hueIndex);
      if (bWrapHue)
      {
        dh = System.Math.Min(dh, nHueCount - dh);
      }
      if (dh >= nHueNodes)
      {
        continue;
      }
      for (int j = 0; j < nSatCount; j++)
      {
        int ds = System.Math.Abs(j - satIndex);
        if (ds >= nSatNodes)
        {
          continue;
        }
        double weight = (double)(nHueNodes - dh) / nHueNodes * (nSatNodes - ds) / nSatNodes;
        int newHue = ragnHues[i, j] + (int)System.Math.Round(nHueDelta * weight);
        if (bWrapHue)
        {
          newHue = ((newHue % 360) + 360) % 360;
        }
        double newSat = rgfSats[i, j] + satDelta * weight;
        ragnHues[i, j] = newHue;
        rgfSats[i, j] = newSat < 0 ? 0 : (newSat > 1 ? 1 : newSat);
      }
    }
  }
}
