/*
 * Keeps an ordered list of white-balance reference points, each an (R/G, B/G) pair whose slot is
 * given by the illuminant index constants, and derives a value range and grid step from them.
 * Points come from explicit coordinates, a zero-filled list of fixed length, a Parameter tree or a
 * MetadataObject tree. The coordinate, Parameter and MetadataObject constructors, and every write
 * through the indexer, call Update, so Min, Max and Delta follow the current points. Named
 * properties and the IsXxx tests read the list by slot index and need the list to be long enough
 * for that index.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RalnoZa
{
  public class ReferencePoints : IEnumerable
  {
    /// <summary>
    /// Child names looked up under a Parameter tree by the Parameter constructor.
    /// </summary>
    public static readonly string REF_PT_DATA_NAME = "refPt";
    public static readonly string RG_DATA_NAME = "rg";
    public static readonly string BG_DATA_NAME = "bg";

    // ... but different metadata object names
    public static readonly string RG_METADATA_NAME = "R/G Ratio";
    /// <summary>
    /// Child names looked up under each illuminant by the MetadataObject constructor.
    /// </summary>
    public static readonly string BG_METADATA_NAME = "B/G Ratio";

    public const string REFERENCE_POINTS_PARAMETER_NAME = "refPtV1";
    /// <summary>
    /// Slot indices into m_points; named properties use them to find their point.
    /// </summary>
    public const int AGW_AWB_HIGH_CCT = 0;
    public const int AGW_AWB_D75 = 1;        /**< AGW_AWB_D75 illuminant */
    public const int AGW_AWB_D65 = 2;        /**< AGW_AWB_D65 illuminant */
    public const int AGW_AWB_D50 = 3;        /**< AGW_AWB_D50 illuminant */
    public const int AGW_AWB_COLD_FLO = 4;   /**< AGW_AWB_F illuminant */
    public const int AGW_AWB_F = 5;          /**< AGW_AWB_F illuminant */
    public const int AGW_AWB_WARM_FLO = 6;   /**< AGW_AWB_F illuminant */
    public const int AGW_AWB_A = 7;          /**< AGW_AWB_A illuminant */
    public const int AGW_AWB_HORIZON = 8;    /**< AGW_AWB_A illuminant */
    public const int AGW_AWB_LOW_CCT = 9;    /** low CCT **/
    /// <summary>
    /// Shares the value 10 with AGW_AWB_CUSTOM_DAYLIGHT, so both name the same slot.
    /// </summary>
    public const int AGW_AWB_MAX_LIGHT = 10;
    public const int AGW_AWB_CUSTOM_DAYLIGHT = 10; /** Custom Daylight **/
    public const int AGW_AWB_CUSTOM_A = 11;        /** Custom A **/
    public const int AGW_AWB_U30 = 12;             /** U30 **/
    /// <summary>
    /// Used as the slot count: the zero-filled constructor builds this many points, and the
    /// coordinate constructor adds the same number.
    /// </summary>
    public const int AGW_AWB_LEGACY_MAX_LIGHT = 13;

    private List<PointD> m_points; //Represents the list of points in the same order as mentioned above

    /// <summary>
    /// Set to zero by the zero-filled constructor and otherwise written only by Update.
    /// </summary>
    private double m_min;
    private double m_max;
    private double m_delta;
    private int m_numGridPoints;

    private Parameter m_parameter;

    /// <summary>
    /// Fills 13 slots with (0,0) and zeroes the range, which is what Update would compute for
    /// all-zero points anyway.
    /// </summary>
    public ReferencePoints(int numGridPoints)
    {
      m_points = new List<PointD>();
      for (int i = 0; i < AGW_AWB_LEGACY_MAX_LIGHT; i++)
      {
        m_points.Add(new PointD(0, 0));
      }
      m_numGridPoints = numGridPoints;
      m_min = 0;
      m_max = 0;
      m_delta = 0;
    }

    /// <summary>
    /// Arguments are not in slot order: noon fills slot 0, custF fills slot 5, tl84 fills slot 6,
    /// and hx,hy fill both slot 8 and slot 9.
    /// </summary>
    public ReferencePoints(double d75x, double d75y, double d65x, double d65y, double noonx, double noony, double d50x, double d50y, 
                           double cwx, double cwy, double tl84x, double tl84y, double ax, double ay, double hx, double hy,
                           double custFx, double custFy, double custDx, double custDy, double custAx, double custAy,
                           double u32x, double u32y, int numGridPoints)
    {
      m_points = new List<PointD>();
      m_points.Add(new PointD(noonx, noony));
      m_points.Add(new PointD(d75x, d75y));
      m_points.Add(new PointD(d65x, d65y));
      m_points.Add(new PointD(d50x, d50y));
      m_points.Add(new PointD(cwx, cwy));
      m_points.Add(new PointD(custFx, custFy));

      m_points.Add(new PointD(tl84x, tl84y));
      m_points.Add(new PointD(ax, ay));
      m_points.Add(new PointD(hx, hy));
      m_points.Add(new PointD(hx, hy));
      m_points.Add(new PointD(custDx, custDy));
      m_points.Add(new PointD(custAx, custAy));
      m_points.Add(new PointD(u32x, u32y));

      m_numGridPoints = numGridPoints;
      Update();
    }

    //Construt the reference point from the parameter.
    public ReferencePoints(Parameter parameter)
    {
      m_parameter = parameter;
      m_points = new List<PointD>();

      // If the section is absent the list stays empty, Count is 0 and any named property access
      // throws.
      Parameter SectionParameter = parameter.Find(REF_PT_DATA_NAME);
      if (SectionParameter != null)
      {
        int numRef = SectionParameter.Count;
        // Points are added in child order, so each child's position in the section decides which
        // slot index it lands in.
        foreach (Parameter illuminant in SectionParameter)
        {
          Parameter rg = illuminant.Find(RG_DATA_NAME);
          Parameter bg = illuminant.Find(BG_DATA_NAME);
          m_points.Add(new PointD(rg.DoubleValue, bg.DoubleValue));
        }
      }

      // The Parameter and MetadataObject constructors both fix the grid count at 241.
      m_numGridPoints = 241;
      Update();
    }

    //Contruct the reference point from the metaData.
    public ReferencePoints(MetadataObject mo)
    {
      m_parameter = null;
      m_points = new List<PointD>();

      if (mo != null)
      {
        int numRef = mo.Count;

        foreach (MetadataObject illuminant in mo)
        {
          MetadataObject rg = illuminant.Find(RG_METADATA_NAME);
          MetadataObject bg = illuminant.Find(BG_METADATA_NAME);
          // An illuminant lacking either value is skipped, which moves every later point down one
          // slot.
          if (rg != null && bg != null)
          {
            m_points.Add(new PointD(rg.DoubleValue, bg.DoubleValue));
          }
        }
      }

      m_numGridPoints = 241;
      Update();
    }

    /// <summary>
    /// Getters read the list directly; setters go through the indexer so the range is recomputed.
    /// </summary>
    public PointD HIGHCCT
    {
      get { return m_points[AGW_AWB_HIGH_CCT]; }
      set { this[AGW_AWB_HIGH_CCT] = value; }
    }

    public PointD LOWCCT
    {
      get { return m_points[AGW_AWB_LOW_CCT]; }
      set { this[AGW_AWB_LOW_CCT] = value; }
    }

    public PointD D75
    {
      get { return m_points[AGW_AWB_D75]; }
      set { this[AGW_AWB_D75] = value; }
    }

    public PointD D65
    {
      get { return m_points[AGW_AWB_D65]; }
      set { this[AGW_AWB_D65] = value; }
    }

    public PointD D50
    {
      get { return m_points[AGW_AWB_D50]; }
      set { this[AGW_AWB_D50] = value; }
    }

    public PointD CW
    {
      get { return m_points[AGW_AWB_COLD_FLO]; }
      set { this[AGW_AWB_COLD_FLO] = value; }
    }

    /// <summary>
    /// TL84 reads the AGW_AWB_WARM_FLO slot, which the coordinate constructor fills from tl84x,
    /// tl84y.
    /// </summary>
    public PointD TL84
    {
      get { return m_points[AGW_AWB_WARM_FLO]; }
      set { this[AGW_AWB_WARM_FLO] = value; }
    }

    public PointD A
    {
      get { return m_points[AGW_AWB_A]; }
      set { this[AGW_AWB_A] = value; }
    }

    public PointD H
    {
      get { return m_points[AGW_AWB_HORIZON]; }
      set { this[AGW_AWB_HORIZON] = value; }
    }

    public PointD CustD
    {
      get { return m_points[AGW_AWB_CUSTOM_DAYLIGHT]; }
      set { this[AGW_AWB_CUSTOM_DAYLIGHT] = value; }
    }

    public PointD CustA
    {
      get { return m_points[AGW_AWB_CUSTOM_A]; }
      set { this[AGW_AWB_CUSTOM_A] = value; }
    }

    public PointD U30
    {
      get { return m_points[AGW_AWB_U30]; }
      set { this[AGW_AWB_U30] = value; }
    }

    //Function to find whether two points are same.
    public static bool PointCompare(PointD point1, PointD point2)
    {
      // Both coordinates must differ by strictly less than the tolerance: (1.0, 0.5) and
      // (1.0000005, 0.5) match, while a difference of 0.000001 does not.
      double epsilon = 0.000001;
      if (Math.Abs(point1.X - point2.X) < epsilon && Math.Abs(point1.Y - point2.Y) < epsilon)
      {
        return true;
      }
      return false;
    }

    //Funtion to check whether the point is D65
    public bool IsD65(PointD point)
    {
      return PointCompare(D65, point);
    }
    //Funtion to check whether the point is D75
    public bool IsD75(PointD point)
    {
      return PointCompare(D75, point);
    }
    //Funtion to check whether the point is A
    public bool IsA(PointD point)
    {
      return PointCompare(A, point);
    }
    //Funtion to check whether the point is TL84
    public bool IsTL84(PointD point)
    {
      return PointCompare(TL84, point);
    }
    //Funtion to check whether the point is CW
    public bool IsCW(PointD point)
    {
      return PointCompare(CW, point);
    }
    //Funtion to check whether the point is H
    public bool IsH(PointD point)
    {
      return PointCompare(H, point);
    }
    //Funtion to check whether the point is D50
    public bool IsD50(PointD point)
    {
      return PointCompare(D50, point);
    }

    //Function to classify whether the point is reference point or not
    public bool IsReferencePoint(PointD point)
    {
      // Only seven slots are checked; HIGHCCT, LOWCCT, the AGW_AWB_F slot, the custom slots and
      // U30 never count as reference points here.
      return IsD65(point) || IsD75(point) || IsA(point) || IsTL84(point) || IsCW(point) || IsH(point) || IsD50(point);
    }
    //Function to classify whether the point is reference point or not
    public bool IsReferencePoint(double rg, double bg)
    {
      return IsReferencePoint(new PointD(rg, bg));
    }

    /// <summary>
    /// Returns a new array, so resizing it does not change this list.
    /// </summary>
    public PointD[] ToArray()
    {
      return m_points.ToArray();
    }

    public PointD this[int index]
    {
      get
      {
        return m_points[index];
      }
      set
      {
        // Update runs after each write so Min, Max and Delta follow the new point.
        m_points[index] = value;
        Update();
      }
    }

    public int Count
    {
      get { return m_points.Count; }
    }

    public double Max
    {
      get { return m_max; }
    }

    public double Min
    {
      get { return m_min; }
    }

    public double Delta
    {
      get { return m_delta; }
    }

    public int NumGridPoints
    {
      get { return m_numGridPoints; }
    }

    public IEnumerator GetEnumerator()
    {
      return new Enumerator(this);
    }

    /// <summary>
    /// Finds the largest and smallest coordinate over all points that are not (0,0), taking X and Y
    /// together. For example, points (0.8,0.6), (0.5,0.9) and (0,0) give a largest value of 0.9, so
    /// Max is 1.35, and a smallest value of 0.5, so Min is 0.25. With 241 grid points, Delta is 1.1
    /// / 241.5, about 0.004555.
    /// </summary>
    private void Update()
    {
      double d;

      if (m_points.Count == 0)
      {
        m_min = 0;
        m_max = 0;
        m_delta = 0;
        return;
      }

      // Each search starts from the first point's X even when that point is (0,0), so a zero first
      // point keeps 0 as the starting maximum and minimum.
      d = m_points[0].X;
      foreach (PointD r in m_points)
      {
        if (r.X != 0 || r.Y != 0)
        {
          if (r.X > d)
          {
            d = r.X;
          }
          if (r.Y > d)
          {
            d = r.Y;
          }
        }
      }
      // 1.5f and 0.5f are exact in float, so widening them to double does not change the scale.
      m_max = (d * 1.5f);

      d = m_points[0].X;
      foreach (PointD r in m_points)
      {
        if (r.X != 0 || r.Y != 0)
        {
          if (r.X < d)
          {
            d = r.X;
          }
          if (r.Y < d)
          {
            d = r.Y;
          }
        }
      }
      m_min = (d * 0.5f);

      // The extra 0.5 keeps the divisor nonzero even when numGridPoints is 0.
      m_delta = (m_max - m_min) / (m_numGridPoints + 0.5);
    }

    /// <summary>
    /// Reads through the indexer on every Current call, so list changes during iteration are seen
    /// at once.
    /// </summary>
    public class Enumerator : IEnumerator
    {
      private ReferencePoints m_enumerable;
      private int m_position;

      /// <summary>
      /// Reset puts the position at -1; reading Current before the first MoveNext uses index -1 and
      /// throws.
      /// </summary>
      public Enumerator(ReferencePoints enumerable)
      {
        m_enumerable = enumerable;
        Reset();
      }

      public object Current
      {
        get { return m_enumerable[m_position]; }
      }

      public bool MoveNext()
      {
        // Advances before testing, so the first call moves to index 0 and an empty list returns
        // false at once.
        m_position++;
        return (m_position < m_enumerable.Count);
      }

      public void Reset()
      {
        m_position = -1;
      }
    }
  }
}
