/*
 * Holds one named gamma curve as a 1024-entry integer table plus a list of control points, with
 * optional green and blue tables and lists once the curve is split per channel. Tables are filled
 * directly through the parent model's MakeGammaTable, or by CalculateCurve, which interpolates the
 * control points with the parent's m_interp and scales. While unified, every channel reads and
 * writes the main table and list; UnUnify copies them into green and blue versions the first time
 * the curve is split. Immutable curves ignore the string and control-point setters and never
 * interpolate. Copies made from another curve start mutable and marked modified.
 */
using CPPWrapper;

public partial class GammaCurve
{
  private GammaCurveModel m_parent;

  private string m_name;

  /// <summary>
  /// Set by the native constructor or through IsImmutable; once true it cannot be cleared.
  /// </summary>
  private bool m_bImmutable;

  private bool m_bDirty;

  /// <summary>
  /// Pending-interpolation flag: set whenever control points change, and cleared by CalculateCurve.
  /// </summary>
  private bool m_bInterpolate;

  /// <summary>
  /// When true, DataSource, CPSource and the G and B properties return the main table and list for
  /// every channel.
  /// </summary>
  private bool m_bUnified;

  /// <summary>
  /// Main table; it also serves red, and every channel while unified.
  /// </summary>
  private int[] m_data;

  /// <summary>
  /// Null until the curve is first split, and kept afterwards even if the curve is unified again.
  /// </summary>
  private int[] m_dataG;

  private int[] m_dataB;

  private System.Collections.ArrayList m_cp;

  private System.Collections.ArrayList m_cpG;

  private System.Collections.ArrayList m_cpB;

  /// <summary>
  /// Lets IsEditable report true for a mutable curve that has no control points.
  /// </summary>
  public bool m_bCanEdit;

  private bool m_bModified;

  /// <summary>
  /// Copies use the source's parent but always start mutable, and m_bCanEdit stays false instead of
  /// being copied.
  /// </summary>
  public GammaCurve(string name, GammaCurve source)
  {
    Init(name, source.m_parent, false);
    m_bUnified = source.m_bUnified;
    m_bInterpolate = source.m_bInterpolate;
    m_bModified = true;
    // Arrays and lists are cloned so edits to the copy leave the source alone; ArrayList.Clone is
    // shallow, so element references are shared.
    int[] data = source.m_data;
    if (data != null)
    {
      m_data = (int[])data.Clone();
    }
    int[] dataG = source.m_dataG;
    if (dataG != null)
    {
      m_dataG = (int[])dataG.Clone();
    }
    int[] dataB = source.m_dataB;
    if (dataB != null)
    {
      m_dataB = (int[])dataB.Clone();
    }
    System.Collections.ArrayList cp = source.m_cp;
    if (cp != null)
    {
      m_cp = (System.Collections.ArrayList)cp.Clone();
    }
    System.Collections.ArrayList cpB = source.m_cpB;
    if (cpB != null)
    {
      m_cpB = (System.Collections.ArrayList)cpB.Clone();
    }
    System.Collections.ArrayList cpG = source.m_cpG;
    if (cpG != null)
    {
      m_cpG = (System.Collections.ArrayList)cpG.Clone();
    }
  }

  /// <summary>
  /// Curves loaded from native data are created immutable, so later string and control-point edits
  /// are ignored.
  /// </summary>
  public unsafe GammaCurve(string name, GammaCurveModel parent, int* pData, int dataSize)
  {
    Init(name, parent, true);
    int[] array = Module1.DataToArray(pData, dataSize);
    // A null conversion result leaves the table at its initial zeros.
    if (array != null)
    {
      int[] data = DataTarget(ColorChannel.All);
      m_parent.MakeGammaTable(array, data);
    }
  }

  public GammaCurve(string name, GammaCurveModel parent)
  {
    Init(name, parent, false);
  }

  private void Init(string name, GammaCurveModel parent, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bImmutable)
  {
    m_name = name;
    m_parent = parent;
    m_bImmutable = bImmutable;
    m_bUnified = true;
    m_bModified = false;
    m_bInterpolate = false;
    m_bCanEdit = false;
    m_data = new int[1024];
    m_dataG = null;
    m_dataB = null;
    m_cp = new System.Collections.ArrayList();
    m_cpG = null;
    m_cpB = null;
  }

  /// <summary>
  /// Creates green and blue copies only where they are missing, so splitting a curve again keeps
  /// its earlier per-channel edits.
  /// </summary>
  public void UnUnify()
  {
    if (m_dataG == null)
    {
      m_dataG = (int[])m_data.Clone();
    }
    if (m_dataB == null)
    {
      m_dataB = (int[])m_data.Clone();
    }
    if (m_cpG == null)
    {
      m_cpG = (System.Collections.ArrayList)m_cp.Clone();
    }
    if (m_cpB == null)
    {
      m_cpB = (System.Collections.ArrayList)m_cp.Clone();
    }
  }

  public void SetCurveData(ColorChannel color, string sgamma)
  {
    // For mutable curves only, parses the text into integers and passes them to MakeGammaTable to
    // fill the target table.
    if (!m_bImmutable)
    {
      int[] array = Module1.StringToIntArray(sgamma);
      int[] data = DataTarget(color);
      m_parent.MakeGammaTable(array, data);
    }
  }

  public unsafe void SetCurveData(ColorChannel color, int* pData, int dataSize)
  {
    int[] array = Module1.DataToArray(pData, dataSize);
    // Null from DataToArray leaves the existing table untouched.
    if (array != null)
    {
      int[] data = DataTarget(color);
      m_parent.MakeGammaTable(array, data);
    }
  }

  public void SetCurveData(ColorChannel color, int[] aCurveData)
  {
    int[] data = DataTarget(color);
    m_parent.MakeGammaTable(aCurveData, data);
  }

  public unsafe void SetCurveData(int* pData, int dataSize)
  {
    int[] array = Module1.DataToArray(pData, dataSize);
    if (array != null)
    {
      int[] data = DataTarget(ColorChannel.All);
      m_parent.MakeGammaTable(array, data);
    }
  }

  public void SetCurveData(int[] curveData)
  {
    int[] data = DataTarget(ColorChannel.All);
    m_parent.MakeGammaTable(curveData, data);
  }

  public void SetGammaTable(ColorChannel color, int[] curveData)
  {
    // Replaces the array reference itself instead of filling it through MakeGammaTable, so the
    // caller's array becomes the curve's table.
    DataTarget(color) = curveData;
  }

  public void SetControlPoints(ColorChannel color, System.Collections.ArrayList arraylist)
  {
    if (!m_bImmutable)
    {
      CPTarget(color) = arraylist;
      // Setting the pending flag makes the next CalculateCurve rebuild the tables from these
      // points.
      m_bModified = true;
      m_bInterpolate = true;
    }
  }

  public void SetControlPoints(ColorChannel color, string scp)
  {
    if (!m_bImmutable)
    {
      System.Collections.ArrayList cPTarget;
      // A null string clears the control points instead of failing.
      if (scp != null)
      {
        cPTarget = Module1.CreatePointArray(Module1.StringToIntArray(scp));
      }
      else
      {
        cPTarget = new System.Collections.ArrayList();
      }
      CPTarget(color) = cPTarget;
      m_bModified = true;
      m_bInterpolate = true;
    }
  }

  public unsafe void SetControlPoints(ColorChannel color, int* px, int* py, int nSize)
  {
    if (!m_bImmutable)
    {
      SetControlPointsInternal(color, px, py, nSize);
      m_bModified = true;
      m_bInterpolate = true;
    }
  }

  public unsafe void CalculateCurve()
  {
    // Does nothing for immutable curves, for mutable curves with neither control points nor
    // m_bCanEdit, and when no control points changed since the last run.
    if (IsEditable && m_bInterpolate)
    {
      if (m_cp.Count > 0)
      {
        int[] data = DataTarget(ColorChannel.All);
        Module1.InterpolateControlPoints(m_parent.m_interp, m_cp, m_parent.XScale, m_parent.YScale, data);
      }
      // The green and blue lists must be non-null here, which UnUnify ensures when the curve is
      // split.
      if (!m_bUnified)
      {
        if (m_cpG.Count > 0)
        {
          int[] data = DataTarget(ColorChannel.Green);
          Module1.InterpolateControlPoints(m_parent.m_interp, m_cpG, m_parent.XScale, m_parent.YScale, data);
        }
        if (m_cpB.Count > 0)
        {
          int[] data = DataTarget(ColorChannel.Blue);
          Module1.InterpolateControlPoints(m_parent.m_interp, m_cpB, m_parent.XScale, m_parent.YScale, data);
        }
      }
      // Cleared even when every list was empty, so another call does nothing until control points
      // are set again.
      m_bInterpolate = false;
    }
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public unsafe bool GetDataDownsampled(int* px, int* py, int nPoints)
  {
    return GetDataDownsampled(ColorChannel.All, px, py, nPoints);
  }

  public string GetDataAsString(ColorChannel color, int tableSize, int bitSize)
  {
    int[] data = DataSource(color);
    string result = null;
    string text;
    // Field width fits the largest value: 5 digits for 14-bit output (max 16383), 4 for 12-bit
    // (max 4095), 3 for any other size.
    if (bitSize == 14)
    {
      text = "{0,5:D}";
    }
    else
    {
      string text2;
      if (bitSize == 12)
      {
        text2 = "{0,4:D}";
      }
      else
      {
        text2 = "{0,3:D}";
      }
      text = text2;
    }
    // Rescales from the model's bit size to the requested one, shifting right when the difference
    // is positive and left when it is negative; e.g. GammaBitSize 12 and bitSize 10 give shift 2,
    // so 4092 becomes 1023.
    int shift = m_parent.GammaBitSize - bitSize;
    // Keeps every step-th entry; e.g. a 256-entry table takes every 4th of 1024 values. tableSize
    // above 1024 makes step zero and the modulo throws.
    int step = 1024 / tableSize;
    // Counts emitted values: every 16th value ends its line, and the tableSize-th ends with a
    // newline and no comma. An empty table returns null.
    int length = 0;
    int i = 0;
    if (i < data.Length)
    {
      do
      {
        int value = data[i];
        if (shift < 0)
        {
          value = value << -shift;
        }
        else
        {
          value = value >> shift;
        }
        if (i % step == 0)
        {
          length++;
          if (length == tableSize)
          {
            result += string.Format(text + "\n", value);
          }
          else if (length % 16 == 0)
          {
            result += string.Format(text + ",\n", value);
          }
          else
          {
            result += string.Format(text + ", ", value);
          }
        }
        i++;
      }
      while (i < data.Length);
    }
    return result;
  }

  /// <summary>
  /// Joins every entry with a leading space each, e.g. {0, 5} gives " 0 5"; an empty table gives
  /// null.
  /// </summary>
  public string GetDataAsString(ColorChannel color)
  {
    int[] data = DataSource(color);
    string result = null;
    int i = 0;
    if (i < data.Length)
    {
      do
      {
        result += string.Format(" {0}", data[i]);
        i++;
      }
      while (i < data.Length);
    }
    return result;
  }

  public void CommitHeader(int id)
  {
  }

  public void CommitHeader(int idR, int idG, int idB)
  {
  }

  public void CommitNameToSession(string lightLevel)
  {
  }

  /// <summary>
  /// While unified, every color maps to the main table; once split, Blue and Green get their own
  /// tables and any other value, including All, falls back to the main table.
  /// </summary>
  private int[] DataSource(ColorChannel color)
  {
    if (!m_bUnified)
    {
      if (color == ColorChannel.Blue)
      {
        return m_dataB;
      }
      if (color == ColorChannel.Green)
      {
        return m_dataG;
      }
    }
    return m_data;
  }

  /// <summary>
  /// Same mapping as DataSource, applied to the control-point lists.
  /// </summary>
  private System.Collections.ArrayList CPSource(ColorChannel color)
  {
    if (!m_bUnified)
    {
      if (color == ColorChannel.Blue)
      {
        return m_cpB;
      }
      if (color == ColorChannel.Green)
      {
        return m_cpG;
      }
    }
    return m_cp;
  }

  /// <summary>
  /// Returns All while unified; after a split, a specific color also makes sure the green and blue
  /// copies exist.
  /// </summary>
  private ColorChannel FixColor(ColorChannel color)
  {
    if (m_bUnified)
    {
      return ColorChannel.All;
    }
    if (color != ColorChannel.All)
    {
      UnUnify();
    }
    return color;
  }

  public bool IsEditable
  {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    get
    {
      bool result = false;
      // Immutable curves are never editable; mutable ones are editable when m_bCanEdit is set or
      // control points exist.
      if (!m_bImmutable)
      {
        System.Collections.ArrayList cp = m_cp;
        if (m_bCanEdit || (cp != null && cp.Count > 0))
        {
          result = true;
        }
      }
      return result;
    }
  }

  public bool IsUnified
  {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    get
    {
      bool result;
      // With RGBGamma off in the parent model, the curve always reports unified, whatever
      // m_bUnified holds.
      if (m_parent.RGBGamma)
      {
        result = m_bUnified;
      }
      else
      {
        result = true;
      }
      return result;
    }
    [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    set
    {
      // Ignored for immutable curves and when the parent has RGBGamma off; splitting creates the
      // green and blue copies at once.
      if (!m_bImmutable && m_parent.RGBGamma)
      {
        m_bUnified = value;
        if (!value)
        {
          UnUnify();
        }
      }
    }
  }

  public bool IsImmutable
  {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    get
    {
      return m_bImmutable;
    }
    [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    set
    {
      // One-way: assigning false is ignored, so a curve cannot be made mutable again.
      if (true == value)
      {
        m_bImmutable = true;
      }
    }
  }

  public bool IsDirty
  {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    get
    {
      return m_bModified;
    }
    [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    set
    {
      m_bModified = value;
    }
  }

  public int[] Data
  {
    get
    {
      return m_data;
    }
  }

  /// <summary>
  /// Same array as Data, since red always uses the main table.
  /// </summary>
  public int[] DataR
  {
    get
    {
      return m_data;
    }
  }

  public int[] DataG
  {
    get
    {
      int[] result;
      // Falls back to the main table while unified, so callers get an array without checking the
      // split state.
      if (m_bUnified)
      {
        result = m_data;
      }
      else
      {
        result = m_dataG;
      }
      return result;
    }
  }

  public int[] DataB
  {
    get
    {
      int[] result;
      if (m_bUnified)
      {
        result = m_data;
      }
      else
      {
        result = m_dataB;
      }
      return result;
    }
  }

  public int DataSize
  {
    get
    {
      return m_data.Length;
    }
  }

  public System.Collections.ArrayList ControlPoints
  {
    get
    {
      return m_cp;
    }
  }

  public System.Collections.ArrayList ControlPointsR
  {
    get
    {
      return m_cp;
    }
  }

  public System.Collections.ArrayList ControlPointsG
  {
    get
    {
      System.Collections.ArrayList result;
      if (m_bUnified)
      {
        result = m_cp;
      }
      else
      {
        result = m_cpG;
      }
      return result;
    }
  }

  public System.Collections.ArrayList ControlPointsB
  {
    get
    {
      System.Collections.ArrayList result;
      if (m_bUnified)
      {
        result = m_cp;
      }
      else
      {
        result = m_cpB;
      }
      return result;
    }
  }

  public string Name
  {
    get
    {
      return m_name;
    }
  }
}
