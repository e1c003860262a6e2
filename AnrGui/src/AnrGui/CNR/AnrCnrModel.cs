/*
 * Keeps threshold settings for five colour slots and one preview object per ViewMode, and decides
 * which previews must be recomputed when a setting changes. Threshold properties read and write
 * the slot chosen by CurrColor. The Invalid methods mark the dependent previews stale and then
 * call Run, which calls ConvertValidMap on a background task for the current preview, or for every
 * preview when asked. Each preview object receives this model in its constructor. RunEvent reports
 * the start and end of each run from the worker thread, and the static Invoke lets handlers reach
 * the UI dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using RalnoZa;
using DataViewModel;

namespace AnrGui.CNR
{
  public class AnrCnrModel
  {

    /// <summary>
    /// Filled once in the constructor. CurrMode, the indexer, Invalid and Run all look modes up
    /// here, so every ViewMode value needs an entry or those lookups throw KeyNotFoundException.
    /// </summary>
    private readonly Dictionary<ViewMode,CnrMode> m_modeToImage  = new Dictionary<ViewMode, CnrMode>();

    /// <summary>
    /// Each threshold array holds one value per colour slot. The properties below index it with
    /// (int)CurrColor and the Get methods with an explicit index; an index outside 0..4 throws
    /// IndexOutOfRangeException.
    /// </summary>
    private readonly double[] m_yMin = new double[5];
    private readonly double[] m_yMax = new double[5];
    private readonly double[] m_angleMin = new double[5];
    private readonly double[] m_angleMax = new double[5];
    private readonly double[] m_radiusMin = new double[5];
    private readonly double[] m_radiusMax = new double[5];
    private readonly double[] m_satMinYMin = new double[5];
    private readonly double[] m_satMaxYMin = new double[5];
    private readonly double[] m_satMinYMax = new double[5];
    private readonly double[] m_satMaxYMax = new double[5];
    private double m_transitionRatio;
    private double m_boundaryWeight;
    private bool m_radiusMode = false;
    private bool m_isSatMode = false;

    public ColorIndex CurrColor { get; set; }
    public ViewMode CurrViewMode { get; private set; }

    /// <summary>
    /// Switches the shown preview and starts recomputing it in the background. ViewModeUpdate fires
    /// as soon as the task is started, not when it finishes.
    /// </summary>
    public void SetViewMode(ViewMode viewMode)
    {
      CurrViewMode = viewMode;
      Run(false);
      ViewModeUpdate?.Invoke(viewMode);
    }

    public CnrMode CurrMode => m_modeToImage[CurrViewMode];

    public CnrMode this[ViewMode mode] => m_modeToImage[mode];

    public event Action<bool> RunEvent;
    public event Action<ViewMode> StatusUpdated;
    public event Action<ViewMode> ViewModeUpdate;
    public AnrCnrVM ViewModel { get; }

    public AnrCnrModel(AnrCnrVM viewModel)
    {
      this.ViewModel = viewModel;
      this.m_modeToImage[ViewMode.RGB] = new CnrModeRGB(this);
      this.m_modeToImage[ViewMode.LUMA] = new CnrModeLUMA(this);
      this.m_modeToImage[ViewMode.ANGLES] = new CnrModeANGLES(this);
      this.m_modeToImage[ViewMode.CHROM_RADIUS] = new CnrModeCHROM_RADIUS(this);
      this.m_modeToImage[ViewMode.CHROM_U_ADD_V] = new CnrModeCHROM_U_ADD_V(this);
      this.m_modeToImage[ViewMode.SAT_RADIUS] = new CnrModeSAT_RADIUS(this);
      this.m_modeToImage[ViewMode.SAT_U_ADD_V] = new CnrModeSAT_U_ADD_V(this);

      this.m_modeToImage[ViewMode.LUMA_BINARY] = new CnrModeLUMA_BINARY(this);
      this.m_modeToImage[ViewMode.ANGLE_BINARY] = new CnrModeANGLE_BINARY(this);
      this.m_modeToImage[ViewMode.RADIUS_BINARY] = new CnrModeRADIUS_BINARY(this);
      this.m_modeToImage[ViewMode.SAT_BINARY] = new CnrModeSAT_BINARY(this);
      this.m_modeToImage[ViewMode.TOTAL_BINARY] = new CnrModeTOTAL_BINARY(this);
      this.m_modeToImage[ViewMode.LUMA_WEIGHT] = new CnrModeLUMA_WEIGHT(this);
      this.m_modeToImage[ViewMode.ANGLE_WEIGHT] = new CnrModeANGLE_WEIGHT(this);
      this.m_modeToImage[ViewMode.RADIUS_WEIGHT] = new CnrModeRADIUS_WEIGHT(this);
      this.m_modeToImage[ViewMode.SAT_WEIGHT] = new CnrModeSAT_WEIGHT(this);
      this.m_modeToImage[ViewMode.TOTAL_WEIGHT] = new CnrModeTOTAL_WEIGHT(this);

      this.m_modeToImage[ViewMode.COLOR_IDS_MAP] = new CnrModeCOLOR_IDS_MAP(this, this.ViewModel);

    }

    /// <summary>
    /// Runs the action directly when already on the UI thread or when there is no dispatcher;
    /// otherwise it blocks on Dispatcher.Invoke. RunEvent handlers need this because they are
    /// raised on a thread-pool thread.
    /// </summary>
    public static void Invoke(Action action)
    {
      var dispatchObject = Application.Current.Dispatcher;
      if (dispatchObject == null || dispatchObject.CheckAccess())
        action();
      else
        dispatchObject.Invoke(action);
    }


    /// <summary>
    /// Unlike SetViewMode, this only records the mode and raises StatusUpdated, without recomputing
    /// anything.
    /// </summary>
    public void UpdateStatus(ViewMode mode)
    {
      this.CurrViewMode = mode;
      StatusUpdated?.Invoke(mode);
    }

    public double GetYMin(int index) => this.m_yMin[index];
    public double GetYMax(int index) => this.m_yMax[index];
    public double GetAngleMin(int index) => this.m_angleMin[index];
    public double GetAngleMax(int index) => this.m_angleMax[index];
    public double GetRadiusMin(int index) => this.m_radiusMin[index];
    public double GetRadiusMax(int index) => this.m_radiusMax[index];

    public double GetSatMinYMin(int index) => this.m_satMinYMin[index];
    public double GetSatMaxYMin(int index) => this.m_satMaxYMin[index];
    public double GetSatMinYMax(int index) => this.m_satMinYMax[index];
    public double GetSatMaxYMax(int index) => this.m_satMaxYMax[index];

    /// <summary>
    /// Marks the listed previews stale, then recomputes only the currently shown one through
    /// Run(false). The other stale previews are left for a later Run.
    /// </summary>
    private void Invalid(params ViewMode[] modes)
    {
      foreach (var mode in modes)
      {
        this.m_modeToImage[mode].SetInvalid();
      }

      Run(false);
    }
    /// <summary>
    /// Builds the list from every ViewMode enum value, so an enum value with no preview registered
    /// in the constructor makes this throw.
    /// </summary>
    public void InvalidAll()
    {
      var tmpParamList = new List<ViewMode>();
      var values = Enum.GetValues(typeof(ViewMode));
      foreach (var value in values)
      {
        tmpParamList.Add((ViewMode)value);
      }
      Invalid(tmpParamList.ToArray());
    }

    /// <summary>
    /// Each per-threshold invalidator lists only the previews that depend on that threshold: its
    /// own binary and weight views, the combined total views and the colour-id map.
    /// </summary>
    public void InvalidY() => Invalid(ViewMode.LUMA_BINARY, ViewMode.TOTAL_BINARY, ViewMode.LUMA_WEIGHT, ViewMode.TOTAL_WEIGHT, ViewMode.COLOR_IDS_MAP);

    public void InvalidAngle() => Invalid(ViewMode.ANGLE_BINARY, ViewMode.TOTAL_BINARY, ViewMode.ANGLE_WEIGHT, ViewMode.TOTAL_WEIGHT, ViewMode.COLOR_IDS_MAP);

    public void InvalidRadius() => Invalid(ViewMode.RADIUS_BINARY, ViewMode.TOTAL_BINARY, ViewMode.RADIUS_WEIGHT, ViewMode.TOTAL_WEIGHT, ViewMode.COLOR_IDS_MAP);

    /// <summary>
    /// Saturation thresholds affect the saturation binary and weight previews, and also the total
    /// and colour-id previews while IsSatMode is set.
    /// </summary>
    public void InvalidSat() => Invalid(this.m_isSatMode
      ? new[] { ViewMode.SAT_BINARY, ViewMode.SAT_WEIGHT, ViewMode.TOTAL_BINARY, ViewMode.TOTAL_WEIGHT, ViewMode.COLOR_IDS_MAP }
      : new[] { ViewMode.SAT_BINARY, ViewMode.SAT_WEIGHT });
    /// <summary>
    /// Transition ratio and boundary weight affect only the weight previews and the colour-id map,
    /// never the binary ones.
    /// </summary>
    public void InvalidRatioWeight() => Invalid(ViewMode.LUMA_WEIGHT, ViewMode.ANGLE_WEIGHT, ViewMode.RADIUS_WEIGHT, ViewMode.TOTAL_WEIGHT, ViewMode.COLOR_IDS_MAP);

    /// <summary>
    /// Threshold setters only store the value for the current colour and invalidate nothing, so
    /// callers must follow them with the matching Invalid call. Changing CurrColor first makes
    /// every threshold property point at another slot.
    /// </summary>
    public double YMin { get => this.m_yMin[(int)this.CurrColor]; set => this.m_yMin[(int)this.CurrColor] = value; }

    public double YMax { get => this.m_yMax[(int)this.CurrColor]; set => this.m_yMax[(int)this.CurrColor] = value; }

    public double AngleMin { get => this.m_angleMin[(int)this.CurrColor]; set => this.m_angleMin[(int)this.CurrColor] = value; }

    public double AngleMax { get => this.m_angleMax[(int)this.CurrColor]; set => this.m_angleMax[(int)this.CurrColor] = value; }

    public double RadiusMin { get => this.m_radiusMin[(int)this.CurrColor]; set => this.m_radiusMin[(int)this.CurrColor] = value; }

    public double RadiusMax { get => this.m_radiusMax[(int)this.CurrColor]; set => this.m_radiusMax[(int)this.CurrColor] = value; }

    public double SatMinYMin { get => this.m_satMinYMin[(int)this.CurrColor]; set => this.m_satMinYMin[(int)this.CurrColor] = value; }

    public double SatMinYMax
    { get => this.m_satMinYMax[(int)this.CurrColor]; set => this.m_satMinYMax[(int)this.CurrColor] = value; }

    public double SatMaxYMin
    { get => this.m_satMaxYMin[(int)this.CurrColor]; set => this.m_satMaxYMin[(int)this.CurrColor] = value; }

    public double SatMaxYMax
    { get => this.m_satMaxYMax[(int)this.CurrColor]; set => this.m_satMaxYMax[(int)this.CurrColor] = value; }

    /// <summary>
    /// Unlike the per-colour thresholds, this value is shared by all colours, and its setter
    /// invalidates the dependent previews itself.
    /// </summary>
    public double TransitionRatio
    {
      get => this.m_transitionRatio;

      set
      {
        this.m_transitionRatio = value;
        InvalidRatioWeight();
      }
    }

    public double BoundaryWeight
    {
      get => this.m_boundaryWeight;

      set
      {
        this.m_boundaryWeight = value;
        InvalidRatioWeight();
      }
    }

    /// <summary>
    /// Toggling radius mode also makes SAT_BINARY stale, together with the radius and combined
    /// previews.
    /// </summary>
    public bool RadiusMode
    {
      get => this.m_radiusMode;

      set
      {
        this.m_radiusMode = value;
        Invalid(ViewMode.RADIUS_BINARY, ViewMode.SAT_BINARY, ViewMode.TOTAL_BINARY, ViewMode.RADIUS_WEIGHT, ViewMode.TOTAL_WEIGHT, ViewMode.COLOR_IDS_MAP);
      }
    }

    /// <summary>
    /// Only the combined previews are made stale here. SAT_BINARY and SAT_WEIGHT are left valid,
    /// whereas InvalidSat always includes them.
    /// </summary>
    public bool IsSatMode
    {
      get => this.m_isSatMode;

      set
      {
        this.m_isSatMode = value;
        Invalid(ViewMode.TOTAL_BINARY, ViewMode.TOTAL_WEIGHT, ViewMode.COLOR_IDS_MAP);
      }
    }

    public bool IsUseHeatMaps { get; set; }

    public ScalableImage ImageData { get; set; }

    public bool IsRun { get; private set; } = false;

    /// <summary>
    /// Does nothing while ImageData is null. Otherwise it starts a thread-pool task and returns at
    /// once. With all false, only the preview matching CurrViewMode is converted.
    /// </summary>
    public void Run(bool all)
    {
      if (this.ImageData != null)
        Task.Run(() =>
        {
          // IsRun and RunEvent are updated from the worker thread, so UI-bound handlers must
          // marshal through Invoke.
          IsRun = true;
          RunEvent?.Invoke(IsRun);
          var stopWatch = Stopwatch.StartNew();
          foreach (var pair in m_modeToImage)
          {
            if (all || pair.Key == CurrViewMode)
              pair.Value.ConvertValidMap();
          }

          stopWatch.Stop();
          Console.WriteLine("View modes calculation took: " + stopWatch.ElapsedMilliseconds + " milliseconds");
          IsRun = false;
          RunEvent?.Invoke(IsRun);
        });
    }
  }

  static class ArrayExtension
  {
    /// <summary>
    /// Scans only the first height rows and width columns, with the running maximum starting at 0.
    /// An array whose values are all negative, or zero sizes, therefore yields 0.
    /// </summary>
    public static double max(this double[,] arr, int height, int width)
    {
      double max = 0;
      for (int j = 0; j < height; j++)
      {
        for (int i = 0; i < width; i++)
        {
          if (arr[j, i] > max)
            max = arr[j, i];
        }
      }

      return max;
    }
  }
}
