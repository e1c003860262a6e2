/*
 * Builds or updates an AWB initial-tuning configuration XML file from SG chart RAW images, one per
 * illuminant row, plus per-row metadata files and a base lux index taken from a JPEG. On Generate,
 * the UI thread checks the inputs. In new mode it then copies an embedded default file to the
 * chosen path. It then shows every image for marker placement before two background threads start.
 * The parsing thread runs each image through LSCModule simulation where needed and hands its
 * markers to the worker service, whose Worker_WorkFunction averages RG/BG per marker into
 * m_ImageData; Worker_DoneFunction releases the thread through SingleImageFOVExtractionDoneEvent.
 * When all images are done, AllImagesFOVExtractionDoneEvent releases the generator thread, which
 * writes the file sections and, in new mode, opens the point editor. In edit mode, separate
 * buttons rewrite single sections directly on the UI thread, and chosen paths are saved in
 * Settings so they come back on the next start.
 */
using Microsoft.Win32;
using RALNOZA.WPF.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Xml;
using System.Windows.Threading;
using RalnoZa;
using ChromatixFramework;
using System.ComponentModel;
using ChromatixExtension.Modules.AutoTune;
using System.IO;
using ChromatixExtension.Modules.InitialTuningV2;
using System.Threading;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    /// <summary>
    /// Interaction logic for ConfigDataGenerator.xaml
    /// </summary>
    public partial class ConfigDataGenerator : UserControl, IWorkerCallback
    {
        /// <summary>
        /// Maps each row's text box, open button, metadata button, sanity check and post-simulation
        /// check box to one AWBInitialTuningV2Controls entry. The row order set in Initialize is
        /// the index shared by Constants.CCT, SGChartImages and m_ImageData.
        /// </summary>
        private AWBInitialTuningV2ControlsAssistant m_ControlsAssistant;

        /// <summary>
        /// Marker rectangles read back from the last image dialog. Each following image starts from
        /// them, so the user adjusts the grid instead of placing it again. Null until the first
        /// dialog has closed.
        /// </summary>
        private Rect[] m_SGMarkers;

        /// <summary>
        /// One entry per row, written by Worker_WorkFunction at the row index and read by the
        /// generator thread only after AllImagesFOVExtractionDoneEvent is set.
        /// </summary>
        private ImageData[] m_ImageData;

        /// <summary>
        /// Written by the parsing thread's catch and read by the generator thread after the
        /// all-images event, so it is volatile across the two threads.
        /// </summary>
        private volatile bool m_ParsingFailed;

        /// <summary>
        /// Set by Worker_DoneFunction when one image's worker run does not return OK, and read by
        /// the parsing thread once SingleImageFOVExtractionDoneEvent releases it.
        /// </summary>
        private volatile bool m_FOVExtractionFailed;

        /// <summary>
        /// Initialize must come after InitializeComponent because it reads the named row controls
        /// created from the XAML.
        /// </summary>
        public ConfigDataGenerator()
        {
            InitializeComponent();
            this.DataContext = this;

            this.radiobuttonNew.IsChecked = true;
            // Stays null when no project or scenario is loaded.
            this.SensorData = ChromatixMain.Instance.Project?.CurrentProjectScenario?.SensorData;

            this.Initialize();
        }

        /// <summary>
        /// The only module run by SetupAndRunSimulation; while it is null no simulation runs and
        /// that method returns null.
        /// </summary>
        public ISPBlockModule LSCModule { get; set; }

        /// <summary>
        /// Worker service that ParseSGChartImages starts with this control as the callback target.
        /// </summary>
        public IChromatixService Service { get; set; }

        /// <summary>
        /// Passed to every generator, parser and the point editor that this control creates.
        /// </summary>
        public Parameter AWBParameter { get; set; }

        private SensorData SensorData { get; set; }

        /// <summary>
        /// One loaded and marked image per row, filled on the UI thread by
        /// SetMarkersForSGChartImages and read by ParseSGChartImages.
        /// </summary>
        private ChromatixImage[] SGChartImages { get; set; }

        /// <summary>
        /// Kept in step with textBoxSource through textBoxSource_TextChanged; in new mode it names
        /// the output file, in edit mode an existing input file.
        /// </summary>
        private string ConfigDataFilePath { get; set; }

        /// <summary>
        /// Read from the chosen JPEG by the open button, the lux button or the base lux sanity
        /// check, and written to the file by UpdateBaseLuxIndex.
        /// </summary>
        private float BaseLuxIndex { get; set; }

        /// <summary>
        /// Created fresh for each image just before its worker starts; as an auto-reset event it
        /// lets exactly one wait through per Set.
        /// </summary>
        private AutoResetEvent SingleImageFOVExtractionDoneEvent { get; set; }

        /// <summary>
        /// Created for each Generate click and set exactly once by ParseSGChartImages, either after
        /// the last image or from its catch.
        /// </summary>
        private AutoResetEvent AllImagesFOVExtractionDoneEvent { get; set; }

        #region UI handlers
        #region Source UI handling

        /// <summary>
        /// Shared by every row's image text box; the assistant finds the row from the sender. The
        /// path is saved under a key made of Constants.ConfigSGImage plus the row description,
        /// which Initialize reads back on the next start.
        /// </summary>
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;

            AWBInitialTuningV2Controls Controls = this.m_ControlsAssistant.GetAWBInitialTuningV2Control(textBox);
            Controls.ImageFilePath = textBox.Text;
            Controls.SanityCheck.ImageFilePath = textBox.Text;

            Settings.Instance.SetValue<string>(null, null, Constants.Module, Constants.Category,
                Constants.ConfigSGImage + Controls.Description, textBox.Text);
        }

        /// <summary>
        /// A cancelled dialog or a rejected extension gives null and leaves the row unchanged.
        /// Setting ImageTextBox.Text also raises textBox_TextChanged, which stores the same path
        /// again.
        /// </summary>
        private void buttonOpenImage_Click(object sender, RoutedEventArgs e)
        {
            string filePath = this.CreateOpenFileDialog();

            if (filePath != null)
            {
                Button button = sender as Button;

                AWBInitialTuningV2Controls Controls = this.m_ControlsAssistant.GetAWBInitialTuningV2Control(button);
                Controls.ImageTextBox.Text = filePath;
                Controls.ImageFilePath = filePath;
                Controls.SanityCheck.ImageFilePath = filePath;

                Settings.Instance.SetValue<string>(null, null, Constants.Module, Constants.Category,
                    Constants.ConfigSGImage + Controls.Description, filePath);
            }
        }

        /// <summary>
        /// The metadata path is kept only in the row and its sanity check, with no text box, and is
        /// saved under a key made of Constants.ConfigMetadata plus the row description.
        /// </summary>
        private void buttonLoadMetadata_Click(object sender, RoutedEventArgs e)
        {
            string filePath = this.CreateOpenFileDialogForMetadata();

            if (filePath != null)
            {
                Button button = sender as Button;

                AWBInitialTuningV2Controls Controls = this.m_ControlsAssistant.GetAWBInitialTuningV2Control(button, true);
                Controls.MetadataFilePath = filePath;
                Controls.SanityCheck.MetadataFilePath = filePath;

                Settings.Instance.SetValue<string>(null, null, Constants.Module, Constants.Category,
                    Constants.ConfigMetadata + Controls.Description, filePath);
            }
        }

        /// <summary>
        /// Runs the three checks in order, config file, images, then base lux image, and stops at
        /// the first that fails. Each check shows its own message, so a failure is turned into
        /// ApplicationException, whose catch only re-enables the button without a second message
        /// box.
        /// </summary>
        private void buttonGenerate_Click(object sender, RoutedEventArgs e)
        {
            this.buttonGenerate.IsEnabled = false;
            // Tells the finally block whether background threads now own re-enabling the button.
            bool threadsStarted = false;

            try
            {
                if (!this.PerformSanityCheckOnConfigFileLocation())
                {
                    throw new ApplicationException();
                }

                if (!this.PerformSanityCheckOnSGChartImages())
                {
                    throw new ApplicationException();
                }

                if (!this.PerformSanityCheckOnBaseLuxIndexImage())
                {
                    throw new ApplicationException();
                }

                // A new event per run, so a Set left over from an earlier run cannot release this
                // run's generator thread early.
                AllImagesFOVExtractionDoneEvent = new AutoResetEvent(false);
                this.m_ParsingFailed = false;

                // Both branches start a parsing thread and a waiting thread and return right away.
                // The finally block below re-enables the button only when no background work was
                // started; otherwise the background threads re-enable it when they finish.
                if (true == this.radiobuttonNew.IsChecked)
                {
                    // Writes the default template to ConfigDataFilePath with FileMode.Create,
                    // replacing any existing file, before any image is shown.
                    this.GenerateNewConfigurationDataFile();
                    // Runs on the UI thread and opens one modal image dialog per row, so it
                    // returns only after every image has been marked.
                    this.SetMarkersForSGChartImages();

                    // Parsing runs off the UI thread because it blocks on events while the worker
                    // service and dispatcher calls run on the UI thread.
                    Thread parseThread = new Thread(new ThreadStart(this.ParseSGChartImages));
                    parseThread.Start();

                    Thread generateThread = new Thread(new ThreadStart(delegate ()
                    {
                        try
                        {
                            // When parsing failed, its catch has already shown the error and
                            // re-enabled the button, so this thread just returns.
                            this.AllImagesFOVExtractionDoneEvent.WaitOne();
                            if (this.m_ParsingFailed)
                            {
                                return;
                            }

                            // Source data from m_ImageData is written first; distance, lux and
                            // point data are then built from AWBParameter, and the base lux index
                            // set by the earlier sanity check is written last.
                            IAWBInitialTuningV2ConfigDataGenerator generator = ConfigDataGeneratorFactory.GetInstance(this.ConfigDataFilePath);
                            generator.UpdateProjectPath(ChromatixMain.Instance.Project.ProjectRoot);
                            generator.GenerateSourceData(this.m_ImageData);

                            // The popup is a UI element, so this background thread creates it
                            // through the dispatcher.
                            Application.Current.Dispatcher.Invoke(new Action(delegate ()
                            {
                                new AWBPopupNotification("Updating distance data, lux config data etc...", "AWB Config Data File Generation Status", 2.5);
                            }));

                            generator.GenerateDistanceData(this.AWBParameter);
                            generator.GenerateLuxConfigData(this.AWBParameter);
                            generator.GeneratePointConfigData(this.AWBParameter);

                            generator.UpdateBaseLuxIndex(this.BaseLuxIndex);

                            Application.Current.Dispatcher.Invoke(new Action(delegate ()
                            {
                                // The editor opens modally, so the success message and the
                                // re-enabled button only appear after it closes.
                                this.LaunchPointConfigDataEditor();
                                MessageBox.Show("A new configuration data file has been generated", "Success");
                                this.buttonGenerate.IsEnabled = true;
                            }));
                        }
                        catch (Exception ex)
                        {
                            Application.Current.Dispatcher.Invoke(new Action(delegate ()
                            {
                                MessageBox.Show(ex.Message, "Error");
                                this.buttonGenerate.IsEnabled = true;
                            }));
                        }
                    }));
                    generateThread.Start();
                    threadsStarted = true;
                }
                else if (true == this.radiobuttonEdit.IsChecked)
                {
                    // Edit mode copies no template; the sanity check has already required the
                    // input file to exist, and only source data and the project path are
                    // rewritten.
                    this.SetMarkersForSGChartImages();

                    Thread parseThread = new Thread(new ThreadStart(this.ParseSGChartImages));
                    parseThread.Start();

                    Thread generateThread = new Thread(new ThreadStart(delegate ()
                    {
                        try
                        {
                            this.AllImagesFOVExtractionDoneEvent.WaitOne();
                            if (this.m_ParsingFailed)
                            {
                                return;
                            }

                            IAWBInitialTuningV2ConfigDataGenerator generator = ConfigDataGeneratorFactory.GetInstance(this.ConfigDataFilePath);
                            // Unlike new mode, the project path is written after the source data
                            // here.
                            generator.GenerateSourceData(this.m_ImageData);
                            generator.UpdateProjectPath(ChromatixMain.Instance.Project.ProjectRoot);

                            Application.Current.Dispatcher.Invoke(new Action(delegate ()
                            {
                                MessageBox.Show("Source configuration data update done", "Success");
                                this.buttonGenerate.IsEnabled = true;
                            }));
                        }
                        catch (Exception ex)
                        {
                            Application.Current.Dispatcher.Invoke(new Action(delegate ()
                            {
                                MessageBox.Show(ex.Message, "Error");
                                this.buttonGenerate.IsEnabled = true;
                            }));
                        }
                    }));
                    generateThread.Start();
                    threadsStarted = true;
                }
            }
            catch (ApplicationException)
            {
                // The failing check has already shown its message.
                this.buttonGenerate.IsEnabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
                this.buttonGenerate.IsEnabled = true;
            }
            finally
            {
                // Covers failures before any thread started, such as a template copy or marker
                // step that throws.
                if (!threadsStarted)
                {
                    this.buttonGenerate.IsEnabled = true;
                }
            }
        }
        #endregion

        #region Point UI handling

        /// <summary>
        /// Switches labels and panels between modes; edit mode shows panelOther and panelLuxConfig,
        /// which hold the single-section buttons.
        /// </summary>
        private void radiobutton_Checked(object sender, RoutedEventArgs e)
        {
            if (true == this.radiobuttonNew.IsChecked)
            {
                this.labelFile.Content = "Output File:";
                this.buttonGenerate.Content = "Generate New Configuration File";
                this.panelSourceData.Header = "SG chart image in lightbox";
                this.panelSourceData.IsExpanded = true;
                this.panelOther.Visibility = Visibility.Collapsed;
                this.panelLuxConfig.Visibility = Visibility.Collapsed;
            }
            else if (true == this.radiobuttonEdit.IsChecked)
            {
                this.labelFile.Content = "Input File:";
                this.buttonGenerate.Content = "Generate Source Configuration";
                this.panelSourceData.Header = "Source Data (SG chart image in lightbox)";
                this.panelSourceData.IsExpanded = false;
                this.panelOther.Visibility = Visibility.Visible;
                this.panelLuxConfig.Visibility = Visibility.Visible;
            }

            // Clearing on every switch keeps a file picked in one mode from being used in the
            // other, where its meaning differs.
            this.textBoxSource.Text = this.ConfigDataFilePath = null;
        }

        /// <summary>
        /// New mode fixes the file name to AWBInitialTuningConfigurationData.xml inside the chosen
        /// folder. Edit mode loads the picked file and compares the project path stored in it with
        /// the current project root.
        /// </summary>
        private void buttonSource_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (true == this.radiobuttonNew.IsChecked)
                {
                    FolderBrowser folderBrowserDialog = new FolderBrowser();
                    folderBrowserDialog.Title = "Select the folder for saving the generated configuration data file";

                    if (folderBrowserDialog.ShowDialog() == true)
                    {
                        this.ConfigDataFilePath = folderBrowserDialog.Directory + @"\AWBInitialTuningConfigurationData.xml";
                    }
                }
                else if (true == this.radiobuttonEdit.IsChecked)
                {
                    this.ConfigDataFilePath = this.CreateOpenFileDialogForConfigData();

                    XmlDocument doc = new XmlDocument();
                    doc.Load(this.ConfigDataFilePath);

                    object projectPath = ConfigDataParserFactory.GetInstance(doc, this.AWBParameter).GetProjectPath();

                    // A non-string or empty project path in the file raises no warning, and
                    // neither does a path equal to the current project root.
                    string projectPathFromInputFile = projectPath as string;
                    if (!string.IsNullOrEmpty(projectPathFromInputFile) &&
                        !projectPathFromInputFile.Equals(ChromatixMain.Instance.Project.ProjectRoot))
                    {
                        MessageBoxResult userResponse = MessageBox.Show("The specified configuration data file has been generated from a different project - " +
                            Environment.NewLine + Environment.NewLine + "Project: " + projectPathFromInputFile + Environment.NewLine + Environment.NewLine +
                            "Are you sure you want to edit this file with data from the current project?",
                            "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning);

                        // Answering No drops the chosen file, so the text box keeps its earlier
                        // content.
                        if (MessageBoxResult.No == userResponse)
                        {
                            this.ConfigDataFilePath = null;
                        }
                    }
                }

                // Keeps the old text when no path was set; otherwise shows the new path, which
                // flows back into ConfigDataFilePath through textBoxSource_TextChanged.
                this.textBoxSource.Text = (null == this.ConfigDataFilePath ? this.textBoxSource.Text : this.ConfigDataFilePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Rewrites only the distance section of the existing file on the UI thread, then stamps
        /// the current project root into it.
        /// </summary>
        private void buttonDistance_Click(object sender, RoutedEventArgs e)
        {
            if (this.PerformSanityCheckOnConfigFileLocation())
            {
                try
                {
                    IAWBInitialTuningV2ConfigDataGenerator generator = ConfigDataGeneratorFactory.GetInstance(this.ConfigDataFilePath);
                    generator.GenerateDistanceData(this.AWBParameter);
                    generator.UpdateProjectPath(ChromatixMain.Instance.Project.ProjectRoot);

                    MessageBox.Show("Distance configuration data update done", "Success");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }

        /// <summary>
        /// Rewrites the lux section; the base lux index is updated too, but only when a JPEG path
        /// is present in the text box.
        /// </summary>
        private void buttonLux_Click(object sender, RoutedEventArgs e)
        {
            if (this.PerformSanityCheckOnConfigFileLocation())
            {
                try
                {
                    IAWBInitialTuningV2ConfigDataGenerator generator = ConfigDataGeneratorFactory.GetInstance(this.ConfigDataFilePath);
                    generator.GenerateLuxConfigData(this.AWBParameter);

                    if (!string.IsNullOrWhiteSpace(this.textBoxBaseLuxIndex.Text))
                    {
                        // The lux index is read again from the text box path, so a hand-typed path
                        // is honoured here.
                        this.BaseLuxIndex = AWBCommon.GetAWBLuxIndexFromJPEGImage(this.textBoxBaseLuxIndex.Text);
                        generator.UpdateBaseLuxIndex(this.BaseLuxIndex);
                    }

                    generator.UpdateProjectPath(ChromatixMain.Instance.Project.ProjectRoot);

                    MessageBox.Show("Lux configuration data update done", "Success");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }

        /// <summary>
        /// The editor is modal, and its Closing handler validates the index points before the
        /// window may close.
        /// </summary>
        private void buttonEditIndexPoints_Click(object sender, RoutedEventArgs e)
        {
            if (this.PerformSanityCheckOnConfigFileLocation())
            {
                try
                {
                    this.LaunchPointConfigDataEditor();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }

        /// <summary>
        /// Typing a path by hand sets the file path just as the browse button does.
        /// </summary>
        private void textBoxSource_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.ConfigDataFilePath = this.textBoxSource.Text;
        }

        /// <summary>
        /// The lux index is read before the label and text box change, so a JPEG that fails to read
        /// leaves the earlier path and value in place.
        /// </summary>
        private void buttonOpenBaseLuxIndex_Click(object sender, RoutedEventArgs e)
        {
            string filePath = this.CreateJPEGOpenFileDialog();

            if (filePath != null)
            {
                try
                {
                    this.BaseLuxIndex = AWBCommon.GetAWBLuxIndexFromJPEGImage(filePath);

                    this.labelBaseLuxIndex.Content = string.Format("Lux Index: {0}", this.BaseLuxIndex);
                    this.textBoxBaseLuxIndex.Text = filePath;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }

        /// <summary>
        /// The sanity check re-reads the lux index from the text box, so BaseLuxIndex matches the
        /// current text before it is written.
        /// </summary>
        private void buttonBaseLuxIndex_Click(object sender, RoutedEventArgs e)
        {
            if (this.PerformSanityCheckOnBaseLuxIndexImage())
            {
                try
                {
                    IAWBInitialTuningV2ConfigDataGenerator generator = ConfigDataGeneratorFactory.GetInstance(this.ConfigDataFilePath);
                    generator.UpdateBaseLuxIndex(this.BaseLuxIndex);
                    generator.UpdateProjectPath(ChromatixMain.Instance.Project.ProjectRoot);

                    MessageBox.Show("Base lux index update done", "Success");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }

        /// <summary>
        /// The editor opens modally after the point data is generated; the project path is written
        /// only once the editor has closed.
        /// </summary>
        private void buttonGeneratePoints_Click(object sender, RoutedEventArgs e)
        {
            if (this.PerformSanityCheckOnConfigFileLocation())
            {
                try
                {
                    IAWBInitialTuningV2ConfigDataGenerator generator = ConfigDataGeneratorFactory.GetInstance(this.ConfigDataFilePath);
                    generator.GeneratePointConfigData(this.AWBParameter);
                    this.LaunchPointConfigDataEditor();
                    generator.UpdateProjectPath(ChromatixMain.Instance.Project.ProjectRoot);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }
        #endregion
        #endregion

        #region Private methods
        /// <summary>
        /// Re-reads the file from disk when the editor closes and validates the index points;
        /// answering No sets Cancel so the window stays open for corrections.
        /// </summary>
        private void PointConfigDataEditorWindow_Closing(object sender, CancelEventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(this.ConfigDataFilePath);

            if (!ConfigDataParserFactory.GetInstance(doc, this.AWBParameter).AreIndexPointsValid())
            {
                MessageBoxResult userResponse = MessageBox.Show("Invalid entries detected in the configuration data file. Are you sure you want to exit?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (MessageBoxResult.No == userResponse)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Registers the seven rows in a fixed order, D75, D65, D50, CW, TL84, A and H. Row i takes
        /// Constants.CCT[i] as its default CCT, and that same index is used again when simulating.
        /// The saved image and metadata paths are then restored for each row.
        /// </summary>
        private void Initialize()
        {
            this.m_ControlsAssistant = new AWBInitialTuningV2ControlsAssistant();
            this.m_ControlsAssistant.Add(this.textBoxD75, this.buttonOpenD75, this.buttonD75Metadata,
                this.sanityD75, this.checkBoxD75, "D75");
            this.m_ControlsAssistant.Add(this.textBoxD65, this.buttonOpenD65, this.buttonD65Metadata,
                this.sanityD65, this.checkBoxD65, "D65");
            this.m_ControlsAssistant.Add(this.textBoxD50, this.buttonOpenD50, this.buttonD50Metadata,
                this.sanityD50, this.checkBoxD50, "D50");
            this.m_ControlsAssistant.Add(this.textBoxCW, this.buttonOpenCW, this.buttonCWMetadata,
                this.sanityCW, this.checkBoxCW, "CW");
            this.m_ControlsAssistant.Add(this.textBoxTL84, this.buttonOpenTL84, this.buttonTL84Metadata,
                this.sanityTL84, this.checkBoxTL84, "TL84");
            this.m_ControlsAssistant.Add(this.textBoxA, this.buttonOpenA, this.buttonAMetadata,
                this.sanityA, this.checkBoxA, "A");
            this.m_ControlsAssistant.Add(this.textBoxH, this.buttonOpenH, this.buttonHMetadata,
                this.sanityH, this.checkBoxH, "H");

            for (int index = 0; index < this.m_ControlsAssistant.Controls.Count; index++)
            {
                this.m_ControlsAssistant.Controls[index].SanityCheck.DefaultCCT = Constants.CCT[index];

                string imagePath = Settings.Instance.GetValue<string>(null, null, Constants.Module, Constants.Category,
                    Constants.ConfigSGImage + this.m_ControlsAssistant.Controls[index].Description, null);
                // Setting the text raises textBox_TextChanged, which also fills the row's
                // ImageFilePath and writes the same value back to Settings.
                this.m_ControlsAssistant.Controls[index].ImageTextBox.Text = imagePath;

                string metadataPath = Settings.Instance.GetValue<string>(null, null, Constants.Module, Constants.Category,
                    Constants.ConfigMetadata + this.m_ControlsAssistant.Controls[index].Description, null);
                this.m_ControlsAssistant.Controls[index].MetadataFilePath = metadataPath;
                this.m_ControlsAssistant.Controls[index].SanityCheck.MetadataFilePath = metadataPath;
            }

            // Both arrays hold one slot per row and are indexed by row position.
            this.SGChartImages = new ChromatixImage[this.m_ControlsAssistant.Controls.Count];
            this.m_ImageData = new ImageData[this.m_ControlsAssistant.Controls.Count];
        }

        /// <summary>
        /// Returns the full path, or null on cancel; the extension is checked again because a name
        /// typed into the dialog can bypass the filter.
        /// </summary>
        private string CreateOpenFileDialogForMetadata()
        {
            string fileName = null;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "XML files (*.xml)|*.xml";

            if (true == openFileDialog.ShowDialog())
            {
                string extension = Path.GetExtension(openFileDialog.FileNames[0]).ToLower();
                if (extension == ".xml")
                {
                    fileName = Path.GetFullPath(openFileDialog.FileNames[0]);
                }
                else
                {
                    MessageBox.Show("Only XML images can be opened");
                }
            }

            return fileName;
        }

        /// <summary>
        /// Same pattern as the metadata dialog, accepting only .raw names in any letter case.
        /// </summary>
        private string CreateOpenFileDialog()
        {
            string fileName = null;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "RAW files (*.raw)|*.raw";

            if (true == openFileDialog.ShowDialog())
            {
                string extension = Path.GetExtension(openFileDialog.FileNames[0]).ToLower();
                if (extension == ".raw")
                {
                    fileName = Path.GetFullPath(openFileDialog.FileNames[0]);
                }
                else
                {
                    MessageBox.Show("Only RAW images can be opened");
                }
            }

            return fileName;
        }

        /// <summary>
        /// No extension check here; PerformSanityCheckOnConfigFileLocation rejects names not ending
        /// in .xml before any generation.
        /// </summary>
        private string CreateOpenFileDialogForConfigData()
        {
            string fileName = null;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "XML files (*.xml)|*.xml";
            openFileDialog.Title = "Select the configuration data file";

            if (true == openFileDialog.ShowDialog())
            {
                fileName = Path.GetFullPath(openFileDialog.FileNames[0]);
            }

            return fileName;
        }

        /// <summary>
        /// Accepts both .jpg and .jpeg, compared in lower case.
        /// </summary>
        private string CreateJPEGOpenFileDialog()
        {
            string fileName = null;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.Filter = "Image files (*.jpg, *.jpeg)|*.jpg;*.jpeg";

            if (true == dlg.ShowDialog())
            {
                var extension = Path.GetExtension(dlg.FileNames[0]).ToLower();
                if (extension == ".jpg" || extension == ".jpeg")
                {
                    fileName = Path.GetFullPath(dlg.FileNames[0]);
                }
                else
                {
                    MessageBox.Show("Only JPEG images can be opened");
                }
            }

            return fileName;
        }

        /// <summary>
        /// Walks every path from ImageFilePaths in order and stops at the first bad one, so every
        /// row needs an existing .raw file. FilePathCounter pairs the path with its row
        /// description, carried in the inner exception and shown as the message caption.
        /// </summary>
        private bool PerformSanityCheckOnSGChartImages()
        {
            bool sanityCheckResult = true;
            try
            {
                int FilePathCounter = 0;
                foreach (string filePath in this.m_ControlsAssistant.ImageFilePaths)
                {
                    if (!string.IsNullOrEmpty(filePath))
                    {
                        if (File.Exists(filePath))
                        {
                            if (!filePath.ToLower().EndsWith(".raw"))
                            {
                                throw new Exception("Only RAW images can be specified as input",
                                    new Exception(this.m_ControlsAssistant.Descriptions[FilePathCounter]));
                            }
                        }
                        else
                        {
                            throw new Exception("Image file specified does not exist",
                                new Exception(this.m_ControlsAssistant.Descriptions[FilePathCounter]));
                        }
                    }
                    else
                    {
                        throw new Exception("Image file location is not specified",
                            new Exception(this.m_ControlsAssistant.Descriptions[FilePathCounter]));
                    }

                    FilePathCounter++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException.Message);
                sanityCheckResult = false;
            }

            return sanityCheckResult;
        }

        /// <summary>
        /// New mode needs only a name ending in .xml, since the file is created later; edit mode
        /// also needs the file to exist. When neither mode is checked the check passes. The inner
        /// exception's message becomes the caption.
        /// </summary>
        private bool PerformSanityCheckOnConfigFileLocation()
        {
            bool sanityCheckResult = true;
            try
            {
                if (true == this.radiobuttonNew.IsChecked)
                {
                    if (!string.IsNullOrEmpty(this.ConfigDataFilePath))
                    {
                        if (!this.ConfigDataFilePath.ToLower().EndsWith(".xml"))
                        {
                            throw new Exception("Only XML files can be specified as input",
                                new Exception("Configuration Data File Error"));
                        }
                    }
                    else
                    {
                        throw new Exception("File location is not specified",
                            new Exception("Configuration Data File Error"));
                    }
                }
                else if (true == this.radiobuttonEdit.IsChecked)
                {
                    if (!string.IsNullOrEmpty(this.ConfigDataFilePath))
                    {
                        if (File.Exists(this.ConfigDataFilePath))
                        {
                            if (!this.ConfigDataFilePath.ToLower().EndsWith(".xml"))
                            {
                                throw new Exception("Only XML files can be specified as input",
                                    new Exception("Configuration Data File Error"));
                            }
                        }
                        else
                        {
                            throw new Exception("File specified does not exist",
                                new Exception("Configuration Data File Error"));
                        }
                    }
                    else
                    {
                        throw new Exception("File location is not specified",
                            new Exception("Configuration Data File Error"));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException.Message);
                sanityCheckResult = false;
            }

            return sanityCheckResult;
        }

        /// <summary>
        /// Only rejects a blank path; any error from reading the JPEG is caught here too, with
        /// "Error" as the caption when it has no inner exception. On success it also sets
        /// BaseLuxIndex, which the generator thread later writes.
        /// </summary>
        private bool PerformSanityCheckOnBaseLuxIndexImage()
        {
            bool sanityCheckResult = true;
            try
            {
                if (!string.IsNullOrWhiteSpace(this.textBoxBaseLuxIndex.Text))
                {
                    this.BaseLuxIndex = AWBCommon.GetAWBLuxIndexFromJPEGImage(this.textBoxBaseLuxIndex.Text);
                }
                else
                {
                    throw new Exception("File location is not specified",
                            new Exception("Base Lux Index File Path"));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException?.Message ?? "Error");
                sanityCheckResult = false;
            }

            return sanityCheckResult;
        }

        /// <summary>
        /// Copies the embedded default configuration resource byte for byte into
        /// ConfigDataFilePath, creating or truncating that file.
        /// </summary>
        private void GenerateNewConfigurationDataFile()
        {
            var defaultConfigData = this.GetType().Assembly.GetManifestResourceStream(Constants.DefaultConfigurationFilePath);
            using (var output = new FileStream(this.ConfigDataFilePath, FileMode.Create, FileAccess.ReadWrite))
            {
                defaultConfigData.CopyTo(output);
            }
        }

        /// <summary>
        /// For each row in order, loads the RAW image as Bayer data and shows it modally for
        /// Macbeth marker placement, then keeps the image in SGChartImages. Rows marked
        /// post-simulation are loaded as 14-bit packed data.
        /// </summary>
        private void SetMarkersForSGChartImages()
        {
            for (int index = 0;
                index < this.m_ControlsAssistant.Controls.Count;
                index++)
            {
                new AWBPopupNotification(
                    string.Format("Opening {0} image ({1} of {2})", this.m_ControlsAssistant.Controls[index].Description, index + 1, this.m_ControlsAssistant.Controls.Count),
                    "AWB Config Data File Generation Status", 2.5);

                // Each row works on TypedClone of the project sensor data, and only the
                // post-simulation rows change BPP and Pack on it.
                SensorData sensorData = this.SensorData.TypedClone;
                if (true == this.m_ControlsAssistant.Controls[index].PostSimulationCheckBox.IsChecked)
                {
                    sensorData.BPP = 14;
                    sensorData.Pack = PackFormat.Packed;
                }

                ChromatixImage inputImage = ChromatixImage.Load(
                    this.m_ControlsAssistant.Controls[index].ImageFilePath,
                    sensorData,
                    ImageDataFormat.Bayer,
                    true);

                if (null != this.m_SGMarkers)
                {
                    ChromatixImageData imageData = inputImage.GetFirstChromatixImageData();

                    var dummyBmp = inputImage.GetFirstChromatixImageData().Bitmap;
                    // Sets up a 14 by 10 grid, which gives the 140 markers that ParseSGChartImages
                    // requires, before applying the previous image's rectangles.
                    imageData.SetMacbethCount(14, 10);
                    inputImage.GetFirstChromatixImageData().Macbeth = this.m_SGMarkers;
                }

                // The dialog is modal; once it closes, the possibly moved markers are read back
                // and kept for the next row.
                ImageViewControl.ShowImageDialog(inputImage, ImageMarkerType.Macbeth);
                this.m_SGMarkers = inputImage.GetFirstChromatixImageData().Macbeth;

                this.SGChartImages[index] = inputImage;
            }
        }

        /// <summary>
        /// Runs on the parsing thread. For each row it uses the loaded image as it is when
        /// post-simulation is checked, otherwise it simulates it. It then checks the marker count
        /// and starts the worker, waiting for that image to finish before moving on. Any failure
        /// sets m_ParsingFailed, releases the generator thread and reports the error on the UI
        /// thread.
        /// </summary>
        private void ParseSGChartImages()
        {
            try
            {
                int SimulationCounter = 0;

                int NoOfControls = this.m_ControlsAssistant.Controls.Count;

                Array imagesForSimulation = null;
                // Check boxes belong to the UI thread, so every read of them goes through the
                // dispatcher.
                Application.Current.Dispatcher.Invoke(new Action(delegate ()
                {
                    // Keeps rows whose box is unchecked, false and not null, so a null state is
                    // not counted. For example, with 7 rows and 2 checked, Length is 5, which
                    // appears as the total in the simulation messages.
                    imagesForSimulation = Array.FindAll(this.m_ControlsAssistant.Controls.ToArray(), delegate (AWBInitialTuningV2Controls x)
                    {
                        bool? check = x.PostSimulationCheckBox.IsChecked;
                        if (true == check)
                        {
                            return false;
                        }
                        return check.HasValue;
                    });
                }));

                for (int index = 0; index < NoOfControls; index++)
                {
                    AWBInitialTuningV2Controls control = this.m_ControlsAssistant.Controls[index];

                    ImageData imageData = new ImageData();

                    ChromatixImage inputImage = this.SGChartImages[index];
                    if (null != inputImage)
                    {
                        imageData.Description = this.m_ControlsAssistant.Controls[index].Description;

                        ChromatixImageData processedImageData = null;

                        bool CheckBoxValue = false;
                        Application.Current.Dispatcher.Invoke(new Action(delegate ()
                        {
                            // Read again for each row on the UI thread; a checked box means the
                            // image is used without simulation.
                            CheckBoxValue = (bool)this.m_ControlsAssistant.Controls[index].PostSimulationCheckBox.IsChecked;
                        }));

                        if (CheckBoxValue)
                        {
                            processedImageData = inputImage.GetFirstChromatixImageData();
                        }
                        else
                        {
                            // Counts only the simulated rows, so the messages read 1 of 5, 2 of 5
                            // and so on, instead of using the row index.
                            SimulationCounter++;

                            Application.Current.Dispatcher.Invoke(new Action(delegate ()
                            {
                                new AWBPopupNotification(
                                    string.Format("Starting simulation on {0} image ({1} of {2})" + Environment.NewLine +
                                    "(simulation takes ~1-2 minutes to complete)", control.Description, SimulationCounter, imagesForSimulation.Length),
                                    "AWB Initial Tuning Status", 3);
                            }));

                            // Passes the row's metadata file and Constants.CCT[index], the same
                            // CCT Initialize gave that row's sanity check.
                            processedImageData = this.SetupAndRunSimulation(
                                inputImage,
                                control.MetadataFilePath,
                                Constants.CCT[index])
                                .GetFirstChromatixImageData();
                        }

                        // Markers come from the loaded image, so the grid placed in the dialog is
                        // applied to the simulated output as well.
                        Rect[] Markers = inputImage.GetFirstChromatixImageData().Macbeth;
                        // 140 matches the 14 x 10 grid that SetMarkersForSGChartImages sets up.
                        // Any other count aborts the run, and the catch below then releases the
                        // generator thread.
                        if (140 == Markers.Length)
                        {
                            this.m_FOVExtractionFailed = false;
                            this.SingleImageFOVExtractionDoneEvent = new AutoResetEvent(false);

                            // The order must match the casts in Worker_WorkFunction: the markers,
                            // then the image data, then the row index. The 3 passed with them is
                            // the intParam that function checks.
                            List<object> args = new List<object>();
                            args.Add(Markers);
                            args.Add(processedImageData);
                            args.Add(index);

                            // Needed as the worker function is invoking the progress call back on the UI thread
                            // As progress is called, the controls on the UI thread are disabled for user interaction
                            // Once the progress callback is completed the UI controls are again enabled for user interaction
                            // But the current thread we are operating on is not the UI thread
                            // This ends up throwing a cross thread invalid operation exception
                            Application.Current.Dispatcher.Invoke(new Action(delegate ()
                            {
                               this.Service.WorkerStart(this, 3, args, true);
                            }));

                            // Blocks this background thread until Worker_DoneFunction reports
                            // a result, so the images are processed one at a time and m_ImageData
                            // is complete before the final Set.
                            this.SingleImageFOVExtractionDoneEvent.WaitOne();
                            if (this.m_FOVExtractionFailed)
                            {
                                throw new Exception(string.Format("Error encountered while processing {0} image", imageData.Description));
                            }
                        }
                        else
                        {
                            throw new Exception(string.Format("{0} SG chart markers were obtained in the {1} image", Markers.Length, imageData.Description));
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format("Error encountered while processing {0} image", imageData.Description));
                    }
                }

                // Signalled after every image has been processed, or on failure by the catch
                // below; the generator thread waits on this before it reads m_ImageData.
                this.AllImagesFOVExtractionDoneEvent.Set();
            }
            catch (Exception ex)
            {
                this.m_ParsingFailed = true;
                this.AllImagesFOVExtractionDoneEvent.Set();

                Application.Current.Dispatcher.Invoke(new Action(delegate ()
                {
                    MessageBox.Show(ex.Message, ex.InnerException?.Message ?? "Error");
                    this.buttonGenerate.IsEnabled = true;
                }));
            }
        }

        /// <summary>
        /// Returns null when LSCModule is null or no simulator or config is available. Otherwise it
        /// loads the metadata XML into MetaConfig, then overrides its CCT with the row's value, so
        /// the row CCT wins over any value in the file, and runs only LSCModule on the input image.
        /// </summary>
        public ChromatixImage SetupAndRunSimulation(ChromatixImage inputImage, string metaXML, int cct)
        {
            ChromatixImage resultImage = null;

            if (null != this.LSCModule)
            {
                Simulator simulator = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator;
                SimulationConfig config = simulator?.GetConfig((ParameterConfig.SelectorGroup)1);

                if (null != config)
                {
                    // Configure the simulation metadata by reading from an xml stored in a location on disk
                    config.MetaConfig.ReadXML(metaXML);
                    config.MetaConfig.CCT = (float)cct;

                    // execute the simulation
                    resultImage = simulator.RunModule(inputImage, null, this.LSCModule);
                }
            }

            return resultImage;
        }

        public void LaunchPointConfigDataEditor()
        {
            // A 1200 by 800 modal window centred on the main window; its Closing handler validates
            // the index points in the file.
            QWindow window = new QWindow();

            window.Width = 1200;
            window.Height = 800;
            window.Title = "Point Configuration Data Editor";
            window.Owner = Application.Current.MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Closing += new CancelEventHandler(this.PointConfigDataEditorWindow_Closing);

            // The editor is given the current file path, so it shows whatever the generator calls
            // before it have already written.
            PointConfigDataEditor PointConfigDataEditor = new PointConfigDataEditor(this.ConfigDataFilePath, this.AWBParameter);
            window.Content = PointConfigDataEditor;

            // All shown callers run on the UI thread, where Invoke runs the delegate at once;
            // ShowDialog then blocks until the editor closes.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action((delegate
            {
                window.ShowDialog();
            })));
        }
        #endregion

        #region IWorkerCallback Members
        /// <summary>
        /// Handles only intParam 3 with a list argument; anything else returns Abort. For each
        /// marker index found in Constants.ValidMarkerIndices it averages R/G, B/G and the raw
        /// channels over that rectangle and appends the results. Markers whose calculation fails
        /// are skipped. The row's ImageData is then stored at its index in m_ImageData.
        /// </summary>
        public WorkerResult Worker_WorkFunction(IWorkerService oWService, uint intParam, object objectParam)
        {
            WorkerResult hResult = WorkerResult.Abort; //0 == Pass. 1 == Error

            List<object> args = objectParam as List<object>;
            if (args != null && intParam == 3)  //Get FOV
            {
                ChromatixImageProperties chromatixProperties = null;

                ImageData imageData = new ImageData();
                float r_g = 0.0f;
                float b_g = 0.0f;
                int Red_int = 0;
                int Green_int = 0;
                int Blue_int = 0;

                Rect[] Markers = args[0] as Rect[];

                ChromatixImageData CloneImageData = args[1] as ChromatixImageData;

                int Index = (int)args[2];

                for (int i = 0; i < Markers.Length; i++)
                {
                    if (Constants.ValidMarkerIndices.Contains(i))
                    {
                        Rect roi = new Rect(Markers[i].X,
                                           Markers[i].Y,
                                           Markers[i].Width,
                                           Markers[i].Height);

                        if (CloneImageData.CalculateAverageRGAndBGOfFOV(roi, out chromatixProperties))
                        {
                            r_g = chromatixProperties.AvgRG;
                            b_g = chromatixProperties.AvgBG;
                            // The casts truncate the channel averages toward zero, so 123.9
                            // becomes 123.
                            Red_int = (int)chromatixProperties.AvgR;
                            Green_int = (int)chromatixProperties.AvgG;
                            Blue_int = (int)chromatixProperties.AvgB;

                            Point pointData = new Point(r_g, b_g);
                            ChannelData channelData = new ChannelData(Red_int, Green_int, Blue_int);

                            imageData.AverageRGBG.Add(pointData);
                            imageData.ChannelData.Add(channelData);
                        }
                    }

                    // Integer math over all markers, skipped ones included: with 140 markers, i =
                    // 69 gives (70 * 100) / 140 = 50 percent.
                    int percentageCompleted = ((i + 1) * 100) / Markers.Length;
                    oWService.WorkerProgress(
                        percentageCompleted,
                        "AWB Config Data File Generation Status",
                        string.Format("Calculating RG and BG values from each marker in the {0} image", Constants.SGCharts[Index]),
                        false,
                        false);
                }

                // Each row writes only its own slot, and rows run one after another, so no two
                // workers write m_ImageData at the same time.
                this.m_ImageData[Index] = imageData;

                hResult = WorkerResult.OK;
            }

            return hResult;
        }

        /// <summary>
        /// Takes no action on clicks from the worker service.
        /// </summary>
        public void Worker_ClickFunction(IWorkerService oWService, uint intParam, object objectParam, WorkerResult result)
        {
        }

        /// <summary>
        /// Releases the parsing thread waiting on SingleImageFOVExtractionDoneEvent. On failure the
        /// event is also set with m_FOVExtractionFailed marked, so that thread aborts the
        /// generation.
        /// </summary>
        public void Worker_DoneFunction(IWorkerService oWService, uint intParam, object objectParam, WorkerResult result)
        {
            // Any result other than OK, including the Abort that Worker_WorkFunction returns for
            // unexpected arguments, counts as failure.
            if (WorkerResult.OK == result)
            {
                this.SingleImageFOVExtractionDoneEvent.Set();
            }
            else
            {
                this.m_FOVExtractionFailed = true;
                this.SingleImageFOVExtractionDoneEvent.Set();
            }
        }
        #endregion
    }
}
