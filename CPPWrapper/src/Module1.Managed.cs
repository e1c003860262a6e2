// The Module1 members that the managed classes of CPPWrapper call, as managed code: native memory
// blocks, string and array conversion (StringToIntArray, CreatePointArray, CreateJaggedDoubleArray,
// DeleteDoubleMatrix) and the RGB/HLS conversion (RgbToHls, HLStoRGB).
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;

/// <summary>
/// The gamma curve interpolator: holds only the largest output value (nMaxY), as the native
/// InitInterpolator stores it.
/// </summary>
internal struct Interpolator
{
  public int nMaxY;
}

internal partial class Module1
{
  /// <summary>
  /// Unmanaged, zeroed block from the process heap; released with ReleaseNativeMemory.
  /// </summary>
  internal static unsafe void* AllocateNativeBlock(ulong size)
  {
    IntPtr block = Marshal.AllocHGlobal((IntPtr)(long)size);
    byte* p = (byte*)block;
    for (ulong i = 0; i < size; i++)
    {
      p[i] = 0;
    }
    return (void*)block;
  }

  internal static unsafe void ReleaseNativeMemory(void* block)
  {
    if (block != null)
    {
      Marshal.FreeHGlobal((IntPtr)block);
    }
  }

  /// <summary>
  /// rows x cols doubles in one zeroed block, reached through a block of row pointers; released with
  /// DeleteDoubleMatrix.
  /// </summary>
  internal static unsafe double** NewDoubleMatrix(int rows, int cols)
  {
    double** m = (double**)AllocateNativeBlock((ulong)(rows * sizeof(double*)));
    double* data = (double*)AllocateNativeBlock((ulong)(rows * cols * sizeof(double)));
    for (int i = 0; i < rows; i++)
    {
      m[i] = data + i * cols;
    }
    return m;
  }

  internal static unsafe void DeleteDoubleMatrix(double** m)
  {
    if (m != null)
    {
      ReleaseNativeMemory((void*)*m);
      ReleaseNativeMemory((void*)m);
    }
  }

  internal static double[][] CreateJaggedDoubleArray(int n, int m)
  {
    double[][] rows = new double[n][];
    for (int index = 0; index < n; index++)
    {
      rows[index] = new double[m];
    }
    return rows;
  }

  /// <summary>
  /// strcpy_s: copies src with its terminator into dest of destSize bytes and returns 0. A null
  /// pointer or zero size returns EINVAL (22); a source that does not fit empties dest and returns
  /// ERANGE (34), nothing is truncated.
  /// </summary>
  internal static unsafe int strcpy_s(sbyte* dest, ulong destSize, sbyte* src)
  {
    if (dest == null || destSize == 0)
    {
      return 22;
    }
    if (src == null)
    {
      dest[0] = 0;
      return 22;
    }
    ulong length = 0;
    while (src[length] != 0)
    {
      length++;
    }
    if (length >= destSize)
    {
      dest[0] = 0;
      return 34;
    }
    for (ulong i = 0; i <= length; i++)
    {
      dest[i] = src[i];
    }
    return 0;
  }

  /// <summary>
  /// Copies dataSize ints from native memory; a null pointer or a size below 1 gives null.
  /// </summary>
  internal static unsafe int[] DataToArray(int* pData, int dataSize)
  {
    if (pData == null || dataSize < 1)
    {
      return null;
    }
    int[] result = new int[dataSize];
    for (int i = 0; i < dataSize; i++)
    {
      result[i] = pData[i];
    }
    return result;
  }

  internal static int[] StringToIntArray(string s)
  {
    // Null or empty input gives null, but a string of only spaces or commas gives an empty array.
    if (string.IsNullOrEmpty(s))
    {
      return null;
    }

    // Spaces and commas both separate values, and runs of them count as one. "1, 2,,3" gives {1,
    // 2, 3}.
    string[] parts = s.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
    int[] values = new int[parts.Length];
    for (int index = 0; index < parts.Length; index++)
    {
      int parsed;
      // A single unparsable token makes the whole result null, not a partial array.
      if (!int.TryParse(parts[index], out parsed))
      {
        return null;
      }
      values[index] = parsed;
    }
    return values;
  }

  internal static ArrayList CreatePointArray(int[] aSrc)
  {
    if (aSrc != null && aSrc.Length != 0)
    {
      ArrayList points = new ArrayList();
      int x = 0;
      for (int index = 0; index < aSrc.Length; index++)
      {
        // Values are read as x,y pairs: even indices are x and odd indices are y. A trailing odd
        // value is dropped. {1, 2, 3} gives one point (1, 2).
        if (0 == index % 2)
        {
          x = aSrc[index];
        }
        else
        {
          points.Add(new Point(x, aSrc[index]));
        }
      }
      // A one-element input makes no point and returns null rather than an empty list.
      return points.Count > 0 ? points : null;
    }
    return null;
  }

  /// <summary>
  /// Fills a gamma table from control points (System.Drawing.Point): a point (x, y) stands at table
  /// index x * xScale with value y * yScale. Points are sorted by x; three or more give a natural
  /// cubic spline, two a straight line, one a flat table. Entries before the first or after the
  /// last point hold that point's value, and every entry is rounded and clamped to 0..nMaxY.
  /// </summary>
  internal static void InterpolateControlPoints(Interpolator interp, ArrayList cp, double xScale, double yScale, int[] data)
  {
    if (cp == null || cp.Count == 0 || data == null)
    {
      return;
    }
    ArrayList sorted = (ArrayList)cp.Clone();
    sorted.Sort(new PointXComparer());
    // Points on the same index keep only the first.
    int n = 0;
    double[] xa = new double[sorted.Count];
    double[] ya = new double[sorted.Count];
    foreach (Point p in sorted)
    {
      double x = p.X * xScale;
      if (n > 0 && x <= xa[n - 1])
      {
        continue;
      }
      xa[n] = x;
      ya[n] = p.Y * yScale;
      n++;
    }
    double[] y2 = Spline(xa, ya, n);
    for (int i = 0; i < data.Length; i++)
    {
      double value;
      if (i <= xa[0])
      {
        value = ya[0];
      }
      else if (i >= xa[n - 1])
      {
        value = ya[n - 1];
      }
      else
      {
        value = Splint(xa, ya, y2, n, i);
      }
      int v = (int)Math.Round(value);
      data[i] = v < 0 ? 0 : (v > interp.nMaxY ? interp.nMaxY : v);
    }
  }

  private sealed class PointXComparer : IComparer
  {
    public int Compare(object a, object b)
    {
      return ((Point)a).X.CompareTo(((Point)b).X);
    }
  }

  /// <summary>
  /// Second derivatives of the natural cubic spline through (xa, ya); all zero (straight segments)
  /// for fewer than three points.
  /// </summary>
  private static double[] Spline(double[] xa, double[] ya, int n)
  {
    double[] y2 = new double[n];
    if (n < 3)
    {
      return y2;
    }
    double[] u = new double[n];
    for (int i = 1; i < n - 1; i++)
    {
      double sig = (xa[i] - xa[i - 1]) / (xa[i + 1] - xa[i - 1]);
      double p = sig * y2[i - 1] + 2.0;
      y2[i] = (sig - 1.0) / p;
      double d = (ya[i + 1] - ya[i]) / (xa[i + 1] - xa[i]) - (ya[i] - ya[i - 1]) / (xa[i] - xa[i - 1]);
      u[i] = (6.0 * d / (xa[i + 1] - xa[i - 1]) - sig * u[i - 1]) / p;
    }
    y2[n - 1] = 0.0;
    for (int k = n - 2; k >= 0; k--)
    {
      y2[k] = y2[k] * y2[k + 1] + u[k];
    }
    return y2;
  }

  private static double Splint(double[] xa, double[] ya, double[] y2, int n, double x)
  {
    int lo = 0;
    int hi = n - 1;
    while (hi - lo > 1)
    {
      int mid = (hi + lo) / 2;
      if (xa[mid] > x)
      {
        hi = mid;
      }
      else
      {
        lo = mid;
      }
    }
    double h = xa[hi] - xa[lo];
    double a = (xa[hi] - x) / h;
    double b = (x - xa[lo]) / h;
    return a * ya[lo] + b * ya[hi] + ((a * a * a - a) * y2[lo] + (b * b * b - b) * y2[hi]) * (h * h) / 6.0;
  }

  /// <summary>
  /// Derives the reciprocal step tables of a 2D LUT configuration: one per hue segment (node i to
  /// i + 1, the last node closing the circle) and per saturation segment, and the reciprocal widths
  /// of the lightness ramps. A segment or ramp of no width gets 0, which makes it a step.
  /// </summary>
  internal static unsafe void CalInverseDifflut2dCfg(lut2d_cfg* cfg)
  {
    for (int i = 0; i < lut2d_cfg.HueNodes; i++)
    {
      cfg->lut_1d_h_inv[i] = Reciprocal(cfg->lut_1d_h[i + 1] - cfg->lut_1d_h[i]);
    }
    for (int j = 0; j < lut2d_cfg.SatNodes - 1; j++)
    {
      cfg->lut_1d_s_inv[j] = Reciprocal(cfg->lut_1d_s[j + 1] - cfg->lut_1d_s[j]);
    }
    cfg->l_boundary_start_inv = (float)Reciprocal(cfg->l_boundary_start_b - cfg->l_boundary_start_a);
    cfg->l_boundary_end_inv = (float)Reciprocal(cfg->l_boundary_end_b - cfg->l_boundary_end_a);
  }

  private static double Reciprocal(double width)
  {
    return width > 0 ? 1.0 / width : 0.0;
  }

  /// <summary>
  /// Runs the hue/saturation 2D LUT over a 10-bit RGB image in place (planes r, g, b of width x
  /// height). Each pixel goes to HLS (hue in degrees, saturation and lightness 0..1); the hue and
  /// saturation offsets of the 2D tables are interpolated bilinearly between the hue nodes
  /// (lut_1d_h, the 25th closing the circle) and the saturation nodes (lut_1d_s), weighted by the
  /// lightness ramps (0 at l_boundary_start_a rising to 1 at l_boundary_start_b, falling again
  /// from l_boundary_end_a to 0 at l_boundary_end_b), added, and the pixel goes back to RGB. The
  /// luma change (K_r, K_b weights, BT.601 when both are 0) is then taken back by y_blend_factor
  /// (0 keeps the new luma, 1 the original). With inverse_flag set the offsets are taken away
  /// instead, found where they land, so the forward mapping is undone. Returns the number of
  /// pixels processed; a disabled configuration leaves the image unchanged. The fixed-point
  /// shifts (h_shift, s_shift) and the bank select are hardware register details and not used.
  /// </summary>
  internal static unsafe int processimage(ushort* r, ushort* g, ushort* b, ushort width, ushort height, lut2d_cfg* cfg)
  {
    if (cfg == null || cfg->enabled == 0)
    {
      return 0;
    }
    double kr = cfg->K_r_integer;
    double kb = cfg->K_b_integer;
    if (kr == 0 && kb == 0)
    {
      kr = 0.299;
      kb = 0.114;
    }
    double kg = 1.0 - kr - kb;
    bool inverse = cfg->inverse_flag != 0;
    int count = width * height;
    for (int p = 0; p < count; p++)
    {
      double rin = r[p] / 1023.0;
      double gin = g[p] / 1023.0;
      double bin = b[p] / 1023.0;
      double h, s, l;
      RgbToHls(rin, gin, bin, &h, &s, &l);

      double weight = LightnessWeight(cfg, l);
      if (weight == 0)
      {
        continue;
      }
      double dh, ds;
      if (!inverse)
      {
        Lut2dOffset(cfg, h, s, &dh, &ds);
        h = h + dh * weight;
        s = s + ds * weight;
      }
      else
      {
        // Fixed-point search for the colour whose forward mapping gives (h, s).
        double h0 = h;
        double s0 = s;
        for (int it = 0; it < 4; it++)
        {
          Lut2dOffset(cfg, WrapHue(h0), Clamp01(s0), &dh, &ds);
          h0 = h - dh * weight;
          s0 = s - ds * weight;
        }
        h = h0;
        s = s0;
      }
      h = WrapHue(h);
      s = Clamp01(s);

      double rout, gout, bout;
      HLStoRGB(&rout, &gout, &bout, h, s, l);
      double yBlend = cfg->y_blend_factor;
      if (yBlend != 0)
      {
        double yDiff = (kr * rin + kg * gin + kb * bin) - (kr * rout + kg * gout + kb * bout);
        rout += yDiff * yBlend;
        gout += yDiff * yBlend;
        bout += yDiff * yBlend;
      }
      r[p] = To10Bit(rout);
      g[p] = To10Bit(gout);
      b[p] = To10Bit(bout);
    }
    return count;
  }

  private static unsafe double LightnessWeight(lut2d_cfg* cfg, double l)
  {
    double rise = cfg->l_boundary_start_inv > 0 ? (l - cfg->l_boundary_start_a) * cfg->l_boundary_start_inv
                                                 : (l >= cfg->l_boundary_start_a ? 1.0 : 0.0);
    double fall = cfg->l_boundary_end_inv > 0 ? (cfg->l_boundary_end_b - l) * cfg->l_boundary_end_inv
                                              : (l <= cfg->l_boundary_end_b ? 1.0 : 0.0);
    return Clamp01(Math.Min(rise, fall));
  }

  /// <summary>
  /// Bilinear hue and saturation offsets at (h, s). The 2D tables hold HueNodes rows of SatNodes
  /// entries (index hue * SatNodes + sat); hues below the first node count one turn on.
  /// </summary>
  private static unsafe void Lut2dOffset(lut2d_cfg* cfg, double h, double s, double* dh, double* ds)
  {
    int nh = lut2d_cfg.HueNodes;
    int ns = lut2d_cfg.SatNodes;
    if (h < cfg->lut_1d_h[0])
    {
      h += 360.0;
    }
    int i = 0;
    while (i < nh - 1 && h >= cfg->lut_1d_h[i + 1])
    {
      i++;
    }
    double wh = Clamp01((h - cfg->lut_1d_h[i]) * cfg->lut_1d_h_inv[i]);
    int i1 = (i + 1) % nh;

    int j = 0;
    double ws;
    if (s <= cfg->lut_1d_s[0])
    {
      ws = 0;
    }
    else if (s >= cfg->lut_1d_s[ns - 1])
    {
      j = ns - 2;
      ws = 1;
    }
    else
    {
      while (j < ns - 2 && s >= cfg->lut_1d_s[j + 1])
      {
        j++;
      }
      ws = Clamp01((s - cfg->lut_1d_s[j]) * cfg->lut_1d_s_inv[j]);
    }
    *dh = Bilinear(cfg->lut_2d_h, i * ns + j, i1 * ns + j, wh, ws);
    *ds = Bilinear(cfg->lut_2d_s, i * ns + j, i1 * ns + j, wh, ws);
  }

  private static unsafe double Bilinear(double* table, int k00, int k10, double wh, double ws)
  {
    double low = table[k00] * (1 - ws) + table[k00 + 1] * ws;
    double high = table[k10] * (1 - ws) + table[k10 + 1] * ws;
    return low * (1 - wh) + high * wh;
  }

  private static double WrapHue(double h)
  {
    h = h % 360.0;
    return h < 0 ? h + 360.0 : h;
  }

  private static double Clamp01(double v)
  {
    return v < 0 ? 0 : (v > 1 ? 1 : v);
  }

  private static ushort To10Bit(double v)
  {
    return (ushort)Math.Round(Clamp01(v) * 1023.0);
  }

  internal static unsafe void RgbToHls(double r, double g, double b, double* h, double* s, double* l)
  {
    double minValue;
    double maxValue;
    // On ties, the branches pick the channel that comes first in their test. For example, r = g >
    // b gives max g and min b.
    if (r > g)
    {
      if (g <= b)
      {
        minValue = g;
        maxValue = r > b ? r : b;
      }
      else
      {
        minValue = b;
        maxValue = r;
      }
    }
    else
    {
      if (r >= b)
      {
        minValue = b;
        maxValue = g;
      }
      else
      {
        minValue = r;
        maxValue = g >= b ? g : b;
      }
    }

    double sum = minValue + maxValue;
    // Lightness is the midpoint of the largest and smallest channel; inputs are expected in 0..1.
    double lightness = sum * 0.5;
    l[0] = lightness;
    // Lightness within 1e-8 of 0 or 1 is treated as black or white, with saturation and hue forced
    // to 0. This avoids dividing by a sum near 0 or 2.
    if (!(lightness > 0.99999999) && !(lightness < 1E-08))
    {
      double delta = maxValue - minValue;
      // Saturation divides by 2 − sum above mid lightness and by sum below it. Example: pure red
      // (1, 0, 0) gives l = 0.5, s = 1 / (2 − 1) = 1.
      if (lightness >= 0.5)
      {
        s[0] = delta / (2 - sum);
      }
      else
      {
        s[0] = delta / sum;
      }

      // Near-grey colours get hue 0, because delta is about 0 and the hue division would blow up.
      if (s[0] >= 1E-08)
      {
        // Hue is measured in 60-degree sectors: red-dominant around 0, green-dominant around 2,
        // blue-dominant around 4. When channels tie, red is checked first, then green.
        if (r == maxValue)
        {
          h[0] = (g - b) / delta;
        }
        else if (g != maxValue)
        {
          h[0] = (r - g) / delta + 4;
        }
        else
        {
          h[0] = (b - r) / delta + 2;
        }

        double hue = h[0] * 60;
        h[0] = hue;
        // A negative sector value wraps to 0..360. For example, -30 degrees becomes 330.
        if (hue < 0)
        {
          h[0] = hue + 360;
        }
      }
      else
      {
        h[0] = 0;
      }
    }
    else
    {
      s[0] = 0;
      h[0] = 0;
    }
  }

  internal static unsafe void HLStoRGB(double* r, double* g, double* b, double h, double s, double l)
  {
    // A saturation below 1e-8 is grey: all three channels take the lightness.
    if (s >= 1E-08)
    {
      // Chroma and base follow the HSL formulas. Example: h = 120, s = 1, l = 0.5 gives chroma 1,
      // base 0, sector 2, secondary 0, so the result is (0, 1, 0).
      double chroma = (1 - Math.Abs(l * 2 - 1)) * s;
      double baseValue = l - chroma * 0.5;
      h = h / 60;
      double secondary = (1 - Math.Abs(h % 2 - 1)) * chroma;
      // The truncated sector selects which channel gets the chroma. h = 360 gives sector 6, which
      // falls to default and matches sector 0.
      switch ((int)h)
      {
        case 1:
          r[0] = secondary + baseValue;
          g[0] = chroma + baseValue;
          b[0] = baseValue;
          break;
        case 2:
          r[0] = baseValue;
          g[0] = chroma + baseValue;
          b[0] = secondary + baseValue;
          break;
        case 3:
          r[0] = baseValue;
          g[0] = secondary + baseValue;
          b[0] = chroma + baseValue;
          break;
        case 4:
          r[0] = secondary + baseValue;
          g[0] = baseValue;
          b[0] = chroma + baseValue;
          break;
        case 5:
          r[0] = chroma + baseValue;
          g[0] = baseValue;
          b[0] = secondary + baseValue;
          break;
        default:
          r[0] = chroma + baseValue;
          g[0] = secondary + baseValue;
          b[0] = baseValue;
          break;
      }
    }
    else
    {
      r[0] = l;
      g[0] = l;
      b[0] = l;
    }
  }
}
