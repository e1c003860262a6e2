/*
 * Provides the AWB initial tuning panel. Per-illuminant SG chart RAW images, their metadata XML, a
 * configuration data file and reference/target lux index sources are collected, checked, and
 * turned into AWB tuning data. Calculate runs the sanity checks on the UI thread, builds the
 * computation module from the configuration data, and lets the user place chart markers on each
 * image. It then starts two threads: ParseSGChartImages fills m_ImageData one chart at a time
 * through the worker service (Worker_WorkFunction and Worker_DoneFunction), and
 * PerformComputations waits on AllImagesFOVExtractionDoneEvent before running the Compute steps.
 * The debug Run skips the images and takes patch values straight from a configuration file's
 * source data.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System;
using System.Linq;
using ChromatixFramework;
using System.IO;
using RalnoZa;
using ChromatixExtension.Modules.AutoTune;
using System.Threading;
using System.Xml;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    /// <summary>
    /// Interaction logic for AWBInitialTuningV2.xaml
    /// </summary>
    public partial class AWBInitialTuningV2 : UserControl, IWorkerCallback
    {
        /// <summary>
        /// Holds one group of controls per SG chart (image box, open button, metadata button,
        /// sanity control, post-simulation checkbox, description). The group's position is the
        /// chart index used for SGChartImages, m_ImageData and Constants.CCT.
        /// </summary>
        private AWBInitialTuningV2ControlsAssistant m_ControlsAssistant;
        /// <summary>
        /// Marker rectangles from the last image shown in the marker dialog. They seed the markers
        /// of the next image opened, so a layout placed once carries over to later charts and to
        /// later Calculate runs.
        /// </summary>
        private System.Windows.Rect[] m_SGMarkers;
        /// <summary>
        /// Patch averages per chart, indexed like the control groups. The worker thread writes one
        /// entry per image, and SetDependenciesInComputationModule hands the whole array to
        /// Compute. The debug Run replaces it with one entry per illuminant of the configuration
        /// file.
        /// </summary>
        private ImageData[] m_ImageData;
        private ISPBlockModule m_LSCModule;
        /// <summary>
        /// Set by the chart parsing thread and read by the computation thread after the wait, so it
        /// is volatile. Each run resets it before starting its threads.
        /// </summary>
        private volatile bool m_ParsingFailed;
        /// <summary>
        /// Set in Worker_DoneFunction on a non-OK result and read by ParseSGChartImages after its
        /// wait on SingleImageFOVExtractionDoneEvent.
        /// </summary>
        private volatile bool m_FOVExtractionFailed;

        #region Constructors
        public AWBInitialTuningV2(Parameter parameter, IChromatixService service)
        {
            // InitializeComponent must run before Initialize, which registers the named XAML
            // controls. Initialize also fills LuxIndex[0], which the Checked handlers raised by
            // the next two lines read.
            InitializeComponent();
            DataContext = this;
            Initialize();
            // Checking Default first does not update the label, because XML is not checked yet.
            // Checking XML then raises radiobuttonXML_Checked, which sees Default checked and
            // shows LuxIndex[0].
            radiobuttonDefault.IsChecked = true;
            radiobuttonXML.IsChecked = true;

            SensorData = ChromatixMain.Instance?.Project?.CurrentProjectScenario?.SensorData;

            AWBParameter = parameter;
            Service = service;
            // The configuration data generator control gets the same parameter and service used
            // here for parsing and worker dispatch.
            configDataGenerator.AWBParameter = AWBParameter;
            configDataGenerator.Service = Service;
        }
        #endregion

        #region Properties
        private IChromatixService Service { get; set; }

        /// <summary>
        /// The LSC module used by SetupAndRunSimulation. It is also forwarded to the configuration
        /// data generator whenever it is set.
        /// </summary>
        public ISPBlockModule LSCModule
        {
            get { return m_LSCModule; }
            set
            {
                m_LSCModule = value;
                configDataGenerator.LSCModule = LSCModule;
            }
        }

        private Parameter AWBParameter
        {
            get; set;
        }

        private SensorData SensorData
        {
            set; get;
        }

        /// <summary>
        /// Built by ParseConfigurationDataFile or the debug Run from the parsed configuration data.
        /// Used by PerformComputations on its own thread.
        /// </summary>
        private IAWBInitialTuningV2Computation Compute
        {
            get;
            set;
        }

        /// <summary>
        /// One loaded image per chart, indexed like the control groups. SetMarkersForSGChartImages
        /// fills it on the UI thread before ParseSGChartImages reads it.
        /// </summary>
        private ChromatixImage[] SGChartImages
        {
            get;
            set;
        }

        /// <summary>
        /// Reference and target lux indices. PerformSanityCheckOnLuxIndex sets them, and they are
        /// passed to ComputationFactory.
        /// </summary>
        private Sensitivity Sensitivity
        {
            get;
            set;
        }

        /// <summary>
        /// Three candidate reference lux indices: [0] from the embedded default configuration, [1]
        /// from the custom configuration file, [2] from the reference JPEG. The radio buttons
        /// choose which one the label shows.
        /// </summary>
        private float[] LuxIndex
        {
            get;
            set;
        } = new float[3];

        /// <summary>
        /// Created fresh for each chart image by ParseSGChartImages. Worker_DoneFunction sets it on
        /// both success and failure, so the waiting thread is always released.
        /// </summary>
        private AutoResetEvent SingleImageFOVExtractionDoneEvent
        {
            get;
            set;
        }

        /// <summary>
        /// Released once all chart patch values are in m_ImageData or parsing has failed.
        /// PerformComputations waits on it.
        /// </summary>
        private AutoResetEvent AllImagesFOVExtractionDoneEvent
        {
            get;
            set;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// The reference label changes only when the XML source is active, because the image source
        /// shows LuxIndex[2] instead.
        /// </summary>
        private void radiobuttonDefault_Checked(object sender, RoutedEventArgs e)
        {
            textBoxCustom.IsEnabled = false;
            buttonCustom.IsEnabled = false;

            if (true == radiobuttonXML.IsChecked)
            {
                UpdateReferenceLuxIndexLabel(LuxIndex[0]);
            }
        }

        private void radiobuttonCustom_Checked(object sender, RoutedEventArgs e)
        {
            textBoxCustom.IsEnabled = true;
            buttonCustom.IsEnabled = true;

            // Checking Custom re-reads the base lux index from the path already in the box, so the
            // label matches that file. A load or parse error shows a message and leaves
            // LuxIndex[1] as it was.
            if ((true == radiobuttonXML.IsChecked) && !string.IsNullOrWhiteSpace(textBoxCustom.Text))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(textBoxCustom.Text);

                    // Extract Base Lux Index from Custom Configuration Data File
                    LuxIndex[1] = GetBaseLuxIndex(doc, textBoxCustom.Text);

                    UpdateReferenceLuxIndexLabel(LuxIndex[1]);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Invalid Configuration Data File");
                }
            }
        }

        /// <summary>
        /// The dialog returns null on cancel or on a wrong extension, and then nothing changes. A
        /// file that fails to load or parse clears the box and stores -1 in LuxIndex[1], so the
        /// label reads "Reference Lux Index: -1".
        /// </summary>
        private void buttonCustom_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string custom = CreateOpenFileDialogForMetadata();

                if (custom != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(custom);

                    // Populate the textBoxCustom control with the path to Custom Configuration Data File
                    textBoxCustom.Text = custom;

                    // Extract Base Lux Index from Custom Configuration Data File
                    LuxIndex[1] = GetBaseLuxIndex(doc, custom);

                    UpdateReferenceLuxIndexLabel(LuxIndex[1]);
                }
            }
            catch (Exception ex)
            {
                textBoxCustom.Text = string.Empty;
                LuxIndex[1] = -1f;

                UpdateReferenceLuxIndexLabel(LuxIndex[1]);
                MessageBox.Show(ex.Message, "Invalid Configuration Data File");
            }
        }

        /// <summary>
        /// The order matters. Sanity checks come first. The done event is created unsignaled before
        /// either thread starts, so the computation thread cannot pass a signal left over from an
        /// earlier run. Compute is built before the threads use it. Markers are set on the UI
        /// thread before the chart thread reads SGChartImages.
        /// </summary>
        private void buttonCalculate_Click(object sender, RoutedEventArgs e)
        {
            bool threadsStarted = false;
            try
            {
                buttonCalculate.IsEnabled = false;

                // Each sanity check shows its own message. The empty exception only routes control
                // to the shared "terminated" message below.
                if (!PerformSanityCheckOnInputs())
                {
                    throw new Exception();
                }

                AllImagesFOVExtractionDoneEvent = new AutoResetEvent(false);
                m_ParsingFailed = false;
                ParseConfigurationDataFile();
                SetMarkersForSGChartImages();

                // Will write the FOV data in ImageData for all images first
                Thread fovThread = new Thread(ParseSGChartImages);
                fovThread.Start();

                // Will wait on the above operations and then perform AWB initial tuning computations
                Thread thread = new Thread(PerformComputations);
                thread.Start();
                threadsStarted = true;
            }
            catch
            {
                MessageBox.Show("Initial Tuning is terminated", "Error");
            }

            // Re-enabled here only when no thread was started; otherwise the threads set it again
            // when they finish.
            if (!threadsStarted)
            {
                buttonCalculate.IsEnabled = true;
            }
        }

        /// <summary>
        /// Persists a typed image path under the chart's description key and copies it into the
        /// sanity control, just as the browse button does.
        /// </summary>
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;

            // Save the path in settings
            AWBInitialTuningV2Controls controls = m_ControlsAssistant.GetAWBInitialTuningV2Control(textBox, false);
            controls.ImageFilePath = textBox.Text;
            controls.SanityCheck.ImageFilePath = textBox.Text;
            Settings.Instance.SetValue<string>(null, null, Constants.Module, Constants.Category, controls.Description, textBox.Text);
        }

        /// <summary>
        /// After browsing, the same path goes to the text box, the control group, its sanity
        /// control and the settings store.
        /// </summary>
        private void buttonOpenImage_Click(object sender, RoutedEventArgs e)
        {
            string imageFilePath = CreateOpenFileDialog();

            if (imageFilePath != null)
            {
                Button clickedButton = sender as Button;
                AWBInitialTuningV2Controls controls = m_ControlsAssistant.GetAWBInitialTuningV2Control(clickedButton, false);

                // Populate the Image file text box
                controls.ImageTextBox.Text = imageFilePath;

                // Store the image file path
                // Set the raw file path to ensure that the Sanity Check passes
                controls.ImageFilePath = imageFilePath;
                controls.SanityCheck.ImageFilePath = imageFilePath;

                // Save the path in settings
                Settings.Instance.SetValue<string>(null, null, Constants.Module, Constants.Category, controls.Description, imageFilePath);
            }
        }

        /// <summary>
        /// Metadata paths are stored under Constants.Metadata prefixed to the chart description, so
        /// they do not collide with the image path saved under the bare description.
        /// </summary>
        private void buttonLoadMetadata_Click(object sender, RoutedEventArgs e)
        {
            string metaPath = CreateOpenFileDialogForMetadata();

            if (metaPath != null)
            {
                Button clickedButton = sender as Button;
                AWBInitialTuningV2Controls controls = m_ControlsAssistant.GetAWBInitialTuningV2Control(clickedButton, true);

                // Store the path to the metadata
                controls.MetadataFilePath = metaPath;

                // Update the Sanity check control's MetadataFilePath property
                controls.SanityCheck.MetadataFilePath = metaPath;

                // Save the path in settings
                Settings.Instance.SetValue<string>(null, null, Constants.Module, Constants.Category, Constants.Metadata + controls.Description, metaPath);
            }
        }

        /// <summary>
        /// Switching to the XML source disables the reference image inputs and shows whichever of
        /// LuxIndex[0] or LuxIndex[1] matches the Default/Custom choice.
        /// </summary>
        private void radiobuttonXML_Checked(object sender, RoutedEventArgs e)
        {
            textBoxReference.IsEnabled = false;
            buttonOpenReference.IsEnabled = false;

            if (true == radiobuttonDefault.IsChecked)
            {
                UpdateReferenceLuxIndexLabel(LuxIndex[0]);
            }
            else if (true == radiobuttonCustom.IsChecked)
            {
                UpdateReferenceLuxIndexLabel(LuxIndex[1]);
            }
        }

        /// <summary>
        /// The image source always shows LuxIndex[2]. It reads 0 until a reference JPEG has been
        /// loaded.
        /// </summary>
        private void radiobuttonImage_Checked(object sender, RoutedEventArgs e)
        {
            textBoxReference.IsEnabled = true;
            buttonOpenReference.IsEnabled = true;

            UpdateReferenceLuxIndexLabel(LuxIndex[2]);
        }

        /// <summary>
        /// The lux index is computed before the path is stored. A failing JPEG leaves both the text
        /// box and LuxIndex[2] unchanged and only shows the error.
        /// </summary>
        private void buttonOpenReference_Click(object sender, RoutedEventArgs e)
        {
            string imageFilePath = CreateJPEGOpenFileDialog();

            if (imageFilePath != null)
            {
                try
                {
                    // Calculate the lux index
                    LuxIndex[2] = AWBCommon.GetAWBLuxIndexFromJPEGImage(imageFilePath);

                    // Save file path
                    textBoxReference.Text = imageFilePath;

                    if (true == radiobuttonImage.IsChecked)
                    {
                        UpdateReferenceLuxIndexLabel(LuxIndex[2]);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }

        /// <summary>
        /// The target lux index is only displayed here. PerformSanityCheckOnLuxIndex reads it again
        /// from textBoxTarget when Calculate runs.
        /// </summary>
        private void buttonOpenTarget_Click(object sender, RoutedEventArgs e)
        {
            string imageFilePath = CreateJPEGOpenFileDialog();

            if (imageFilePath != null)
            {
                try
                {
                    // Calculate lux index
                    float luxIndex = AWBCommon.GetAWBLuxIndexFromJPEGImage(imageFilePath);

                    // Display lux index
                    labelTargetLuxIndex.Content = null;
                    // The cast truncates, so a computed 312.7 shows as "Target Lux Index: 312".
                    labelTargetLuxIndex.Content = string.Format("Target Lux Index: {0}", (int)luxIndex);

                    // Save file path
                    textBoxTarget.Text = imageFilePath;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }

        /// <summary>
        /// Runs the computation without chart images. Patch values come from the configuration
        /// file's source data, using the Sensitivity left by the last lux index check.
        /// </summary>
        private void buttonRunDebug_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(textBoxDebug.Text))
            {
                try
                {
                    buttonRunDebug.IsEnabled = true;

                    // Load configuration data file and create its parser and generate output
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.Load(textBoxDebug.Text);
                    IAWBInitialTuningV2Config configData = ConfigDataParserFactory.GetInstance(xmlDocument, AWBParameter, textBoxDebug.Text);

                    // Create the computation module with the configuration data
                    Compute = ComputationFactory.GetInstance(configData, Sensitivity, AWBParameter);

                    SourceData sourceData = configData.GetSourceData() as SourceData;
                    // The array is sized by the file's illuminant count rather than the seven
                    // chart groups, and it replaces the chart-derived data.
                    m_ImageData = new ImageData[sourceData.Illuminant.Count];

                    for (int i = 0; i < sourceData.Illuminant.Count; i++)
                    {
                        ImageData imageData = new ImageData();
                        for (int j = 0; j < sourceData.Illuminant[i].Patch.Count; j++)
                        {
                            // Each patch gives one RG/BG point and one R/G/B channel triple, added
                            // in the same order, so AverageRGBG[j] and ChannelData[j] describe the
                            // same patch.
                            Point point = new Point(sourceData.Illuminant[i].Patch[j].Point.RG, sourceData.Illuminant[i].Patch[j].Point.BG);
                            ChannelData channel = new ChannelData(sourceData.Illuminant[i].Patch[j].ChannelData.Red,
                                                                    sourceData.Illuminant[i].Patch[j].ChannelData.Green,
                                                                    sourceData.Illuminant[i].Patch[j].ChannelData.Blue);
                            imageData.AverageRGBG.Add(point);
                            imageData.ChannelData.Add(channel);
                        }
                        m_ImageData[i] = imageData;
                    }

                    // No chart images are parsed here, so the computation thread finds the
                    // extraction done and not failed, whatever an earlier Calculate left.
                    AllImagesFOVExtractionDoneEvent = new AutoResetEvent(true);
                    m_ParsingFailed = false;
                    Thread thread = new Thread(PerformComputations);
                    thread.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
            else
            {
                MessageBox.Show("Please specify a valid configuration data file", "Error");
            }

            // Reached on every path, including after a missing file path or a load error.
            buttonRunDebug.IsEnabled = true;
        }

        private void buttonOpenDebug_Click(object sender, RoutedEventArgs e)
        {
            string configDataFilePath = CreateOpenFileDialogForMetadata();

            if (configDataFilePath != null)
            {
                textBoxDebug.Text = configDataFilePath;
            }
        }

        /// <summary>
        /// Choosing a file enables Validate and validates it at once.
        /// </summary>
        private void buttonOpenValidation_Click(object sender, RoutedEventArgs e)
        {
            string configDataFilePath = CreateOpenFileDialogForMetadata();

            if (configDataFilePath != null)
            {
                // Save the file name
                textBoxValidation.Text = configDataFilePath;
                buttonValidate.IsEnabled = true;

                // Run the validation too
                ValidateConfigDataFile();
            }
        }

        private void buttonValidate_Click(object sender, RoutedEventArgs e)
        {
            // Run the validation
            ValidateConfigDataFile();
        }
        #endregion

        #region IWorkerCallback
        /// <summary>
        /// Handles worker requests with intParam 3 and a List&lt;object&gt; of markers, image data
        /// and chart index, in that order. Any other request returns Cancel, which
        /// Worker_DoneFunction treats as a failure.
        /// </summary>
        public WorkerResult Worker_WorkFunction(IWorkerService oWService, UInt32 intParam, object objectParam)
        {
            WorkerResult success = WorkerResult.Cancel;

            if (null != objectParam as List<object>)
            {
                // Get the data
                List<object> list = objectParam as List<object>;

                if (3 == intParam)
                {
                    // Calculate FOV from SG chart markers
                    ChromatixImageProperties props = null;
                    ImageData imageData = new ImageData();
                    float bg = 0.0f;

                    // Get the data
                    System.Windows.Rect[] markers = list[0] as System.Windows.Rect[];
                    ChromatixImageData data = list[1] as ChromatixImageData;
                    int index = (int)list[2];

                    // Only indices in Constants.ValidMarkerIndices contribute, and only when the
                    // average succeeds. The resulting lists can therefore be shorter than the
                    // marker array, and skipped markers leave no placeholder.
                    for (int i = 0; i < markers.Length; i++)
                    {
                        // For each marker, calculate average R and G and B
                        if (Constants.ValidMarkerIndices.Contains(i))
                        {
                            System.Windows.Rect fov = new System.Windows.Rect(markers[i].X, markers[i].Y, markers[i].Width, markers[i].Height);

                            if (data.CalculateAverageRGAndBGOfFOV(fov, out props))
                            {
                                float rg = props.AvgRG;
                                bg = props.AvgBG;
                                Point point = new Point(rg, bg);

                                ChannelData channel = new ChannelData((int)props.AvgR, (int)props.AvgG, (int)props.AvgB);
                                imageData.AverageRGBG.Add(point);
                                imageData.ChannelData.Add(channel);
                            }
                        }

                        // Progress is measured against all markers, including skipped ones. With
                        // 140 markers, i = 69 gives 7000 / 140 = 50 and i = 139 gives 100.
                        int progress = (i + 1) * 100 / markers.Length;
                        oWService.WorkerProgress(progress, "AWB Initial Tuning Status", string.Format("Calculating RG and BG values from each marker in the {0} image", Constants.SGCharts[index]), false, false);
                    }

                    // Save the ImageData
                    m_ImageData[index] = imageData;

                    // Set the flag
                    success = WorkerResult.OK;
                }
            }

            return success;
        }

        public void Worker_ClickFunction(IWorkerService oWService, UInt32 intParam, Object objectParam, WorkerResult result)
        {
        }

        /// <summary>
        /// Both branches set the event so ParseSGChartImages never stays blocked. The failure flag
        /// is written before the Set, so the waiting thread sees it once WaitOne returns.
        /// </summary>
        public void Worker_DoneFunction(IWorkerService oWService, UInt32 intParam, object objectParam, WorkerResult result)
        {
            if (WorkerResult.OK == result)
            {
                SingleImageFOVExtractionDoneEvent.Set();
            }
            else
            {
                m_FOVExtractionFailed = true;
                SingleImageFOVExtractionDoneEvent.Set();
            }
        }
        #endregion

        #region Private functions
        private void Initialize()
        {
            // Add the relevant controls for each of the SG chart
            m_ControlsAssistant = new AWBInitialTuningV2ControlsAssistant();
            // The seven charts are registered in a fixed order. That position is the index into
            // Constants.SGCharts, Constants.CCT, SGChartImages and m_ImageData.
            m_ControlsAssistant.Add(textBoxD75, buttonOpenD75, buttonD75Metadata, sanityD75, checkBoxD75, Constants.SGCharts[0]);
            m_ControlsAssistant.Add(textBoxD65, buttonOpenD65, buttonD65Metadata, sanityD65, checkBoxD65, Constants.SGCharts[1]);
            m_ControlsAssistant.Add(textBoxD50, buttonOpenD50, buttonD50Metadata, sanityD50, checkBoxD50, Constants.SGCharts[2]);
            m_ControlsAssistant.Add(textBoxCW, buttonOpenCW, buttonCWMetadata, sanityCW, checkBoxCW, Constants.SGCharts[3]);
            m_ControlsAssistant.Add(textBoxTL84, buttonOpenTL84, buttonTL84Metadata, sanityTL84, checkBoxTL84, Constants.SGCharts[4]);
            m_ControlsAssistant.Add(textBoxA, buttonOpenA, buttonAMetadata, sanityA, checkBoxA, Constants.SGCharts[5]);
            m_ControlsAssistant.Add(textBoxH, buttonOpenH, buttonHMetadata, sanityH, checkBoxH, Constants.SGCharts[6]);

            foreach (var controls in m_ControlsAssistant.Controls)
            {
                // Set the default CCT in the control
                controls.SanityCheck.DefaultCCT = Constants.CCT[m_ControlsAssistant.Controls.IndexOf(controls)];

                // Initialize the controls
                string imageFilePath = Settings.Instance.GetValue<string>(null, null, Constants.Module, Constants.Category, controls.Description, null);
                controls.ImageTextBox.Text = imageFilePath;

                string metadataFile = Settings.Instance.GetValue<string>(null, null, Constants.Module, Constants.Category, Constants.Metadata + controls.Description, null);
                controls.MetadataFilePath = metadataFile;
                controls.SanityCheck.MetadataFilePath = metadataFile;
            }

            // Both arrays are sized by the number of registered groups, seven here.
            SGChartImages = new ChromatixImage[m_ControlsAssistant.Controls.Count];
            m_ImageData = new ImageData[m_ControlsAssistant.Controls.Count];
            Sensitivity = new Sensitivity();

            // Extract the base lux index from the default configuration data file
            LuxIndex[0] = GetBaseLuxIndex(GetDefaultConfigFile());
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, so at most one error message
        /// appears. Only the lux index check changes state, setting Sensitivity.
        /// </summary>
        private bool PerformSanityCheckOnInputs()
        {
            if (!PerformSanityCheckOnSGChartImages())
            {
                return false;
            }

            if (!PerformSanityCheckOnMetadata())
            {
                return false;
            }

            if (!PerformSanityCheckOnConfigurationDataSet())
            {
                return false;
            }

            if (!PerformSanityCheckOnLuxIndex())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Every group must have a path that exists and ends in ".raw", compared
        /// case-insensitively. index advances only past passing entries, so it names the failing
        /// chart. If the third path is empty, index is 2 and the message caption is
        /// Descriptions[2].
        /// </summary>
        private bool PerformSanityCheckOnSGChartImages()
        {
            bool result = true;

            try
            {
                // Ensure all SG chart images are in raw format
                int index = 0;
                foreach (var imageFilePath in m_ControlsAssistant.ImageFilePaths)
                {
                    if (!string.IsNullOrEmpty(imageFilePath))
                    {
                        if (File.Exists(imageFilePath))
                        {
                            if (!imageFilePath.ToLower().EndsWith(".raw"))
                            {
                                // The inner exception carries the chart description and becomes
                                // the message box caption in the catch below.
                                throw new Exception("Only RAW images can be specified as input", new Exception(m_ControlsAssistant.Descriptions[index]));
                            }
                            else
                            {
                                ++index;
                            }
                        }
                        else
                        {
                            throw new Exception("Image file specified does not exist", new Exception(m_ControlsAssistant.Descriptions[index]));
                        }
                    }
                    else
                    {
                        throw new Exception("Image file location is not specified", new Exception(m_ControlsAssistant.Descriptions[index]));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// With XML plus Custom and an empty path, Reference keeps whatever value it had. The final
        /// check then decides. Both values must come out above zero, so a -1 or 0 lux index stops
        /// the run.
        /// </summary>
        private bool PerformSanityCheckOnLuxIndex()
        {
            bool result = true;

            try
            {
                if (true == radiobuttonXML.IsChecked)
                {
                    if (true == radiobuttonDefault.IsChecked)
                    {
                        // The cast truncates the float lux index, for example 312.7 becomes 312.
                        Sensitivity.Reference = (int)LuxIndex[0];
                    }
                    else if ((true == radiobuttonCustom.IsChecked) && !string.IsNullOrWhiteSpace(textBoxCustom.Text))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(textBoxCustom.Text);

                        // Extract lux index from Custom Configuration Data File
                        Sensitivity.Reference = (int)GetBaseLuxIndex(doc, textBoxCustom.Text);
                    }
                }
                else if (true == radiobuttonImage.IsChecked)
                {
                    if (!string.IsNullOrWhiteSpace(textBoxReference.Text))
                    {
                        // Extract lux index from the image
                        Sensitivity.Reference = (int)AWBCommon.GetAWBLuxIndexFromJPEGImage(textBoxReference.Text);
                    }
                    else
                    {
                        throw new Exception("Please specify a valid image for determining the reference lux index");
                    }
                }

                if (!string.IsNullOrWhiteSpace(textBoxTarget.Text))
                {
                    // Extract lux index from the image
                    Sensitivity.Target = (int)AWBCommon.GetAWBLuxIndexFromJPEGImage(textBoxTarget.Text);
                }
                else
                {
                    throw new Exception("Please specify a valid image for determining the target lux index");
                }

                // Sanity
                if (Sensitivity.Reference <= 0)
                {
                    throw new Exception("The reference lux index index was not correctly extracted from the specified source");
                }
                else if (Sensitivity.Target <= 0)
                {
                    throw new Exception("The target lux index index was not correctly extracted from the specified image");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Only non-empty paths are required here. Existence and content of the metadata files are
        /// not checked, and the index naming follows the same pattern as the image check.
        /// </summary>
        private bool PerformSanityCheckOnMetadata()
        {
            bool result = true;

            try
            {
                // Ensure metadata file for all SG chart images is specified
                int index = 0;
                foreach (var metadata in m_ControlsAssistant.MetadataFilePaths)
                {
                    if (!string.IsNullOrEmpty(metadata))
                    {
                        ++index;
                    }
                    else
                    {
                        throw new Exception("Metadata file location is not specified", new Exception(m_ControlsAssistant.Descriptions[index]));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Applies only to the Custom choice. The file must exist, end in ".xml" and parse through
        /// ConfigDataParserFactory. Parser errors are rewrapped so the caption reads "Invalid
        /// Custom Configuration Data File".
        /// </summary>
        private bool PerformSanityCheckOnConfigurationDataSet()
        {
            bool result = true;

            try
            {
                // Ensure that if 'Custom" option is selected, the path has been specified
                if (true == radiobuttonCustom.IsChecked)
                {
                    string filePath = textBoxCustom.Text;

                    if (!string.IsNullOrWhiteSpace(filePath))
                    {
                        if (File.Exists(filePath))
                        {
                            if (!filePath.ToLower().EndsWith(".xml"))
                            {
                                throw new Exception("Only XML files can be specified as input", new Exception("Custom Configuration Data File"));
                            }
                            else
                            {
                                // Ensure that the file sourced contains valid data
                                try
                                {
                                    XmlDocument xmlDocument = new XmlDocument();
                                    xmlDocument.Load(filePath);
                                    ConfigDataParserFactory.GetInstance(xmlDocument, AWBParameter, filePath);
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception(ex.Message, new Exception("Invalid Custom Configuration Data File"));
                                }
                            }
                        }
                        else
                        {
                            throw new Exception("File specified does not exist", new Exception("Custom Configuration Data File"));
                        }
                    }
                    else
                    {
                        throw new Exception("File location is not specified", new Exception("Custom Configuration Data File"));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns the full path of the chosen XML file. Cancel or a name without a ".xml"
        /// extension returns null, so callers only need a null check.
        /// </summary>
        private string CreateOpenFileDialogForMetadata()
        {
            string fileName = null;

            // Create and configure an OpenFileDialog instance
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = "XML files (*.xml)|*.xml";

            // Get the dialog result
            if (true == dialog.ShowDialog())
            {
                string ext = Path.GetExtension(dialog.FileNames[0]).ToLower();

                // Ensure the extension is correct
                if (".xml" == ext)
                {
                    fileName = Path.GetFullPath(dialog.FileNames[0]);
                }
                else
                {
                    MessageBox.Show("Only XML files can be opened");
                }
            }

            return fileName;
        }

        /// <summary>
        /// Same pattern as the XML dialog, accepting only ".raw" names and returning null
        /// otherwise.
        /// </summary>
        private string CreateOpenFileDialog()
        {
            // Create and configure an OpenFileDialog instance
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = "RAW files (*.raw)|*.raw";

            // Get the dialog result
            string fileName = null;
            if (true == dialog.ShowDialog())
            {
                string ext = Path.GetExtension(dialog.FileNames[0]).ToLower();

                // Ensure the extension is correct
                if (".raw" == ext)
                {
                    fileName = Path.GetFullPath(dialog.FileNames[0]);
                }
                else
                {
                    MessageBox.Show("Only RAW images can be opened");
                }
            }

            return fileName;
        }

        private XmlDocument GetDefaultConfigFile()
        {
            // Load the document
            XmlDocument doc = new XmlDocument();
            // The default configuration is read from an embedded resource of this assembly, named
            // by Constants.DefaultConfigurationFilePath, not from disk.
            doc.Load(GetType().Assembly.GetManifestResourceStream(Constants.DefaultConfigurationFilePath));

            return doc;
        }

        /// <summary>
        /// Builds Compute from the default or custom configuration. The default file gets a null
        /// path. A custom file that fails to load throws before the try, so Calculate shows only
        /// the "terminated" message. A parser failure shows its own message first and then rethrows
        /// to stop Calculate.
        /// </summary>
        private void ParseConfigurationDataFile()
        {
            string path = null;

            // Load and parse the default or custom configuration data file
            XmlDocument doc = new XmlDocument();
            if (true == radiobuttonDefault.IsChecked)
            {
                doc = GetDefaultConfigFile();
            }
            else if (true == radiobuttonCustom.IsChecked)
            {
                doc.Load(textBoxCustom.Text);
                path = textBoxCustom.Text;
            }

            try
            {
                // Create parser and generate output
                IAWBInitialTuningV2Config configData = ConfigDataParserFactory.GetInstance(doc, AWBParameter, path);

                // Create the computation module with the configuration data
                Compute = ComputationFactory.GetInstance(configData, Sensitivity, AWBParameter);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Invalid Configuration Data File");
                throw new Exception();
            }
        }

        /// <summary>
        /// Runs on the UI thread. For each chart it loads the RAW image, presets the previous
        /// markers, and opens the marker dialog. It then reads back the edited markers, so later
        /// charts start from the layout just placed.
        /// </summary>
        private void SetMarkersForSGChartImages()
        {
            for (int index = 0; index < m_ControlsAssistant.Controls.Count; index++)
            {
                AWBPopupNotification notification = new AWBPopupNotification(string.Format("Opening {0} image ({1} of {2})", m_ControlsAssistant.Controls[index].Description, index + 1, m_ControlsAssistant.Controls.Count), "AWB Initial Tuning Status", 2.5);

                // Create a copy of the sensor data
                var data = SensorData.TypedClone;

                // Use fixed bpp and packing information if post correction checkbox is checked
                if (true == m_ControlsAssistant.Controls[index].PostSimulationCheckBox.IsChecked)
                {
                    // Images marked post-simulation are read as 14 bits per pixel with MIPI
                    // packing rather than the sensor's own settings.
                    data.BPP = 14;
                    data.Pack = PackFormat.Mipi;
                }

                // Load the images based on the bpp and pack information
                var image = ChromatixImage.Load(m_ControlsAssistant.Controls[index].ImageFilePath,
                                                                    data,
                                                                    ImageDataFormat.BayerRaw,
                                                                    true);

                // Perform FOV calculations
                if (null != m_SGMarkers)
                {
                    ChromatixImageData imageData = image.GetFirstChromatixImageData();
                    var imageDataBitmap = image.GetFirstChromatixImageData().Bitmap;
                    // The 14 by 10 grid gives the 140 markers that ParseSGChartImages later
                    // requires.
                    imageData.SetMacbethCount(14, 10);
                    image.GetFirstChromatixImageData().Macbeth = m_SGMarkers;
                }

                // Show the image in the image viewer and update the marker locations
                ImageViewControl.ShowImageDialog(image, ImageMarkerType.Macbeth);
                m_SGMarkers = image.GetFirstChromatixImageData().Macbeth;

                // Store the image
                SGChartImages[index] = image;
            }
        }

        /// <summary>
        /// Runs on a background thread, so every read of a WPF control and every dialog goes
        /// through the dispatcher. For each chart it picks image data, either the loaded image
        /// itself or a simulation result. It then hands the markers to the worker service and
        /// blocks until Worker_DoneFunction reports back, so charts are processed one at a time.
        /// </summary>
        private void ParseSGChartImages()
        {
            try
            {
                int count = 0;
                AWBInitialTuningV2Controls[] imagesForSimulation = null;

                // Collect the images that have to be run through simulation
                Application.Current.Dispatcher.Invoke(new Action(() =>
                    imagesForSimulation = Array.FindAll(m_ControlsAssistant.Controls.ToArray(),
                                                        controls => false == controls.PostSimulationCheckBox.IsChecked)));

                // For each chart image
                for (int index = 0; index < m_ControlsAssistant.Controls.Count; index++)
                {
                    AWBInitialTuningV2Controls control = m_ControlsAssistant.Controls[index];

                    ImageData imageData = new ImageData();

                    if (null != SGChartImages[index])
                    {
                        imageData.Description = m_ControlsAssistant.Controls[index].Description;

                        ChromatixImageData imageDataFromSimulation = null;

                        bool useFOV = false;

                        // Check whether post correction checkbox is checked
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                           useFOV = m_ControlsAssistant.Controls[index].PostSimulationCheckBox.IsChecked.Value));

                        // Checked charts use the loaded image directly. Unchecked charts are first
                        // simulated with their metadata file and default CCT.
                        if (useFOV)
                        {
                            // Use FOV Macbeth from calibrated SG chart image
                            imageDataFromSimulation = SGChartImages[index].GetFirstChromatixImageData();
                        }
                        else // Run simulation
                        {
                            // Display count information
                            count++;
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                                 new AWBPopupNotification(string.Format("Starting simulation on {0} image ({1} of {2})" + Environment.NewLine + "(simulation takes ~1-2 minutes to complete)", control.Description, count, imagesForSimulation.Length), "AWB Initial Tuning Status", 3)));

                            // SetupAndRunSimulation returns null when no LSC module or BPS
                            // simulation config is available. The GetFirstChromatixImageData call
                            // on that result then throws and ends in the catch below.
                            imageDataFromSimulation = SetupAndRunSimulation(SGChartImages[index], control.MetadataFilePath, Constants.CCT[index]).GetFirstChromatixImageData();
                        }

                        // Get the FOV Macbeth from calibrated SG chart image
                        System.Windows.Rect[] markers = SGChartImages[index].GetFirstChromatixImageData().Macbeth;

                        // Exactly 140 markers, the 14 by 10 grid, are required. Any other count
                        // stops the run and names the count and chart in the message.
                        if (markers.Length == 140)
                        {
                            // Start calculating average RG and BG for 140 patches - offload to worker thread
                            m_FOVExtractionFailed = false;
                            // A new event for each image, so a signal from the previous image
                            // cannot release this wait early.
                            SingleImageFOVExtractionDoneEvent = new AutoResetEvent(false);
                            List<object> list = new List<object>();
                            list.Add(markers);
                            list.Add(imageDataFromSimulation);
                            list.Add(index);

                            Application.Current.Dispatcher.Invoke(new Action(() =>
                                Service.WorkerStart(this, 3, list, true)));

                            SingleImageFOVExtractionDoneEvent.WaitOne();
                            if (m_FOVExtractionFailed)
                            {
                                throw new Exception(string.Format("Error encountered while processing {0} image", imageData.Description));
                            }
                        }
                        else
                        {
                            throw new Exception(string.Format("{0} SG chart markers were obtained in the {1} image", markers.Length, imageData.Description));
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format("Error encountered while processing {0} image", imageData.Description));
                    }
                }

                // Indicate that extraction of RG and BG is complete from all the images
                AllImagesFOVExtractionDoneEvent.Set();
            }
            catch (Exception ex)
            {
                // Releases the computation thread, which then stops without computing.
                m_ParsingFailed = true;
                // The event is set even on failure, and the flag is written first, so the
                // computation thread wakes, sees the failure and returns without computing.
                AllImagesFOVExtractionDoneEvent.Set();

                Application.Current.Dispatcher.Invoke(new Action(() =>
                    MessageBox.Show(ex.Message, "Error")));

                Application.Current.Dispatcher.Invoke(new Action(() =>
                    MessageBox.Show("Initial Tuning is terminated", "Error")));

                Application.Current.Dispatcher.Invoke(new Action(() =>
                    buttonCalculate.IsEnabled = true));
            }
        }

        /// <summary>
        /// Shared by Calculate and the debug Run; each creates the event it waits on before starting it.
        /// </summary>
        private void PerformComputations()
        {
            try
            {
                // Wait till RG, BG extraction is done
                AllImagesFOVExtractionDoneEvent?.WaitOne();
                if (m_ParsingFailed)
                {
                    return;
                }

                // Set the dependencies for module execution
                SetDependenciesInComputationModule();

                Application.Current.Dispatcher.Invoke(new Action(() =>
                    new AWBPopupNotification("Updating reference points, triggers," + Environment.NewLine + "triangle gain adjust data etc...", "AWB Initial Tuning Status", 2.5)));
                // Perform transformation of geometry for reference points with dynamic
                Compute.TransformPoints();

                // Perform transformation of gains for clusters
                Compute.TransformGains();

                // Update the reference points in Chromatix file
                Compute.StoreAWBReferencePoints();

                // Update the Triangle Gain Adjust Data in Chromatix file
                Compute.UpdateTriangleGainAdjustData();

                // Update distance weight vector, triggers, semi major axis, semi minor axis
                Compute.StoreDistanceWeightVectorTriggers();

                // Update dual camera sync data
                Compute.UpdateDualCamSyncData();

                // Perform transition stuff and store it
                Compute.CalculateLuxIndexTriggers();

                Application.Current.Dispatcher.Invoke(new Action(() =>
                MessageBox.Show("Initial Tuning is now complete", "Success")));

                Application.Current.Dispatcher.Invoke(new Action(() =>
                    buttonCalculate.IsEnabled = true));
            }
            catch (Exception ex)
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                    MessageBox.Show(ex.Message, "Error")));

                Application.Current.Dispatcher.Invoke(new Action(() =>
                    MessageBox.Show("Initial Tuning is terminated", "Error")));

                Application.Current.Dispatcher.Invoke(new Action(() =>
                    buttonCalculate.IsEnabled = true));
            }
        }

        /// <summary>
        /// Passes m_ImageData as the only dependency. The count given to SetDependencies matches
        /// the list length, one.
        /// </summary>
        private void SetDependenciesInComputationModule()
        {
            int dependencyCount = 0;

            // Add the generated ImageProperties
            var properties = new List<object>();
            properties.Add(m_ImageData);
            ++dependencyCount;

            // Set dependencies 
            Compute.SetDependencies(dependencyCount, properties);
        }

        /// <summary>
        /// Runs the BPS simulation with the LSC module on the input image, after loading the
        /// chart's metadata XML and overriding its CCT. Returns null when there is no LSC module,
        /// no simulator or no BPS config.
        /// </summary>
        private ChromatixImage SetupAndRunSimulation(ChromatixImage inputImage, string metaXML, int cct)
        {
            ChromatixImage image = null;

            if (LSCModule != null)
            {
                Simulator simulator = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator;
                SimulationConfig config = simulator?.GetConfig(ParameterConfig.SelectorGroup.BPS);

                if (config != null)
                {
                    config.MetaConfig.ReadXML(metaXML);
                    config.MetaConfig.CCT = cct;
                    image = simulator.RunModule(inputImage, null, LSCModule);
                }
            }

            return image;
        }

        /// <summary>
        /// A null document yields 0, which PerformSanityCheckOnLuxIndex rejects as a reference.
        /// Parser exceptions reach the caller.
        /// </summary>
        private float GetBaseLuxIndex(XmlDocument doc, string filePath = null)
        {
            float luxIndex = 0;

            if (null != doc)
            {
                luxIndex = ConfigDataParserFactory.GetInstance(doc, AWBParameter, filePath).GetBaseLuxIndex();
            }

            return luxIndex;
        }

        private void UpdateReferenceLuxIndexLabel(float luxIndex)
        {
            labelReferenceLuxIndex.Content = null;
            // The cast truncates, so a base lux index of 250.9 is shown as 250.
            labelReferenceLuxIndex.Content = string.Format("Reference Lux Index: {0}", (int)luxIndex);
        }

        /// <summary>
        /// Accepts ".jpg" or ".jpeg" in any case, returning the full path, or null on cancel or
        /// another extension.
        /// </summary>
        private string CreateJPEGOpenFileDialog()
        {
            string fileName = null;

            // Create and configure an OpenFileDialog instance
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = "Image files (*.jpg, *.jpeg)|*.jpg;*.jpeg";

            // Get the dialog result
            if (true == dialog.ShowDialog())
            {
                string ext = Path.GetExtension(dialog.FileNames[0]).ToLower();

                // Ensure the extension is correct
                if ((".jpg" == ext) || (".jpeg" == ext))
                {
                    fileName = Path.GetFullPath(dialog.FileNames[0]);
                }
                else
                {
                    MessageBox.Show("Only JPEG images can be opened");
                }
            }

            return fileName;
        }

        /// <summary>
        /// Shows the errors of a configuration file in the list view. result ends true when any
        /// exception was caught, and only when none was is success reported.
        /// </summary>
        private void ValidateConfigDataFile()
        {
            bool result = false;

            // Clear previous items
            listViewValidationErrors.ItemsSource = new List<string>();

            try
            {
                // Load configuration data file and create its parser and generate output
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(textBoxValidation.Text);
                ConfigDataParserFactory.GetInstance(xmlDocument, AWBParameter, textBoxValidation.Text);
            }
            catch (ConfigDataFileValidationException ex)
            {
                // Extract the error list
                if (ex.Data.Count > 0)
                {
                    listViewValidationErrors.ItemsSource = ex.Data["Errors"] as List<string>;
                    MessageBox.Show(string.Format("Number of errors found - {0}", (ex.Data["Errors"] as List<string>).Count), "Error");
                }

                result = true;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a missing file or malformed XML, is listed as a
                // single error.
                listViewValidationErrors.ItemsSource = new List<string>() { ex.Message };
                MessageBox.Show(string.Format("Number of errors found - 1"), "Error");

                result = true;
            }

            if (!result)
            {
                MessageBox.Show("No errors were seen during the validation of the configuration data file", "Success");
            }
        }
        #endregion
    }
}
