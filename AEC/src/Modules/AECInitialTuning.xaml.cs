/*
 * Computes an ISO 100 gain and per-patch color ratios from one D65 MCC chart RAW image, and holds
 * the converter, tuple list and point types it uses. The calculate button runs the steps in a
 * fixed order. It checks the chart path, then loads the image and lets the user place the 24 patch
 * markers. It then runs the simulator through the LSC module only and averages chosen patches.
 * Those averages fill m_GValue, the patch 3 ratios and the per-patch stats; CalculateISO100Gain
 * combines m_GValue with the lens, lux, exposure and gain boxes and writes the result to the
 * ISO100Gain slider's parameter, and the ratios go to the AECExtremeColor object. A status window
 * dims the host window and reports progress throughout.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ChromatixFramework;
using System.IO;
using System.Windows.Media.Animation;
using System.Xml.Linq;
using System.Xml.XPath;
using ChromatixExtension.Modules.AutoTune;
using RalnoZa;
using RALNOZA.WPF.Controls;
using System.Threading;


namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Setting up converter for DataTrigger
    /// </summary>

    public class MySelectedItemConverter : IValueConverter
    {
      
        #region IValueConverter Members 
        /// <summary>
        /// Null becomes DependencyProperty.UnsetValue, which a WPF binding treats as no value, so
        /// the target falls back to its default or fallback value instead of receiving null; other
        /// values pass through unchanged.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value ?? DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// Going back to the source, null and any object whose runtime type name is NamedObject
        /// both become null, so such objects are never pushed into the bound property; everything
        /// else is returned as is.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value.GetType().Name != "NamedObject")
            {                
                return value;
            }                   
            return null;
        }        
        #endregion    
    }

    /// <summary>
    /// Interaction logic for AECInitialTuning.xaml
    /// </summary>
	public partial class AECInitialTuning : UserControl
	{
        #region Constants
        /// <summary>
        /// UpdateStatusBar waits in TIME_SLICE_IN_MSEC steps up to TOTAL_SLEEP_TIME_IN_MSEC
        /// whenever it is called without a progress value.
        /// </summary>
        private const int TOTAL_SLEEP_TIME_IN_MSEC = 3000;
        private const int TIME_SLICE_IN_MSEC = 600;
        /// <summary>
        /// ISO_SPEED, REFLECTANCE and PAI are fixed terms of the EV100 formula in
        /// CalculateISO100Gain; PAI is pi rounded to seven decimals.
        /// </summary>
        private const double ISO_SPEED = 100;
        private const double REFLECTANCE = 0.886;
        private const double PAI = 3.1415926;
        /// <summary>
        /// Defaults the constructor writes into the four input boxes: the starting F-number, lux,
        /// exposure time and gain for the ISO 100 gain formula.
        /// </summary>
        private const double DEF_FNUM = 2.8;
        private const double DEF_LUX = 2;
        private const double DEF_EXP_TIME = 1;
        private const double DEF_GAIN_USED = 2;
        #endregion

        #region Members

        /// <summary>
        /// Pairs each chart path text box with its display name; its order must match m_MCCImages
        /// and m_MCCChartSanityControls, since all three are indexed by the same position.
        /// </summary>
        private TupleList<object, string> m_MCCChartList;
        private SensorData m_SensorData;
        /// <summary>
        /// One slot per chart entry; ProcessMCCChartImages fills it by position, so adding a chart
        /// to m_MCCChartList needs a larger array here.
        /// </summary>
        private ChromatixImage[] m_MCCImages;
        /// <summary>
        /// Marker rectangles for the 24 chart patches, kept between loads so the user does not have
        /// to place them again; all zero until the first marker dialog returns.
        /// </summary>
        private Rect[] m_MCCMarks;
        private List<AECAutoTuneInputSanity> m_MCCChartSanityControls;
        /// <summary>
        /// Metadata file paths, one per chart entry, which PerformSanityCheckOnMetadata checks for
        /// empty strings.
        /// </summary>
        private List<string> m_MCCChartMetadata;
        /// <summary>
        /// Created on the first progress message and set back to null by StatusWindow_Closed, so a
        /// later message builds a new window.
        /// </summary>
        private Window m_StatusWindow;
        /// <summary>
        /// Progress display shown inside m_StatusWindow; buttonCalculate_Click replaces it on each
        /// run so every run starts with a fresh instance.
        /// </summary>
        private AECStatusBar m_AECStatusBar;
        private IISPService m_ISP;
        private ISPBlockModule m_LSCModule;
        private ISPBlockModule m_BPCModule;
        private ISPBlockModule m_ABFModule;

        private AutoTunePoint[] m_TargetData;
        /// <summary>
        /// Set true only after a successful calculate run; the four TextChanged handlers recompute
        /// the gain only while it is true, because before that m_GValue is still 0.
        /// </summary>
        private bool m_Simulated;
        /// <summary>
        /// G average of chart patch 18 divided by 255; it divides the exposure and gain product in
        /// CalculateISO100Gain.
        /// </summary>
        private double m_GValue;

        /// <summary>
        /// R/G and B/G ratios of chart patch 3 from the unsimulated input image; both stay 0 until
        /// a run succeeds, which buttonCalculate_Click uses to decide whether to pass chart data
        /// on.
        /// </summary>
        private float m_Mark4Rg, m_Mark4Bg;
        /// <summary>
        /// Two rows of 24 values, one per chart patch: row 0 holds R/G ratios and row 1 B/G ratios,
        /// both scaled by the WB gains relative to G.
        /// </summary>
        private float[][] m_PatchsStatsData;

        /// <summary>
        /// Receives the patch ratios after each successful calculate run; when null, that hand-off
        /// is skipped.
        /// </summary>
        public AECExtremeColor m_AECExtrameColorObj;

        #endregion

		#region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aecParam">AEC parameter"</param>
        /// <param name="AECExtremeColor">AEC extreme color"</param>
        public AECInitialTuning(Parameter aecParam, AECExtremeColor AECExtremeColor)
		{
			this.InitializeComponent();
            // Binding paths in the XAML resolve against this control's own properties.
            this.DataContext = this;
            #region initial values
            // The two-argument Add of TupleList makes this collection initializer work; only the
            // D65 chart is set up.
            m_MCCChartList = new TupleList<object, string>() { { textBoxMCCD65, "MCC - D65" } };

            m_MCCImages = new ChromatixImage[1];
            m_MCCMarks = new Rect[24];
            // Listed in the same order as m_MCCChartList so textBoxMCC_TextChanged can reach the
            // matching control by index.
            m_MCCChartSanityControls = new List<AECAutoTuneInputSanity> { sanityMCCD65 };

            m_MCCChartMetadata = new List<string>();

            m_TargetData = (new AutoTunePoint[1]);

            m_AECStatusBar = new AECStatusBar();

            m_AECExtrameColorObj = AECExtremeColor;

            m_Simulated = false;

            // Without Arbitration data the slider gets no Parameter, so CalculateISO100Gain later
            // returns before writing.
            if (aecParam != null && aecParam["Arbitration"] != null)
            {
                ISO100Gain.Parameter = aecParam["Arbitration"]["ISOData"]["previewISO100Gain"];
            }

            // Setting these texts raises the TextChanged handlers; m_Simulated is false at this
            // point, so none of them computes a gain yet.
            fnumOfLens.Text = DEF_FNUM.ToString();
            ExpTimeUsed.Text = DEF_EXP_TIME.ToString();
            LuxLevel.Text = DEF_LUX.ToString();
            GainUsed.Text = DEF_GAIN_USED.ToString();
            #endregion

            // Runs after the fields above exist, because it sets the D65 path box, whose
            // TextChanged handler needs m_MCCChartList and m_MCCChartSanityControls.
            this.Initialize();

        }
        #endregion

        #region Properties

        /// <summary>
        /// AEC Target Data
        /// </summary>
        public AutoTunePoint[] TargetData
        {
            get
            {
                return m_TargetData;
            }
            set
            {
                m_TargetData = value;
            }
        }

        /// <summary>
        /// IISPService
        /// </summary>
        public IISPService ISP
        {
            // ISP and LSCModule must be set before a calculate run; without them
            // SetupAndRunSimulation returns null.
            get { return m_ISP; }
            set { m_ISP = value; }
        }

        /// <summary>
        /// ISpcModule
        /// </summary>
        public ISPBlockModule BPCModule
        {
            // BPCModule and ABFModule are optional; when set, SetupAndRunSimulation disables them
            // before the LSC run.
            get { return m_BPCModule; }
            set { m_BPCModule = value; }
        }

        /// <summary>
        /// IbfModule
        /// </summary>
        public ISPBlockModule ABFModule
        {
            get { return m_ABFModule; }
            set { m_ABFModule = value; }
        }

        /// <summary>
        /// ILscModule
        /// </summary>
        public ISPBlockModule LSCModule
        {
            get { return m_LSCModule; }
            set { m_LSCModule = value; }
        }

        /// <summary>
        /// Mark4Rg and Mark4Bg hold values only after a successful run and are 0 before that.
        /// </summary>
        public float Mark4Rg
        {
            get { return m_Mark4Rg; }
            set { m_Mark4Rg = value; }
        }

        public float Mark4Bg
        {
            get { return m_Mark4Bg; }
            set { m_Mark4Bg = value; }
        }

        /// <summary>
        /// Read-only view of the two-row patch ratio array; its rows are null until a run finds all
        /// 24 marks.
        /// </summary>
        public float[][] PatchStatsData
        {
            get { return m_PatchsStatsData; }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Initialize the module
        /// </summary>
        private void Initialize()
		{

            // Initialize sensor data - this will help in loading RAW images
            m_SensorData = null;
            // Sensor data stays null when no ChromatixMain instance exists, and
            // SetupAndRunSimulation then returns null.
            ChromatixMain ChromatixMainInstance = ChromatixMain.Instance;
            if (ChromatixMainInstance != null)
            {
                m_SensorData = ChromatixMainInstance.GetCurrentSensor();
            }

            // Restores the stored D65 chart path, or an empty string if none is stored.
            textBoxMCCD65.Text = Settings.Instance.GetValue<string>(null, null, m_module, m_category, "MCC_D65", "");
            Mark4Bg = 0f; Mark4Rg = 0f;
            // Only the outer array is created here; ProcessMCCChartImages allocates both 24-entry
            // rows.
            m_PatchsStatsData = new float[2][];
        }

        public void clearAECInitalTunig()
        {
            // Detaches the slider from its parameter, so CalculateISO100Gain returns before
            // writing, and drops the loaded chart images.
            ISO100Gain.Parameter = null;
            m_MCCImages = null;
        }
        
        /// <summary>
        /// Create open file dialog box
        /// </summary>
        /// <returns>File path</returns>
        private string CreateOpenFileDialog()
        {
            // Returns null when the dialog is cancelled or the chosen file does not end in .raw;
            // the extension is checked again after the filter.
            string path = null;
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "RAW file (*.raw)|*.raw";
            if (true == openFileDialog.ShowDialog())
            {
                string ext = Path.GetExtension(openFileDialog.FileNames[0]).ToLower();
                if (ext == ".raw")
                {
                    path = Path.GetFullPath(openFileDialog.FileNames[0]);
                }
                else
                {
                    MessageBox.Show("Only RAW images can be opened.");
                }
            }
            return path;
        }

        /// <summary>
        /// Create open file dialog box
        /// </summary>
        /// <returns>File path</returns>
        private string CreateOpenFileDialogForMetadata()
        {
            // Same flow as CreateOpenFileDialog, for .xml files.
            string path = null;
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "XML files (*.xml)|*.xml";
            if (true == openFileDialog.ShowDialog())
            {
                string ext = Path.GetExtension(openFileDialog.FileNames[0]).ToLower();
                if (ext == ".xml")
                {
                    path = Path.GetFullPath(openFileDialog.FileNames[0]);
                }
                else
                {
                    MessageBox.Show("Only XML images can be opened");
                }
            }
            return path;
        }

        /// <summary>
        /// Process MCC chart images
        /// </summary>
        /// <returns>True if there is no error; false otherwise</returns>
        private bool ProcessMCCChartImages()
        {
            // Stays true unless a chart image is missing; a failed simulation and a wrong mark
            // count return false directly, and exceptions set it false in the catch.
            bool bReturn = true;

            try
            {
                //load MCC images
                int element = 0;
                // Each load opens the marker dialog; images land in m_MCCImages at the chart's
                // list position.
                foreach (Tuple<object, string> item in m_MCCChartList)
                {
                    Tuple<object, string> tuple = item as Tuple<object, string>;
                    string textBox = (tuple.Item1 as TextBox).Text;
                    string type = tuple.Item2;

                    m_MCCImages[element] = loadMCCImage(textBox);

                    element++;
                }               

                m_AECStatusBar.IncrementStepNumber();

                // First calculate ISO 100 Gain
                for (int i = 1; i < m_MCCImages.Length + 1; i++)
                {
                    AutoTunePoint targetPt = new AutoTunePoint();
                    ChromatixImage inputImage = m_MCCImages[i - 1];
                    if (inputImage != null)
                    {
                        ChromatixImageProperties props = null;
                        float avgBG = 0;

                        ChromatixImage outputImage;
                        // The first 18 patches are measured on the LSC-simulated image, while the
                        // G level and the ratios below use the unsimulated input image.
                        outputImage = this.SetupAndRunSimulation(inputImage);
                        if (outputImage == null)
                        {
                            System.Windows.MessageBox.Show("Simulation failed.");
                            ChromatixMain.Log("[Error] Simulation failed for ISO 100 gain.");
                            return false;
                        }
                        ChromatixImageData outputImageData = outputImage.GetFirstChromatixImageData();
                        Rect[] marks = inputImage.GetFirstChromatixImageData().Macbeth;

                        // Indexes up to 23 are used below, so anything but exactly 24 marks ends
                        // the run.
                        if (marks.Length == 24)
                        {
                            // Each of the first 18 patches whose average succeeds adds one (R/G,
                            // B/G) point to targetPt; patches that fail are skipped without an
                            // error.
                            for (int j = 0; j < 18; j++)
                            {
                                Rect rcUpdated = new Rect(marks[j].X, marks[j].Y, marks[j].Width, marks[j].Height);
                                if (outputImageData.CalculateAverageRGAndBGOfFOV(rcUpdated, out props))
                                {
                                    float avgRG = props.AvgRG;
                                    avgBG = props.AvgBG;
                                    Point sensorPoint = new Point(avgRG, avgBG);
                                    targetPt.Points.Add(sensorPoint);
                                }
                                // Integer division gives progress 0, 5, 11, ... up to 94 for j =
                                // 17, since 1700 / 18 = 94.
                                int progress = (j * 100 / 18);
                                UpdateProgressMessage("Processing " + m_MCCChartList[i - 1].Item2 + " (" + i.ToString() + " of " + m_MCCImages.Length.ToString() + ")...", progress);
                            }

                            // Mark 18 gives the G level; a G average of 127.5 makes m_GValue 0.5.
                            Rect GrayMark4Rect = new Rect(marks[18].X, marks[18].Y, marks[18].Width, marks[18].Height);
                            ImageProperties GrayMark4Props = new ImageProperties(inputImage.GetFirstChromatixImageData(), GrayMark4Rect);
                            m_GValue = GrayMark4Props.GAverage/255d;

                            // Mark 3 gives m_Mark4Rg and m_Mark4Bg as plain channel ratios with no
                            // WB gains applied.
                            Rect WhiteMark4Rect = new Rect(marks[3].X, marks[3].Y, marks[3].Width, marks[3].Height);
                            ImageProperties WhiteMark4Props = new ImageProperties(inputImage.GetFirstChromatixImageData(), WhiteMark4Rect);
                            m_Mark4Rg = (float)(WhiteMark4Props.RAverage / WhiteMark4Props.GAverage);
                            m_Mark4Bg = (float)(WhiteMark4Props.BAverage / WhiteMark4Props.GAverage);

                            ChromatixMain chromaticInstance = ChromatixMain.Instance;
                            m_PatchsStatsData[0] = new float[24];
                            m_PatchsStatsData[1] = new float[24];
                            for (int MarksNum = 0; MarksNum < 24; MarksNum++)
                            { 
                                Rect PatchRect = new Rect(marks[MarksNum].X, marks[MarksNum].Y, marks[MarksNum].Width, marks[MarksNum].Height);
                                ImageProperties PatchProps = new ImageProperties(inputImage.GetFirstChromatixImageData(), PatchRect);
                                
                                // Example: R 100, G 200, WB.R 2, WB.G 1 gives 100 / 200 * 2 / 1 =
                                // 1.0.
                                float rg_ratio = (float)PatchProps.RAverage / (float)PatchProps.GAverage * chromaticInstance.WB.R / chromaticInstance.WB.G;
                                float bg_ratio = (float)PatchProps.BAverage / (float)PatchProps.GAverage * chromaticInstance.WB.B / chromaticInstance.WB.G;
                                m_PatchsStatsData[0][MarksNum] = rg_ratio;
                                m_PatchsStatsData[1][MarksNum] = bg_ratio;
                            }
                        }
                        else
                        {
                            ChromatixMain.Log("[ERROR] The marks length is not 24.");
                            return (false);
                        }
                    }
                    else
                    {
                        bReturn = false;
                    }
                }

            }//try
            catch (Exception ex)
            {
                // Exceptions, such as the dialog being cancelled, are shown to the user and set
                // bReturn to false. In that case the caller skips the ISO 100 gain
                // calculation.
                MessageBox.Show(ex.Message, ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                bReturn = false;
            }           

            return bReturn;
        }

        /// <summary>
        /// Loads the MCCImage
        /// </summary>
        /// <param name="filePath">The filePath.</param>
        /// <returns></returns>
        private ChromatixImage loadMCCImage(string filePath)
        {            
            SensorData sensor = null;
            // With no project or scenario, the null-conditional chain passes a null sensor to the
            // load.
            ChromatixFramework.ChromatixProject.Project project = ChromatixMain.Instance?.Project;
            ChromatixFramework.ChromatixProject.ProjectScenario scenario = project?.CurrentProjectScenario;
            sensor = scenario?.SensorData;

            // Loads the file as 10-bit interleaved RGGB data.
            ChromatixImage image = ChromatixImage.Load(filePath, sensor, ImageDataFormat.RGGB_Interleaved10, true);

            // A nonzero left edge on the first mark means markers were placed before, so they are
            // preset on this image; on the first load all marks are zero and the dialog starts
            // without them.
            if (m_MCCMarks[0].Left != 0)
            {
                image.GetFirstChromatixImageData().Macbeth = m_MCCMarks;
            }

            // Lets the user place or adjust the Macbeth markers on the image.
            RalnoZa.ImageViewControl.ShowImageDialog(image, ImageMarkerType.Macbeth);

            // Keeps the markers from the dialog so the next load starts with them.
            m_MCCMarks = image.GetFirstChromatixImageData().Macbeth;

            return image;
        }
        #endregion

        #region Event Handlers

        private void buttonCalculate_Click(object sender, RoutedEventArgs e)
        {
            m_AECStatusBar = null;
            // A new status bar per run so the step counter and progress restart.
            m_AECStatusBar = new AECStatusBar();

            // Opens the status window and dims the host window until the next null message.
            UpdateProgressMessage("Initiating initial tuning ...");

            // Sanity check on input
            if (!(PerformgSanityCheckOnInputs()))
            {
                // Null closes the status window and restores the host window's opacity.
                UpdateProgressMessage(null);
                return;
            }

            m_AECStatusBar.IncrementStepNumber();

            // Shows the message for the fixed wait in UpdateStatusBar, then closes the window
            // before the image load opens its dialog.
            UpdateProgressMessage("Opening MCC images ..." + Environment.NewLine + "(It takes a few seconds to open image)");
            UpdateProgressMessage(null);


            bool bImagesProcessed = ProcessMCCChartImages();

            if (bImagesProcessed)
            {
                // Uses m_GValue, which ProcessMCCChartImages has just set from the chart.
                CalculateISO100Gain();
                // From here on, edits to the four input boxes recompute the gain through their
                // TextChanged handlers.
                m_Simulated = true;
                // Zero ratios mean patch 3 was not measured, so nothing is passed on.
                if (m_AECExtrameColorObj != null && Mark4Rg !=0 && Mark4Bg != 0 && PatchStatsData != null)
                {
                    m_AECExtrameColorObj.updateMCCData(Mark4Rg, Mark4Bg, PatchStatsData);
                }
            }
            else
            {
                UpdateProgressMessage(null);
                return;
            }

            m_AECStatusBar.IncrementStepNumber();

            // Shown for the fixed wait, after which the window is closed and the run ends.
            UpdateProgressMessage("Almost done ...");
            UpdateProgressMessage(null);
        }

        private void CalculateISO100Gain()
        {
            // Any missing box or empty text ends the method silently, leaving the slider value
            // unchanged.
            if (fnumOfLens == null ||
                LuxLevel == null ||
                ExpTimeUsed == null ||
                GainUsed == null ||
                fnumOfLens.Text == null ||
                LuxLevel.Text == null ||
                ExpTimeUsed.Text == null ||
                GainUsed.Text == null ||
                fnumOfLens.Text == "" ||
                LuxLevel.Text == "" ||
                ExpTimeUsed.Text == "" ||
                GainUsed.Text == "")
            {
                return;
            }

            float F, lux, real_texp, gainused;
            // Text that does not parse also returns without a message; float.TryParse here uses
            // the current culture.
            if (!float.TryParse(fnumOfLens.Text, out F) ||
                !float.TryParse(LuxLevel.Text, out lux) ||
                !float.TryParse(ExpTimeUsed.Text, out real_texp) ||
                !float.TryParse(GainUsed.Text, out gainused))
            {
                return;
            }

            // With the defaults F 2.8 and lux 2: 78 * 3.1415926 * 7.84 = 1921.15 over 0.886 * 0.65
            // * 2 * 100 = 115.18, so realEV100 is about 16.68.
            double realEV100 = (78 * PAI * F * F) / ((REFLECTANCE * 0.65 * lux * ISO_SPEED));
            // With exposure 1, gain 2 and m_GValue 0.5 the result is (2 / 0.5) / 16.68, about
            // 0.24; an m_GValue of 0 would make it infinite, which is why the TextChanged handlers
            // wait for m_Simulated.
            double ISO100_gain = ((real_texp * gainused * 1.0) / m_GValue) / realEV100;   
            // Skipped if the slider has no Parameter, which happens when the constructor got no
            // Arbitration data or after clearAECInitalTunig.
            if (ISO100Gain.Parameter == null)
            {
                return;
            }
            ISO100Gain.Parameter.Value = ISO100_gain;

            ChromatixMain.Log("[INFO] ISO 100 Gain is updated.");
        }

        /// <summary>
        /// Update progress message
        /// </summary>
        /// <param name="message">Message</param>
        private void UpdateProgressMessage(string message)
        {
            // A non-null message opens the status window if needed and updates it; null closes it.
            if (message != null)
            {
                //create message window
                if (m_StatusWindow == null)
                {
                    m_StatusWindow = new Window();
                    m_StatusWindow.Style = this.FindResource("styleStatusWindow") as Style;
                    m_StatusWindow.Title = "Initial tuning status";
                    // Removing the handler before adding it keeps a single Closed subscription on
                    // the new window.
                    m_StatusWindow.Closed -= new EventHandler(StatusWindow_Closed);
                    m_StatusWindow.Closed += new EventHandler(StatusWindow_Closed);
                    Window panel = Window.GetWindow(this);
                    // Dims the host window while the status window is up; the null branch sets it
                    // back to 1.
                    panel.Opacity = 0.3;
                    m_AECStatusBar.SetStatus(message);
                    m_StatusWindow.Content = m_AECStatusBar;
                    m_StatusWindow.Show();
                }                
                // Called without progress, so UpdateStatusBar runs its fixed wait.
                UpdateStatusBar(message);
            }
            else
            {
                //close message window
                Window panel = Window.GetWindow(this);
                panel.Opacity = 1;
                if (m_StatusWindow != null) m_StatusWindow.Close();
            }
        }

        /// <summary>
        /// Update progress message
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="progress">Progress</param>
        private void UpdateProgressMessage(string message, int progress)
        {
            // Same window setup as the one-argument overload, but an explicit progress value means
            // there is no wait, and a null message is ignored instead of closing the window.
            if (message != null)
            {
                //create message window
                if (m_StatusWindow == null)
                {
                    m_StatusWindow = new Window();
                    m_StatusWindow.Style = this.FindResource("styleStatusWindow") as Style;
                    m_StatusWindow.Title = "Initial tuning status";
                    m_StatusWindow.Closed -= new EventHandler(StatusWindow_Closed);
                    m_StatusWindow.Closed += new EventHandler(StatusWindow_Closed);
                    Window panel = Window.GetWindow(this);
                    panel.Opacity = 0.3;
                    m_AECStatusBar.SetStatus(message);
                    m_StatusWindow.Content = m_AECStatusBar;
                    m_StatusWindow.Show();
                }
                UpdateStatusBar(message, progress);
            }
        }

        /// <summary>
        /// To update the progress status bar on the status window
        /// </summary>
        /// <param name="message"></param>
        /// <param name="progress"></param>
        private void UpdateStatusBar(string message, int progress = -1)
        {
            // Called from the UI thread, the whole block, including the sleeps, runs there
            // synchronously.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                m_AECStatusBar.SetStatus(message);
                m_StatusWindow.UpdateLayout();
                //wait for some time
                if (progress == -1)
                {
                    // i goes 0, 600, ... 3000: six sleeps of 600 ms, about 3.6 s, reporting (i +
                    // 600) * 100 / 3000 = 20, 40, 60, 80, 100 and 120.
                    for (int i = 0; i <= TOTAL_SLEEP_TIME_IN_MSEC; i = i + TIME_SLICE_IN_MSEC)
                    {
                        System.Threading.Thread.Sleep(TIME_SLICE_IN_MSEC);
                        int prog = (i + TIME_SLICE_IN_MSEC) * 100 / TOTAL_SLEEP_TIME_IN_MSEC;
                        m_AECStatusBar.SetStatus(prog);
                        // The empty Render-priority invoke lets pending layout and rendering run,
                        // so each new progress value is drawn despite the blocking sleeps.
                        System.Windows.Application.Current.Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);
                    }
                }
                else
                {
                    //set the status
                    m_AECStatusBar.SetStatus(progress);
                    // Same forced repaint for the explicit progress value.
                    System.Windows.Application.Current.Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);
                }
            });
        }

        /// <summary>
        /// Status window closed event handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event data</param>
        private void StatusWindow_Closed(object sender, EventArgs e)
        {
            // Clearing the field lets the next progress message create a fresh window.
            m_StatusWindow = null;
        }

        /// <summary>
        /// Perform sanity check on all the input sources
        /// </summary>
        /// <returns></returns>
        private bool PerformgSanityCheckOnInputs()
        {
            if (!(PerformSanityCheckOnMCCChartImages())) return false;
            return true;
        }

        /// <summary>
        /// Performs the sanity check on the meta data.
        /// </summary>
        /// <returns></returns>
        private bool PerformSanityCheckOnMetadata()
        {
            bool bReturn = true;
            try
            {
                // Opens the status window, with its fixed wait, before checking.
                UpdateProgressMessage("Performing sanity check on metadata...");
                for (int i = 0; i < m_MCCChartMetadata.Count; i++)
                {
                    string text = m_MCCChartMetadata[i];
                    // The inner exception carries the chart name at the same index, which the
                    // message box shows as its caption.
                    if ("" == text)
                    {
                        throw new Exception("Metadata file location not specified", new Exception(m_MCCChartList[i].Item2));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException.Message);
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Perform the sanity check on MCC chart images
        /// </summary>
        /// <returns></returns>
        private bool PerformSanityCheckOnMCCChartImages()
        {
            bool bReturn = true;

            try
            {
                // Shows the status message first, which includes the fixed wait in
                // UpdateStatusBar.
                UpdateProgressMessage("Performing sanity check on MCC chart image ...");
                foreach (Tuple<object, string> item in m_MCCChartList)
                {
                    Tuple<object, string> tuple = item as Tuple<object, string>;
                    string textBox = (tuple.Item1 as TextBox).Text;
                    string type = tuple.Item2;

                    // Each chart path must be non-empty, exist on disk and end in .raw in any
                    // letter case; the first failure throws with the chart name as inner
                    // exception, shown as the message box caption, and the method returns false.
                    if (textBox != "")
                    {
                        if (File.Exists(textBox))
                        {
                            if (!textBox.ToLower().EndsWith(".raw"))
                            {
                                throw new Exception("Only RAW images can be opened", new Exception(type));
                            }
                        }
                        else
                        {
                            throw new Exception("File does not exist", new Exception(type));
                        }
                    }
                    else
                    {
                        throw new Exception("File location not specified", new Exception(type));
                    }
                }//for
            }//try
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException.Message);
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Sets up and runs Simulation. Note config params are expected to be set prior
        /// to calling this method.
        /// </summary>
        /// <param name="inputImage"></param>
        /// <returns></returns>
        public ChromatixImage SetupAndRunSimulation(ChromatixImage inputImage)
        {
            ChromatixImage outputImage = null;

            // Without an LSC module, ISP service and sensor data no simulation runs and null is
            // returned, which ProcessMCCChartImages reports as a failed simulation.
            if (this.LSCModule != null && this.m_ISP != null && this.m_SensorData != null)
            {
                ModuleUtilities moduleUtilities = new ModuleUtilities(null);

                if (this.ABFModule != null) this.ABFModule.Enabled = false;
                if (this.BPCModule != null) this.BPCModule.Enabled = false;

                ChromatixMain ChromatixMainInstance = ChromatixMain.Instance;
                ChromatixFramework.ChromatixProject.ProjectScenario ChromatixProjectScenarioInstance = ChromatixMainInstance.GetCurrentProjectScenario();

                // Runs only the LSC module on the input image through the current scenario's
                // simulator.
                outputImage = ChromatixProjectScenarioInstance.Simulator.RunModule(inputImage, null, LSCModule);
            }

            return outputImage;
        }

        /// <summary>
        /// Event called when LensFNumber changes
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event data</param>
        private void fnumOfLens_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Recomputing only after a completed run keeps m_GValue from being 0 here; the other
            // three handlers follow the same rule.
            if (m_Simulated == true)
                CalculateISO100Gain();
        }

        /// <summary>
        /// Event called when ActualExpTime changes
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event data</param>
        private void ExpTimeUsed_TextChanged(object sender, TextChangedEventArgs e)
        {
             if (m_Simulated == true)
                CalculateISO100Gain();
        }

        /// <summary>
        /// Event called when LuxLevel changes
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event data</param>
        private void LuxLevel_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_Simulated == true)
                CalculateISO100Gain();
        }

        /// <summary>
        /// Event called when ActualGainUsed changes
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event data</param>
        private void GainUsed_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_Simulated == true)
                CalculateISO100Gain();
        }

        /// <summary>
        /// Event called when ISO100Gain Value changes
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event data</param>
        private void ISO100Gain_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Open MCC D65 Chart Image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOpenMCCD65_Click(object sender, RoutedEventArgs e)
        {
            // A cancelled dialog or a wrong extension returns null and leaves the box and the
            // stored setting unchanged.
            string path = CreateOpenFileDialog();
            if (path != null)
            {
                // Setting Text raises textBoxMCC_TextChanged, which passes the path to the sanity
                // control.
                textBoxMCCD65.Text = path;
                // Stores under module AEC and category InitialTuning, the same pair Initialize
                // reads from.
                Settings.Instance.SetValue<string>(null, null, m_module, m_category, AECInitialTuneImages.MCC_D65.ToString(), path);
            }

        }

        /// <summary>
        /// Text changed on MCC Chart Textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxMCC_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                // If the sender is not in m_MCCChartList, index stays 0 and the first sanity
                // control gets the path.
                int index = 0, ctr = 0;
                foreach (Tuple<object, string> item in m_MCCChartList)
                {
                    TextBox tb = (item as Tuple<object, string>).Item1 as TextBox;
                    if (tb == textBox)
                    {
                        index = ctr;
                        break;
                    }
                    ctr++;
                }
                // Keeps the sanity control's path in step with the text box, whether typed, chosen
                // in the dialog or restored in Initialize.
                m_MCCChartSanityControls[index].ImageFilePath = textBox.Text;
            }
        }

        #endregion
        /// <summary>
        /// Settings module and category used when reading and writing the chart path.
        /// </summary>
        private static string m_module = "AEC";
        private static string m_category = "InitialTuning";
    }
    
    /// <summary>
    /// Create customlist of Tuple
    /// </summary>
    /// <typeparam name="T1">Data type of first variable</typeparam>
    /// <typeparam name="T2">Data type of second variable</typeparam>
    public class TupleList<T1, T2> : List<Tuple<T1, T2>>
    {
        /// <summary>
        /// Lets a collection initializer take pairs, as in { textBoxMCCD65, "MCC - D65" }.
        /// </summary>
        public void Add(T1 item1, T2 item2)
        {
            Add(new Tuple<T1, T2>(item1, item2));
        }
    }

    /// <summary>
    /// Auto tune point then needs to be set
    /// </summary>
    public class AutoTunePoint
    {
        public AutoTunePoint()
        {
            // Starts as an empty list so callers can add points without a null check.
            Points = new List<Point>();
        }

        public List<Point> Points
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Point
    /// </summary>
    public class Point
    {
        /// <summary>
        /// One (R/G, B/G) pair; ProcessMCCChartImages builds these from patch averages.
        /// </summary>
        private double m_rg;
        private double m_bg;

        public Point()
        {
            this.RG = 0;
            this.BG = 0;
        }

        public Point(double rg, double bg)
        {
            this.RG = rg;
            this.BG = bg;
        }

        public double RG
        {
            get { return m_rg; }
            set { m_rg = value; }
        }

        public double BG
        {
            get { return m_bg; }
            set { m_bg = value; }
        }
    }
}
