/*
 * Drives a kernel-decision inspector for ANR results. It builds trace tabs limited to the pixel
 * types present in the processed results, and builds a 9x9 luma grid and a 7x7 chroma grid of
 * cells. Cells on the centre lines and diagonals get decision lines that pair a derivative result
 * with a threshold result. When the pass, filter or core data changes, UpdateTraceDataTabs reads
 * per-pixel values at the selected POI, fills the trace lines, evaluates the cell decisions and
 * colours the cells. The base class's CurrFilter picks which grid, size and selected cell every
 * member works on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using ANR;
using RalnoZa;
using ChromatixFrameworkIPE;
using DataViewModel;
using DataModel;
using DataModel.ISPCode;

namespace AnrGui.Traces {
  public class AnrKernelDecisionsVM : PassesVMAnr {
    /// <summary>
    /// Static catalogue of tab names and the pixel types each one shows. A type may appear in
    /// several entries; for example, CYLPF_TRSH_LSH_FACTOR appears in both filtered_y and
    /// filtered_c.
    /// </summary>
    public class TabData {
      public static TabData[] Tabs { get; }
      /// <summary>
      /// Grouped tabs come first, then single-type tabs that repeat the grouped types one at a
      /// time. The final sort discards the insertion order anyway.
      /// </summary>
      static TabData() {
        List<TabData> tabsRes = new List<TabData>();
        tabsRes.Add(new TabData("filtered_y",
                                ParsePixelType.CYLPF_Y_DERIV_COMP,
                                ParsePixelType.CYLPF_Y_FILTER_EDGE_DETECTION_COMP,
                                ParsePixelType.cylpf_ydc_ind_y,
                                ParsePixelType.cylpf_ydc_ind_uv,
                                ParsePixelType.CYLPF_TRSH_LSH_FACTOR)); 

        tabsRes.Add(new TabData("filtered_c",
                                ParsePixelType.CYLPF_C_DERIV_COMP,
                                ParsePixelType.CYLPF_C_FILTER_EDGE_DETECTION_COMP,
                                ParsePixelType.cylpf_cdc_ind_y,
                                ParsePixelType.cylpf_cdc_ind_uv,
                                ParsePixelType.CYLPF_TRSH_LSH_FACTOR));
        
        tabsRes.Add(new TabData("greyTreatment",
                                ParsePixelType.CYLPF_CHROMATICITY_CHROMA_AVG,
                                ParsePixelType.CYLPF_Y_DERIVATIVES_SUM,
                                ParsePixelType.CYLPF_C_GREY_DC_SIZE,
                                ParsePixelType.CYLPF_C_GREY_MODIFIER_INTER,
                                ParsePixelType.CYLPF_C_GREY_MODIFIER));
        
        tabsRes.Add(new TabData("lumaYDeriv", 
                                ParsePixelType.CYLPF_Y_DERIV_CLOSE_CALC,
                                ParsePixelType.CYLPF_Y_DERIV_FAR_CALC));
        
        tabsRes.Add(new TabData("chromaYDeriv", ParsePixelType.CYLPF_DERIV_SUM_CALC));
        
        tabsRes.Add(new TabData("baseTrshLuma", ParsePixelType.LUMA_BASE_TRSH_wLNR_CNR_Y,
                                                ParsePixelType.LUMA_BASE_TRSH_wLNR_CNR_UV));

        tabsRes.Add(new TabData("baseTrshChroma", ParsePixelType.CHROMA_BASE_TRSH_wLNR_CNR_Y,
                                                  ParsePixelType.CHROMA_BASE_TRSH_wLNR_CNR_UV));

        tabsRes.Add(new TabData("yuvAvg", ParsePixelType.CYLPF_AVG_Y, ParsePixelType.CYLPF_AVG_UV));
        tabsRes.Add(new TabData("uDeriv", ParsePixelType.CYLPF_U_DERIV_CALC));
        tabsRes.Add(new TabData("vDeriv", ParsePixelType.CYLPF_V_DERIV_CALC));
        tabsRes.Add(new TabData("yTrshY", ParsePixelType.cylpf_y_trsh_y));
        tabsRes.Add(new TabData("yTrshUV", ParsePixelType.cylpf_y_trsh_uv));
        tabsRes.Add(new TabData("cTrshY", ParsePixelType.CYLPF_C_TRSH_Y));
        tabsRes.Add(new TabData("cTrshUV", ParsePixelType.CYLPF_C_TRSH_UV));

        tabsRes.Add(new TabData("yDerivComp", ParsePixelType.CYLPF_Y_DERIV_COMP));
        tabsRes.Add(new TabData("yEdgeDetectComp", ParsePixelType.CYLPF_Y_FILTER_EDGE_DETECTION_COMP));
        tabsRes.Add(new TabData("lumaYInd", ParsePixelType.cylpf_ydc_ind_y));
        tabsRes.Add(new TabData("lumaUVInd", ParsePixelType.cylpf_ydc_ind_uv));

        tabsRes.Add(new TabData("cDerivComp", ParsePixelType.CYLPF_C_DERIV_COMP));
        tabsRes.Add(new TabData("cEdgeDetectComp", ParsePixelType.CYLPF_C_FILTER_EDGE_DETECTION_COMP));
        tabsRes.Add(new TabData("chromaYInd", ParsePixelType.cylpf_cdc_ind_y));
        tabsRes.Add(new TabData("chromaUVInd", ParsePixelType.cylpf_cdc_ind_uv));

        tabsRes.Add(new TabData("MedianDetailDetect", ParsePixelType.CYLPF_DETAIL_DETECTION, ParsePixelType.CYLPF_DETAIL_SRC_DETECTION));

        // Sorts by name using current-culture comparison, so the tab order follows the culture's
        // collation rather than character codes. For example, "MedianDetailDetect" is not forced
        // ahead of every lowercase name.
        tabsRes.Sort((t1, t2) => String.Compare(t1.Name, t2.Name, StringComparison.CurrentCulture));

        Tabs = tabsRes.ToArray();
      }
      public string Name { get; private set; }
      public ParsePixelType[] Types { get; private set; }
      /// <summary>
      /// The params array is stored as given and not copied.
      /// </summary>
      public TabData(string name, params ParsePixelType[] types) {
        Name = name;
        Types = types;
      }
      public override string ToString() {
        return Name;
      }
    }

    /// <summary>
    /// Runtime tab shown in the view. Its Types holds only those catalogue types for which results
    /// were found, so it can be shorter than the matching TabData.Types.
    /// </summary>
    public class TraceTabItem {
      public string Name { get; }
      public ParsePixelType[] Types { get; }
      public List<TraceLine> TraceData { get; } = new List<TraceLine>();
      public TraceTabItem(string name, ParsePixelType[] types) {
        Name = name;
        Types = types;
      }
      /// <summary>
      /// Rebuilds the lines from two parallel arrays, numbering them from 1. values must be at
      /// least as long as types. For example, names ["A-x","A-y"] with values [5,7] give lines "1
      /// A-x 5" and "2 A-y 7".
      /// </summary>
      public void SetData(string[] types, int[] values) {
        TraceData.Clear();
        for (int i = 0; i < types.Length; i++) {
          TraceData.Add(new TraceLine(i+1, types[i], values[i]));
        }
      }
      /// <summary>
      /// Produces the name followed by each type, space-separated, such as "lumaYDeriv
      /// CYLPF_Y_DERIV_CLOSE_CALC CYLPF_Y_DERIV_FAR_CALC".
      /// </summary>
      public override string ToString() {
        StringBuilder sb = new StringBuilder(Name);
        foreach (ParsePixelType type in Types) {
          sb.Append(' ');
          sb.Append(type);
        }
        return sb.ToString();
      }
    }

    /// <summary>
    /// One displayed row of a trace: its 1-based position, a "type-label" name and the pixel value.
    /// </summary>
    public class TraceLine {
      public int Index { get; }
      public string Name { get; }
      public int Value { get; }
      public TraceLine(int index, string name, int value) {
        Index = index;
        Name = name;
        Value = value;
      }
      public override string ToString() {
        return String.Format("{0} {1} {2}", Index, Name, Value);
      }
    }


    #region Parsers Results

    /// <summary>
    /// Both fields are captured once in the constructor. m_results is null when the current
    /// processed results are not ProcessedResultsAnr or there is no DC view model; every reader of
    /// m_results checks for that.
    /// </summary>
    protected readonly ChromatixFrameworkIPE.DCImages.DCImageVM m_dcVm;
    protected readonly ProcessedResultsAnr m_results;
    /// <summary>
    /// Index into TraceDataTabs, not into TabData.Tabs. Those two differ once the constructor has
    /// dropped tabs that have no results.
    /// </summary>
    private int m_tabDataIndex;
    private ANRModel m_anrModel;

    public string Source { get { return String.Format("Kernel Decisions {0} {1}", m_dcVm, m_results); } }

    public ObservableCollection<TraceTabItem> TraceDataTabs { get; private set; }

    public int NumOfPasses { get { return m_results.NumOfPasses; } }

    /// <summary>
    /// The setter does no range check. It raises change notifications for both the index and the
    /// derived TraceDataItem, then recomputes the trace lines and decisions for the new tab.
    /// </summary>
    public int TabDataIndex {
      get { return m_tabDataIndex; }
      set {
        m_tabDataIndex = value;
        OnPropertyChanged("TabDataIndex");
        OnPropertyChanged("TraceDataItem");
        UpdateTraceDataTabs();
      }
    }

    /// <summary>
    /// An index at or past the tab count yields null, which UpdateTraceDataTabs treats as "no trace
    /// lines".
    /// </summary>
    public TraceTabItem TraceDataItem { get { return TraceDataTabs.Count <= TabDataIndex ? null : TraceDataTabs[TabDataIndex]; } }

    public ObservableCollection<TraceLine> TraceDataLines { get; private set; }
    #endregion Trace results

    #region Cells
    /// <summary>
    /// Shared display collection that the private SetCells() refills with the current filter's
    /// cells. It is also handed to every KernelDecisionCell at construction.
    /// </summary>
    public ObservableCollection<KernelDecisionCell> Cells { get; private set; }

    public int ActualSize { get { return CurrFilter == Filter.LUMA ? LumaSize : ChromaSize; } }
    public KernelDecisionCell[] ActualCells { get { return CurrFilter == Filter.LUMA ? LumaCells : ChromaCells; } }
    public KernelDecisionCell[,] ActualCells2D { get { return CurrFilter == Filter.LUMA ? LumaCells2D : ChromaCells2D; } }
    
    public KernelDecisionCell LumaActualCell { get; private set; }
    public KernelDecisionCell ChromaActualCell { get; private set; }
    /// <summary>
    /// Luma and chroma keep separate selections, so switching filters restores the cell last picked
    /// in that filter.
    /// </summary>
    public KernelDecisionCell ActualCell {
      get { return CurrFilter == Filter.LUMA ? LumaActualCell : ChromaActualCell; }
      set {
        if (CurrFilter == Filter.LUMA) { LumaActualCell = value; }
        else { ChromaActualCell = value; }
      }
    }

    /// <summary>
    /// Both sizes are odd so each grid has a centre cell. Luma offsets run from -4 to 4 and chroma
    /// offsets from -3 to 3.
    /// </summary>
    private const int LumaSize = 9;
    private const int ChromaSize = 7;

    public KernelDecisionCell[] LumaCells { get; private set; }
    public KernelDecisionCell[] ChromaCells { get; private set; }

    public KernelDecisionCell[,] LumaCells2D { get; private set; }
    public KernelDecisionCell[,] ChromaCells2D { get; private set; }
    #endregion Cells

    #region Decisions
    public ObservableCollection<DecisionLine> DecisionData { get; private set; }
    #endregion Decisions

    #region POI
    public int PoiId { get; set; }
    /// <summary>
    /// Falls back to 0 when there is no DC image view model. The same value is also cast to Pass in
    /// UpdateTraceDataTabs.
    /// </summary>
    private int DCIndex { get { return m_anrModel.DCImageViewModel?.DCIndex ?? 0; } }
    #endregion POI

    #region Image Info
    public ChromatixFrameworkIPE.SimulatorResults.SimulatorData InputData { get { return m_anrModel.DCImageViewModel.CurrentProcessedResults.Input; } }
    public ChromatixYuvImage ActualImage { get { return InputData.GetImage(DCIndex); } }
    public ChromatixImageData ActualFrame { get { return ActualImage.Actual;} }
    #endregion Image Info

    public KernelDecisionCell GetCell(int x, int y) { return GetCell(CurrFilter, x, y); }
    /// <summary>
    /// Takes offsets relative to the centre and shifts them to array indices. For luma, x=-4
    /// becomes 0 and x=4 becomes 8; x=5 becomes 9, which is out of range, so the method returns
    /// null.
    /// </summary>
    public KernelDecisionCell GetCell(Filter filter, int x, int y) {
      int size = (filter == Filter.LUMA ? LumaSize : ChromaSize);
      int sizeDiv2 = size / 2;
      x += sizeDiv2;
      y += sizeDiv2;
      return (x < 0 || y < 0 || x >= size || y >= size) ? null : (filter == Filter.LUMA ? LumaCells2D : ChromaCells2D)[x, y];
    }

    /// <summary>
    /// The order of steps matters. Tabs are built first from m_results, and none are added when
    /// m_results is null. The cells must exist before SetDecision, because SetDecision looks them
    /// up through GetCell. The core DataChanged subscription comes last, once all state is ready.
    /// </summary>
    internal AnrKernelDecisionsVM(ANRModel model, Action guiRefresh)
      : base(model.AnrVM, guiRefresh)
    { 
      m_anrModel = model;
      m_dcVm = model.DCImageViewModel;
      m_results = m_dcVm?.CurrentProcessedResults as ProcessedResultsAnr;
      
      PassChanged += AnrKernelDecisionsVM_PassChanged;
      FilterChanged += AnrKernelDecisionsVM_FilterChanged;

      // create tabs
      TraceDataTabs = new ObservableCollection<TraceTabItem>();
      TraceDataLines = new ObservableCollection<TraceLine>();
      List<ParsePixelType> existingTypes = new List<ParsePixelType>();
      foreach (TabData tab in TabData.Tabs) {
        existingTypes.Clear();
        foreach (ParsePixelType type in tab.Types) {
          // Presence is probed only on the result at index 0.
          if (m_results?.GetResult(type, 0) != null) {
            existingTypes.Add(type);
          }
        }
        // A catalogue tab with none of its types present is left out entirely.
        if (existingTypes.Count == 0) { continue; }
        TraceDataTabs.Add(new TraceTabItem(tab.Name, existingTypes.ToArray()));
      }

      // create KernelDecisionCells
      Cells = new ObservableCollection<KernelDecisionCell>();
      LumaCells = new KernelDecisionCell[LumaSize*LumaSize];
      ChromaCells = new KernelDecisionCell[ChromaSize*ChromaSize];
      LumaCells2D = new KernelDecisionCell[LumaSize,LumaSize];
      ChromaCells2D = new KernelDecisionCell[ChromaSize,ChromaSize];

      // Both grids are always built, whatever the current filter. Cells stays empty until the
      // first SetCells() call.
      SetCells(LumaCells, LumaCells2D);
      SetCells(ChromaCells, ChromaCells2D);
      
      // create Rules
      DecisionData = new ObservableCollection<DecisionLine>();
      SetDecision();

      model.IspCore.DataChanged += UpdateTraceDataTabs;
    }
    /// <summary>
    /// Recovers the side length from the 2D array's element count, rounding the square root: 81
    /// gives 9 with centre 4, and 49 gives 7 with centre 3. Cells are filled row by row, so index i
    /// equals (y+center)*size + (x+center). For luma, (-4,-4) is index 0 and the centre is index
    /// 40. The second loop runs only after every cell exists, so each cell receives a fully
    /// populated grid.
    /// </summary>
    private void SetCells(KernelDecisionCell[] cells, KernelDecisionCell[,] cells2D) {
      int size = (int)(Math.Sqrt(cells2D.Length)+0.5);
      int center = size / 2;
      for (int y = -center, i = 0; y <= center; y++) {
        for (int x = -center; x <= center; x++, i++) {
          KernelDecisionCell cell = new KernelDecisionCell(x, y, Cells, i);
          cells[i] = cell;
          cells2D[x+center, y+center] = cell;
        }
      }
      foreach (KernelDecisionCell cell in cells) {
        cell.SetCells(cells2D, center);
      }
    }
    /// <summary>
    /// Adds nothing when there are no results. Only cells on the vertical, the horizontal and the
    /// two diagonals (x == y and x == -y) get decisions; the centre and every off-line cell are
    /// skipped.
    /// </summary>
    private void SetDecision() {
      if (m_results == null) { return; }
      PixelParserResults resYDerivC = m_results.GetResult(ParsePixelType.CYLPF_Y_DERIV_CLOSE_CALC, 0);
      PixelParserResults resYDerivF = m_results.GetResult(ParsePixelType.CYLPF_Y_DERIV_FAR_CALC, 0);
      PixelParserResults resYY_TRSH = m_results.GetResult(ParsePixelType.cylpf_y_trsh_y, 0);
      PixelParserResults resYU_DERIV = m_results.GetResult(ParsePixelType.CYLPF_U_DERIV_CALC, 0);
      PixelParserResults resYV_DERIV = m_results.GetResult(ParsePixelType.CYLPF_V_DERIV_CALC, 0);
      PixelParserResults resYUV_TRSH = m_results.GetResult(ParsePixelType.cylpf_y_trsh_uv, 0);
      
      PixelParserResults resCDerivSum = m_results.GetResult(ParsePixelType.CYLPF_DERIV_SUM_CALC, 0);
      PixelParserResults resCY_TRSH = m_results.GetResult(ParsePixelType.CYLPF_C_TRSH_Y, 0);
      // Chroma reuses the same U and V derivative types as luma, fetched a second time.
      PixelParserResults resCU_DERIV = m_results.GetResult(ParsePixelType.CYLPF_U_DERIV_CALC, 0);
      PixelParserResults resCV_DERIV = m_results.GetResult(ParsePixelType.CYLPF_V_DERIV_CALC, 0);
      PixelParserResults resCUV_TRSH = m_results.GetResult(ParsePixelType.CYLPF_C_TRSH_UV, 0);

      foreach (Filter filter in new[] { Filter.LUMA, Filter.CHROMA }) {
        int size = (filter == Filter.LUMA ? LumaSize : ChromaSize);
        int center = size / 2;
        for (int y = -center; y <= center; y++) {
          for (int x = -center; x <= center; x++) {
            if (x == 0 && y == 0) { continue; }
            CellDirection dir;
            CellSimetric sim;
            if (x == 0) {
              dir = CellDirection.Ver;
              // U is the half before the centre (negative y, or negative x on the horizontal
              // line), and D is the half after it.
              sim = (y < 0) ? CellSimetric.U : CellSimetric.D;
            }else if (y == 0) {
              dir = CellDirection.Hor;
              sim = (x < 0) ? CellSimetric.U : CellSimetric.D;
            }else if (x == y) {
              dir = CellDirection.Dg1;
              sim = (y < 0) ? CellSimetric.U : CellSimetric.D;
            }else if (x == -y) {
              dir = CellDirection.Dg2;
              sim = (y < 0) ? CellSimetric.U : CellSimetric.D;
            }else {
              continue;
            }
            KernelDecisionCell cell = GetCell(filter, x, y);
            // Length of the line through the cell and its mirror image. For example, (2,-2) gives
            // 2*2+1 = 5. Luma cells yield 3, 5, 7 or 9, and chroma cells yield 3, 5 or 7.
            int len = Math.Max(Math.Abs(x), Math.Abs(y)) * 2 + 1;
            if (filter == Filter.LUMA) {
              CellLocation yLoc = new CellLocation(dir, len, CellSimetric.A, null, null);
              // Luma picks the far derivative for lengths 7 and 9 and the close derivative for 3
              // and 5. The threshold reuses the same location except at length 9, which borrows
              // the length-7 threshold location.
              cell.AddDecision(new DecisionLine(new ResultData(len>5?resYDerivF:resYDerivC, yLoc), 
                new ResultData(resYY_TRSH, (len < 9) ? yLoc : new CellLocation(dir, 7, CellSimetric.A, null, null))));
              // Only cells at length 5 or 9 get the two extra U and V checks. Their length becomes
              // len/2+1, so 5 becomes 3 and 9 becomes 5. The thresholds share one type and are
              // told apart by the "_YUT" and "_YVT" suffixes.
              if (len == 5 || len == 9) { // UU diagnal
                len = len / 2 + 1;
                yLoc = new CellLocation(dir, len, CellSimetric.A, null, null);
                cell.AddDecision(new DecisionLine(new ResultData(resYU_DERIV, yLoc),
                                                  new ResultData(resYUV_TRSH, new CellLocation(dir, len, CellSimetric.A, "_YUT", null))));
                cell.AddDecision(new DecisionLine(new ResultData(resYV_DERIV, yLoc),
                                                  new ResultData(resYUV_TRSH, new CellLocation(dir, len, CellSimetric.A, "_YVT", null))));
              }
            }else {
              // Chroma keeps the U/D side in the derivative location, but its thresholds always
              // use A.
              CellLocation cLoc = new CellLocation(dir, len, sim, null, null);
              // Length-3 chroma cells check the sums at lengths 3 and 5, tagged "[0]". Length-5
              // cells check the sums at lengths 7 and 9. Length-7 cells get no sum check. Every
              // chroma cell then gets U and V checks at its own length.
              switch (len) {
                case 3:
                  cell.AddDecision(new DecisionLine(new ResultData(resCDerivSum, new CellLocation(dir, 3, sim, null, "[0]")), 
                    new ResultData(resCY_TRSH, new CellLocation(dir, 3, CellSimetric.A, null, null))));
                  cell.AddDecision(new DecisionLine(new ResultData(resCDerivSum, new CellLocation(dir, 5, sim, null, "[0]")),
                    new ResultData(resCY_TRSH, new CellLocation(dir, 5, CellSimetric.A, null, null))));
                  break;                                                                                             
                case 5:                                                                                              
                  cell.AddDecision(new DecisionLine(new ResultData(resCDerivSum, new CellLocation(dir, 7, sim, null, null)), 
                    new ResultData(resCY_TRSH, new CellLocation(dir, 7, CellSimetric.A, null, null))));
                  cell.AddDecision(new DecisionLine(new ResultData(resCDerivSum, new CellLocation(dir, 9, sim, null, null)),
                    new ResultData(resCY_TRSH, new CellLocation(dir, 9, CellSimetric.A, null, null))));
                  break;
              }
              cell.AddDecision(new DecisionLine(new ResultData(resCU_DERIV, cLoc), 
                                                new ResultData(resCUV_TRSH, new CellLocation(dir, len, CellSimetric.A, "_CUT", null))));
              cell.AddDecision(new DecisionLine(new ResultData(resCV_DERIV, cLoc),
                                                new ResultData(resCUV_TRSH, new CellLocation(dir, len, CellSimetric.A, "_CVT", null))));
            }
          }
        }
      }
    }

    /// <summary>
    /// Splits the panel into equal columns and rows of the current grid size. For example, with a
    /// width of 270 and the 9-wide luma grid, each column is 30 wide, so pointX 95 maps to column
    /// 3. The point must lie inside the panel. The previous cell is deselected before the new one
    /// is selected, then the display collection and the decision list are refilled from the chosen
    /// cell.
    /// </summary>
    public void PanelClick(double pointX, double pointY, double panelWidth, double panelHeight) {
      int size = ActualSize;
      int x = (int)(pointX / (panelWidth / size));
      int y = (int)(pointY / (panelHeight / size));
      ActualCell?.DeSelect();
      ActualCell = ActualCells2D[x, y];
      ActualCell.Select();
      SetCells();
      DecisionData.Clear();
      for (int i = 0, n = ActualCell.Decisions; i < n; i++) {
        DecisionData.Add(ActualCell[i]);
      }
    }
    /// <summary>
    /// Both pass and filter changes simply recompute everything.
    /// </summary>
    private void AnrKernelDecisionsVM_PassChanged(Pass pass) {
      UpdateTraceDataTabs();
    }
    private void AnrKernelDecisionsVM_FilterChanged(Filter filter) {
      UpdateTraceDataTabs();
    }

    /// <summary>
    /// Rebuilds the trace lines and cell decisions for the selected POI. When there is no POI, the
    /// current tab's data is cleared instead. In every case it finishes by running the
    /// parameterless CalcDecision on the current cells, colouring both grids, raising notifications
    /// and refilling Cells.
    /// </summary>
    public void UpdateTraceDataTabs() {
      TraceDataLines.Clear();
      // A POI requires both ANR results and a DC image view model; otherwise the no-POI branch
      // runs.
      POI poi = m_results == null ? null : m_anrModel.DCImageViewModel?.GetDCRect(PoiId, (YCbCrImageReaderInfo)m_results.Info);
      if (poi != null) {
        Pass pass = (Pass)DCIndex;
        Filter filter = CurrFilter;
        // The POI coordinates are converted for the current pass before they are used to read
        // pixel buffers.
        int x = POI.GetPassData((int)pass, poi.X);
        int y = POI.GetPassData((int)pass, poi.Y);
        //set lines
        if (TraceDataItem != null) {
          List<string> names = new List<string>();
          List<int> values = new List<int>();
          names.Clear(); values.Clear();
          for (int typeI = 0; typeI < TraceDataItem.Types.Length; typeI++) {
            ParsePixelType type = TraceDataItem.Types[typeI];
            PixelParser parser = SimulatorResultsAnr.Parsers[type];
            PixelParserResults res = m_results.GetResult(type, 0);
            // A type contributes rows only when its parser's chroma-size flag matches the current
            // filter, so a tab can show no rows under one of the two filters.
            if (  (parser.IsChromaSize && filter == Filter.CHROMA) ||
                  (!parser.IsChromaSize && filter == Filter.LUMA)) {
              for (int i1 = 0; i1 < parser.Labels.Length; i1++) {
                names.Add(String.Format("{0}-{1}",type, parser.Labels[i1]));
                // Reads one value per parser label from the pixel buffer at the pass coordinates.
                // The buffer must hold at least as many entries as there are labels.
                int value = res.GetDataBuffer(pass, x, y)[i1];
                values.Add(value);
              }
            }
          }
          TraceDataItem.SetData(names.ToArray(), values.ToArray());
          foreach (TraceLine line in TraceDataItem.TraceData) {
            TraceDataLines.Add(line);
          }
        }
        // set Decision results
        for (int radius = 1, n = ActualSize / 2; radius <= n; radius++) {
          foreach (KernelDecisionCell cell in ActualCells) {
            if (cell.Radius == radius) {
              cell.CalcDecision(pass, x, y);
            }
          }
        }
      }else {
        TraceDataItem?.TraceData.Clear();
      }
      // Runs for every cell of the current filter, whether or not a POI exists, and after the
      // positional pass above.
      foreach (KernelDecisionCell cell in ActualCells) {
        cell.CalcDecision();
      }
      // Both grids are coloured, not just the one shown, so switching filters shows up-to-date
      // colours.
      DrawCells(LumaCells2D);
      DrawCells(ChromaCells2D);
      OnPropertyChanged("TraceDataTabs");
      OnPropertyChanged("TabDataIndex");
      OnPropertyChanged("TraceDataItem");
      OnPropertyChanged("ActualSize");
      SetCells();
    }
    /// <summary>
    /// Converts the POI to pass coordinates using the current image's YUV info and DC index. Each
    /// cell then takes its colour from the current frame at that point. Without a POI, nothing is
    /// recoloured.
    /// </summary>
    public void DrawCells(KernelDecisionCell[,] cells) {
      POI poi = m_results == null ? null : m_anrModel.DCImageViewModel?.GetDCRect(PoiId, (YCbCrImageReaderInfo)m_results.Info);
      if (poi != null) {
        YCbCrDCImageReaderInfo info = new YCbCrDCImageReaderInfo(ActualImage.YuvInfo);
        ChromatixImageData img = ActualFrame;
        POI passPoi = info.GetPassPOI(poi, DCIndex);
        foreach (KernelDecisionCell cell in cells) {
          cell.SetPixelColor(img, passPoi.X, passPoi.Y);
        }
      }
    }
    /// <summary>
    /// Refills the shared display collection with the current filter's cells. It is called after a
    /// selection or recomputation, so the view follows CurrFilter.
    /// </summary>
    private void SetCells() {
      Cells.Clear();
      foreach (KernelDecisionCell cell in ActualCells) {
        Cells.Add(cell);
      }
    }
  }

  /// <summary>
  /// Adds nothing to the base class beyond forwarding the constructor arguments.
  /// </summary>
  public class AnrTracesVM:PassesVMAnr {
    public AnrTracesVM(ANRMainVM vm, Action guiRefresh) : base(vm, guiRefresh) { }
  }
}
