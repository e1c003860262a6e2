/*
 * View model for calibration settings that exposes the LDCISPModel configuration wrappers to
 * bindings, turns numeric and boolean flags into nullable-bool properties, and derives button
 * colors and captions from those flags. Setters write into the configuration first, then raise
 * PropertyChanged for every dependent property, and some also tell the model to redraw its grid or
 * frame. Changes made in the model to the model type or geometry flag reach the view through the
 * two ValueUpdated handlers. Nested commands forward user actions to the LDCRef held by the base
 * class, or open a file or edit dialog first.
 */
using System.Collections.ObjectModel;
using DataViewModel.Modules;
using LdcBaseCore;
using Rainbow;
using System.Windows.Input;
using System.Windows.Media;
using DataModel.Xml;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Windows;

namespace LdcBaseGui
{
  public class LDCMainVM : ISPViewModel
  {
    /// <summary>
    /// Holds one LdcPatternView per item of the Calibrate_Pattern enum wrapper, in that wrapper's
    /// order; the pattern selection properties below search it.
    /// </summary>
    public ObservableCollection<LdcPatternView> CalibratePatternArr { get; } = new ObservableCollection<LdcPatternView>();
    internal LDCConfiguration LdcConfig { get; }

    public ICommand DetectCOI { get; }
    public ICommand CalcMatrix { get; }
    public ICommand EditMatrix { get; }
    public ICommand UpdateGrid { get; }
    public ICommand ImportGridsFromFile { get; }
    public ICommand ExportGridsToFile { get; }

    /// <summary>
    /// Null when the base IspRef is not an LDCRef.
    /// </summary>
    public LDCRef LdcRef => base.IspRef as LDCRef;

    /// <summary>
    /// Same object passed to the base constructor, kept with its LDC type for the members used
    /// below.
    /// </summary>
    internal LDCISPModel m_ldcCore;

    public LDCMainVM(LDCISPModel ldcCore) : base(ldcCore)
    {
      m_ldcCore = ldcCore;
      LdcConfig = ldcCore.LDCConfig;

      // Each enum item string must be an LdcPattern name or Enum.Parse throws; the parsed numeric
      // value then indexes the two static arrays declared below, so it must lie within their three
      // entries.
      foreach (var pattern in LdcConfig.Calibrate_Pattern.EnumItems)
      {
        var patternID = (LdcPattern)System.Enum.Parse(typeof(LdcPattern), pattern);
        // The prefix plus an image name forms the embedded resource name, for example
        // LdcBaseGui.Resources.chessboard.png for index 0.
        CalibratePatternArr.Add(new LdcPatternView(patternID, m_calibratePatternArr, m_imagesNames, "LdcBaseGui."));
      }

      // Keeps the three enable flags in step whenever the model type wrapper reports a new value,
      // not only when changed through this class.
      ldc_model_type.ValueUpdated += ldc_model_type_ValueUpdated;

      // Every command gets this view model so it can reach IspRef and Model when run.
      DetectCOI = new DetectCOICommand(this);
      CalcMatrix = new CalcMatrixCommand(this);
      EditMatrix = new EditMatrixCommand(this);
      UpdateGrid = new UpdateGridCommand(this);
      ImportGridsFromFile = new ImportGridsFromFileCommand(this);
      ExportGridsToFile = new ExportGridsToFileCommand(this);

      // The handler is attached only when the grid exposes a GeometryData wrapper; without it
      // GeometryData reads false and grid size bindings are refreshed only by the setter.
      if (ldcCore.LdcGrid.GeometryData != null)
      {
        // Removing before adding keeps at most one subscription of this instance's handler.
        ldcCore.LdcGrid.GeometryData.ValueUpdated -= GeometryData_ValueUpdated;
        ldcCore.LdcGrid.GeometryData.ValueUpdated += GeometryData_ValueUpdated;
      }
    }

    /// <summary>
    /// All three flags are computed from ldc_model_type, so the handler only re-raises their
    /// notifications.
    /// </summary>
    void ldc_model_type_ValueUpdated(XmlWrapper sender, string oldValue, string newValue)
    {
      OnPropertyChanged(nameof(ZeroTangentialDistortionEnable));
      OnPropertyChanged(nameof(CalcEnable));
      OnPropertyChanged(nameof(CoefficientsCountEnable));
    }

    /// <summary>
    /// Raises the same three notifications as the GeometryData setter, so changes made through the
    /// model refresh the same bindings.
    /// </summary>
    void GeometryData_ValueUpdated(XmlWrapper sender, string oldValue, string newValue)
    {
      OnPropertyChanged(nameof(GeometryData));
      OnPropertyChanged(nameof(GridWidth));
      OnPropertyChanged(nameof(GridHeight));
    }

    public string Rms
    {
      get => LdcConfig.Rms.ValueString;
    }

    /// <summary>
    /// Reads true only when the wrapper exists and its value is above zero, so it never returns
    /// null; the setter stores 1 for true and 0 for false or null, and still raises the
    /// notifications when the wrapper is missing.
    /// </summary>
    public bool? GeometryData
    {
      get => (m_ldcCore.LdcGrid.GeometryData?.Value > 0) ? true : false;
      set
      {
        if (m_ldcCore.LdcGrid.GeometryData != null)
        {
          m_ldcCore.LdcGrid.GeometryData.Value = (value == true) ? 1 : 0;
        }
        OnPropertyChanged(nameof(GeometryData));
        OnPropertyChanged(nameof(GridWidth));
        OnPropertyChanged(nameof(GridHeight));
      }
    }

    /// <summary>
    /// Converted to text on each read; re-announced whenever GeometryData changes.
    /// </summary>
    public string GridWidth
    {
      get => m_ldcCore.LdcGrid.GridWidth.ToString();
    }

    public string GridHeight
    {
      get => m_ldcCore.LdcGrid.GridHeight.ToString();
    }

    public XmlWrapperFix BoardSize_Width { get => LdcConfig.BoardSize_Width; }
    public XmlWrapperFix BoardSize_Height { get => LdcConfig.BoardSize_Height; }
    public XmlWrapperFix Square_Size { get => LdcConfig.Square_Size; }
    public XmlWrapperEnum Calibrate_Pattern { get => LdcConfig.Calibrate_Pattern; }
    public XmlWrapperFix Input_FlipAroundHorizontalAxis { get => LdcConfig.Input_FlipAroundHorizontalAxis; }
    public XmlWrapperFix Input_Delay { get => LdcConfig.Input_Delay; }
    public XmlWrapperFix Calibrate_NumOfFrameToUse { get => LdcConfig.Calibrate_NumOfFrameToUse; }

    /// <summary>
    /// Labels for the model type keys; CalcEnable is false for 0, and
    /// ZeroTangentialDistortionEnable and CoefficientsCountEnable are false for 2.
    /// </summary>
    readonly Dictionary<long, string> m_ldcTypesMap = new Dictionary<long, string>()
    {
      { 0, "Custom/No model" },
      { 1, "Regular" },
      { 2, "Fisheye" }
    };

    public XmlWrapperFix ldc_model_type { get => m_ldcCore.ldc_model_type; }
    public Dictionary<long, string> LdcTypesMap => m_ldcTypesMap;

    /// <summary>
    /// Labels for the allowed CoefficientsCount values, keyed by the stored number.
    /// </summary>
    readonly Dictionary<long, string> m_coefficientsCountMap = new Dictionary<long, string>()
    {
      { 5, "5 coefficients" },
      { 8, "8 coefficients" }
    };
    
    public XmlWrapperFix CoefficientsCount { get => m_ldcCore.CoefficientsCount; }
    public Dictionary<long, string> CoefficientsCountMap => m_coefficientsCountMap;

    /// <summary>
    /// Nullable for binding; a null from the view is stored as false because the setter compares
    /// with true.
    /// </summary>
    public bool? FixAspectRatio
    {
      get => LdcConfig.Calibrate_FixAspectRatio.Value;
      set
      {
        LdcConfig.Calibrate_FixAspectRatio.Value = value == true;
        OnPropertyChanged(nameof(FixAspectRatio));
      }
    }

    public bool? ZeroTangentialDistortion
    {
      get => LdcConfig.Calibrate_AssumeZeroTangentialDistortion.Value;
      set
      {
        LdcConfig.Calibrate_AssumeZeroTangentialDistortion.Value = value == true;
        OnPropertyChanged(nameof(ZeroTangentialDistortion));
      }
    }

    /// <summary>
    /// Example: model type 2 gives false here and in CoefficientsCountEnable while CalcEnable stays
    /// true; type 0 gives the reverse.
    /// </summary>
    public bool? ZeroTangentialDistortionEnable
    {
      get => ldc_model_type.Value != 2;
    }

    /// <summary>
    /// Stored as a number: the getter treats any nonzero value as true and the setter writes 1 or
    /// 0.
    /// </summary>
    public bool? FixPrincipalPointAtTheCenter
    {
      get => LdcConfig.Calibrate_FixPrincipalPointAtTheCenter.Value != 0;
      set
      {
        LdcConfig.Calibrate_FixPrincipalPointAtTheCenter.Value = (value == true) ? 1 : 0;
        OnPropertyChanged(nameof(FixPrincipalPointAtTheCenter));
      }
    }

    public bool? CalcEnable
    {
      get => ldc_model_type.Value != 0;
    }

    public bool? CoefficientsCountEnable
    {
      get => ldc_model_type.Value != 2;
    }

    public XmlWrapperBool Calibrate_FixAspectRatio { get => LdcConfig.Calibrate_FixAspectRatio; }
    public XmlWrapperBool Calibrate_AssumeZeroTangentialDistortion { get => LdcConfig.Calibrate_AssumeZeroTangentialDistortion; }
    public XmlWrapperFix Calibrate_FixPrincipalPointAtTheCenter { get => LdcConfig.Calibrate_FixPrincipalPointAtTheCenter; }

    public XmlWrapperString Write_outputFileName { get => LdcConfig.Write_outputFileName; }
    public XmlWrapperFix Write_DetectedFeaturePoints { get => LdcConfig.Write_DetectedFeaturePoints; }
    public XmlWrapperFix Write_extrinsicParameters { get => LdcConfig.Write_extrinsicParameters; }
    public XmlWrapperFix Show_UndistortedImage { get => LdcConfig.Show_UndistortedImage; }

    /// <summary>
    /// After storing the flag the setter refreshes the button color and caption properties, then
    /// calls OnFrameIndexChanged on the model's frame data so listeners to that notification run
    /// with the new value.
    /// </summary>
    public bool? ShowHideCOI
    {
      get => LdcConfig.ShowHideCOI.Value;
      set
      {
        LdcConfig.ShowHideCOI.Value = value == true;
        OnPropertyChanged(nameof(ShowHideCOI));
        OnPropertyChanged(nameof(ShowHideCOIBG));
        OnPropertyChanged(nameof(ShowHideCOIFG));
        OnPropertyChanged(nameof(ShowHideCOITXT));
        Model.DCData.OnFrameIndexChanged();
      }
    }

    /// <summary>
    /// Light gray while COI is shown, gray while hidden; the foreground and caption below follow
    /// the same flag.
    /// </summary>
    public System.Windows.Media.Brush ShowHideCOIBG
    {
      get => LdcConfig.ShowHideCOI.Value ? Brushes.LightGray : Brushes.Gray;
    }

    public System.Windows.Media.Brush ShowHideCOIFG
    {
      get => LdcConfig.ShowHideCOI.Value ? Brushes.Black : Brushes.LightGray;
    }

    /// <summary>
    /// Reads "Hide COI" while shown and "Show COI" while hidden.
    /// </summary>
    public string ShowHideCOITXT
    {
      get => (LdcConfig.ShowHideCOI.Value ? "Hide" : "Show") + " COI";
    }

    /// <summary>
    /// Stores the flag, refreshes the grid button appearance, then asks the model to redraw through
    /// OnGridChanged.
    /// </summary>
    public bool? ShowHideGrid
    {
      get => LdcConfig.ShowHideGrid.Value;
      set
      {
        LdcConfig.ShowHideGrid.Value = value == true;
        OnPropertyChanged(nameof(ShowHideGrid));
        OnPropertyChanged(nameof(ShowHideGridBG));
        OnPropertyChanged(nameof(ShowHideGridFG));
        OnPropertyChanged(nameof(ShowHideGridTXT));
        m_ldcCore.OnGridChanged();
      }
    }

    /// <summary>
    /// The caption reads "In2Out Grid" when true and "Out2In Grid" when false; after storing, the
    /// model is told the grid changed.
    /// </summary>
    public bool? In2OutGrid
    {
      get => LdcConfig.In2OutGrid.Value;
      set
      {
        LdcConfig.In2OutGrid.Value = value == true;
        OnPropertyChanged(nameof(In2OutGrid));
        OnPropertyChanged(nameof(ShowHideGridBG));
        OnPropertyChanged(nameof(ShowHideGridFG));
        OnPropertyChanged(nameof(In2OutTXT));
        m_ldcCore.OnGridChanged();
      }
    }

    public System.Windows.Media.Brush ShowHideGridBG
    {
      get => LdcConfig.ShowHideGrid.Value ? Brushes.LightGray : Brushes.Gray;
    }

    public System.Windows.Media.Brush ShowHideGridFG
    {
      get => LdcConfig.ShowHideGrid.Value ? Brushes.Black : Brushes.LightGray;
    }

    public string ShowHideGridTXT
    {
      get => (LdcConfig.ShowHideGrid.Value ? "Hide" : "Show") + " Grid";
    }

    public string In2OutTXT
    {
      get => (LdcConfig.In2OutGrid.Value ? "In2Out" : "Out2In") + " Grid";
    }

    /// <summary>
    /// Matches the stored enum name against each view's ID; with no match it falls back to the
    /// first entry, and an empty collection makes the indexer throw. The setter writes the chosen
    /// view's Name, which equals its ID string, and notifies only when the name differs.
    /// </summary>
    public LdcPatternView CalibratePattern
    {
      get
      {
        var selIndex = 0;
        for (int i = 0; i < CalibratePatternArr.Count; i++)
        {
          if (CalibratePatternArr[i].ID.ToString() == LdcConfig.Calibrate_Pattern.Value)
          {
            selIndex = i;
            break;
          }
        }
        return CalibratePatternArr[selIndex];
      }
      set
      {
        if (LdcConfig.Calibrate_Pattern.Value != value?.Name)
        {
          LdcConfig.Calibrate_Pattern.Value = value.Name;
          OnPropertyChanged(nameof(CalibratePattern));
        }
      }
    }

    /// <summary>
    /// Same search as CalibratePattern but returns -1 when nothing matches. Example: a stored value
    /// equal to the second view's ID gives 1. The setter writes that view's ID name and refreshes
    /// both selection properties.
    /// </summary>
    public int CalibratePatternIndex
    {
      get
      {
        var selIndex = -1;
        for (int i = 0; i < CalibratePatternArr.Count; i++)
        {
          if (CalibratePatternArr[i].ID.ToString() == LdcConfig.Calibrate_Pattern.Value)
          {
            selIndex = i;
            break;
          }
        }
        return selIndex;
      }
      set
      {
        if (CalibratePatternIndex != value)
        {
          LdcConfig.Calibrate_Pattern.Value = CalibratePatternArr[value].ID.ToString();
          OnPropertyChanged(nameof(CalibratePatternIndex));
          OnPropertyChanged(nameof(CalibratePattern));
        }
      }
    }

    /// <summary>
    /// Returns the enum Name, not the Display label.
    /// </summary>
    public string CalibratePatternText
    {
      get => CalibratePattern.Name;
    }

    /// <summary>
    /// Both arrays are indexed by the LdcPattern numeric value, so their order must match the enum:
    /// value 1 maps to "Symmetric Dot chart" and its jpg image.
    /// </summary>
    static readonly string[] m_calibratePatternArr = { "Checkerboard", "Symmetric Dot chart", "Asymmetric Dot chart" };
    static readonly string[] m_imagesNames = { "Resources.chessboard.png", "Resources.symmetric_dot_chart.jpg", "Resources.asymmetric_dot_chart.jpg" };

    #region ICommand
    /// <summary>
    /// Each command passes this view model and null to the ISPCommand base; when run it casts
    /// IspRef to LDCRef and does nothing if the cast fails.
    /// </summary>
    public class DetectCOICommand : ISPCommand
    {
      public DetectCOICommand(LDCMainVM ldcMainVM) : base(ldcMainVM, null)
      {
      }

      protected override void RunISPCommand()
      {
        (m_vm.IspRef as LDCRef)?.DetectCOI();
      }
    }

    public class CalcMatrixCommand : ISPCommand
    {
      public CalcMatrixCommand(LDCMainVM ldcMainVM) : base(ldcMainVM, null)
      {
      }

      protected override void RunISPCommand()
      {
        (m_vm.IspRef as LDCRef)?.CalcMatrix();
      }
    }

    public class EditMatrixCommand : ISPCommand
    {
      public EditMatrixCommand(LDCMainVM ldcMainVM) : base(ldcMainVM, null)
      {
      }

      /// <summary>
      /// Opens the calibration data dialog through CreateDialog, passing the model for the dialog's
      /// constructor; this command does not use LDCRef.
      /// </summary>
      protected override void RunISPCommand()
      {
        m_vm.CreateDialog<EditCalibrationData>(m_vm.Model);
      }
    }

    public class UpdateGridCommand : ISPCommand
    {
      public UpdateGridCommand(LDCMainVM ldcMainVM) : base(ldcMainVM, null)
      {
      }

      protected override void RunISPCommand()
      {
        (m_vm.IspRef as LDCRef)?.UpdateGrid();
      }
    }

    public class ImportGridsFromFileCommand : ISPCommand
    {
      public ImportGridsFromFileCommand(LDCMainVM ldcMainVM) : base(ldcMainVM, null)
      {
      }

      /// <summary>
      /// ShowDialog returns true only when the user confirms a file, so cancelling leaves the grids
      /// unchanged; the filter limits choices to .ini files.
      /// </summary>
      protected override void RunISPCommand()
      {
        var openFileDialog = new OpenFileDialog()
        {
          Title = "Select grids file",
          Filter = "Grids file (*.ini)|*.ini"
        };
        var result = openFileDialog.ShowDialog();
        if (result == true)
        {
          (m_vm.IspRef as LDCRef)?.ImportGridsFromFile(openFileDialog.FileName);
        }
      }
    }

    public class ExportGridsToFileCommand : ISPCommand
    {
      public ExportGridsToFileCommand(LDCMainVM ldcMainVM) : base(ldcMainVM, null)
      {
      }

      /// <summary>
      /// Mirrors the import: the chosen .ini path goes to ExportGridsToFile only after
      /// confirmation.
      /// </summary>
      protected override void RunISPCommand()
      {
        var saveFileDialog = new SaveFileDialog()
        {
          Title = "Save grids to a file",
          Filter = "Grids file (*.ini)|*.ini"
        };
        var result = saveFileDialog.ShowDialog();
        if (result == true)
        {
          (m_vm.IspRef as LDCRef)?.ExportGridsToFile(saveFileDialog.FileName);
        }
      }
    }
    #endregion ICommand
  }

}
