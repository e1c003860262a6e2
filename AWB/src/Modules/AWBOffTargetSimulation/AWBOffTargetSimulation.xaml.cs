/*
 * Provides a WPF control that runs off-target AWB simulation on one JPEG or on every JPEG in a
 * folder. Dialog handlers and the validators fill a shared set of path properties; the validators
 * must run before a run starts, because they copy the textbox values into those properties and set
 * paths that no dialog sets. A single-image run calls the simulator directly on the UI thread and
 * shows a metadata viewer and a summary box. A multi-image run passes its paths to the service
 * worker, which simulates each file, writes CSV rows and updates progress. IsAWBSimulationRunning
 * is raised inside the worker and cleared when it finishes, and while it is raised a single-image
 * run is refused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using RalnoZa;
using ChromatixFramework;
using AWBSimulationWrapper;
using ChromatixFramework.AWBSimulation;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.AWBOffTargetSimulation
{
    /// <summary>
    /// Off-target AWB simulation.
    /// 
    /// Features provided
    /// -----------------
    /// Single Image AWB simulation:- 
    /// Run AWB on the off-target for a single JPEG containing the
    /// AWB debug data. It supports both the EXIF and the XML container as the
    /// debug data source.
    /// 
    /// Multi Image AWB simulation:-
    /// Runs off-target AWB simulation for a folder containing JPEG images
    /// and writes the output for each image to a CSV file.
    /// </summary>
    public partial class AWBOffTargetSimulation : System.Windows.Controls.UserControl, IWorkerCallback
    {
        /* ================================================================================
         * Construction
         * ================================================================================ */

        // ------------------------------------------------------------------------------------------------------------
        // Name: AWBOffTargetSimulation()
        // Desc: Constructor 
        // ------------------------------------------------------------------------------------------------------------
        public AWBOffTargetSimulation(IChromatixService service) {
            // InitializeComponent creates the named controls, so it must run before the textboxes
            // and checkbox below are touched.
            InitializeComponent();

            // Bindings in the XAML resolve against this control itself.
            DataContext = this;
            Service = service;
            
            // The validator reads the CSV path from this textbox, not from OutputFilePath, so this
            // appdata default is used unless the user picks another folder.
            textBoxMultiLogFile.Text = DefaultOutputFilePath;
            // Like the CSV path, this default is only used once logging is enabled and
            // IsCoreAWBLogFileInputSane reads the textbox.
            textBoxCoreAWBLogFile.Text = DefaultCoreAWBLogFilePath;

            // A single-image run is allowed until a worker run sets this flag.
            IsAWBSimulationRunning = false;
            // Setting IsChecked from code does not raise the Click event, so
            // IsCoreAWBLoggingEnabled keeps its default of false until the user clicks the box.
            checkBoxCoreLogs.IsChecked = false;

            // Set up the appdata folder holding the default output files
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + AWBCommon.AWB_APPDATA_FOLDER_PATH);
        }

        /* ================================================================================
         * Accessors
         * ================================================================================ */
        private IChromatixService Service {
            get;
            set;
        }
        /// <summary>
        /// Set by the DLL dialog and set again by IsAWBDLLInputSane from the textbox, so the
        /// textbox text is what a run uses.
        /// </summary>
        private String AWBDLLPath {
            get;
            set;
        }
        /// <summary>
        /// Set only during validation, from the AWB DLL path with the AWB DLL name replaced by the
        /// wrapper DLL name, so the wrapper must sit beside the AWB DLL.
        /// </summary>
        private String AWBSimWrapperDLLPath {
            get;
            set;
        }
        /// <summary>
        /// Set by the tuning dialog and again by IsTuningDataFileInputSane once the file passes the
        /// refPtV1 check.
        /// </summary>
        private String TuningDataFilePath {
            get;
            set;
        }
        /// <summary>
        /// Holds the single image. It is also passed to GetRichAPIConfiguration so the rich API
        /// reads the same JPEG.
        /// </summary>
        private String ImagePath {
            get;
            set;
        }
        /// <summary>
        /// Set during validation; GetListOfJPEGImagesForSimulation enumerates this folder.
        /// </summary>
        private String ImagesFolderPath {
            get;
            set;
        }
        /// <summary>
        /// Stays null while logging is off; the single run passes this value to the simulator as it
        /// stands.
        /// </summary>
        private String CoreAWBLogFilePath {
            get;
            set;
        }
        /// <summary>
        /// Only the checkbox click handler changes this; it gates both the log validator and the
        /// log header written before a single run.
        /// </summary>
        private bool IsCoreAWBLoggingEnabled {
            get;
            set;
        }
        /// <summary>
        /// The worker reads this property for the CSV path instead of getting it through the
        /// argument list, so validation must have set it.
        /// </summary>
        private String OutputFilePath {
            get;
            set;
        }
        /// <summary>
        /// Set only by IsOutputFolderSane from the textbox; the output folder button writes only
        /// the textbox.
        /// </summary>
        private String OutputFolderPath {
            get;
            set;
        }
        /// <summary>
        /// Plain string concatenation, so AWB_APPDATA_FOLDER_PATH must carry its own leading and
        /// trailing separators.
        /// </summary>
        private String DefaultOutputFilePath {
            get {
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + AWBCommon.AWB_APPDATA_FOLDER_PATH + AWBCommon.AWB_MULTI_IMAGE_SIMULATION_FILE_NAME;
            }
        }
        private String DefaultCoreAWBLogFilePath {
            get {
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + AWBCommon.AWB_APPDATA_FOLDER_PATH + AWBCommon.CORE_AWB_LOG_FILE_NAME;
            }
        }
        /// <summary>
        /// Created fresh by each worker run and closed at the end of the loop, on an exception, or
        /// on cancel.
        /// </summary>
        private AWBCSVHelper CSV {
            get;
            set;
        }
        /// <summary>
        /// Each Are...InputsSane method resets this to a header line, and each failing check
        /// appends one labelled entry.
        /// </summary>
        private String ErrorMessage {
            get;
            set;
        }
        /// <summary>
        /// Holds the most recent result; the summary reads it for the final gain line, and the
        /// worker overwrites it for each image.
        /// </summary>
        private AWBSimulationOutput AWBSimulationOutput {
            get;
            set;
        }
        /// <summary>
        /// Raised inside Worker_WorkFunction and cleared in Worker_DoneFunction, whatever the
        /// result.
        /// </summary>
        private bool IsAWBSimulationRunning {
            get;
            set;
        }

        #region Event Handlers

        /* ------------------------------------------------------------------------------------------------------------
         * Name: buttonAWBDLL_Click()
         * Desc: Select AWB DLL file using FileDialog  
         * ------------------------------------------------------------------------------------------------------------ */
        private void buttonAWBDLL_Click(object sender, RoutedEventArgs e)
        {
            // Null means the dialog was cancelled or the DLL was rejected, and then the textbox
            // keeps its previous text.
            String filePath = CreateAWBDLLOpenFileDialog();

            if (null != filePath)
            {
                AWBDLLPath = filePath;
                textBoxAWBDLL.Text = AWBDLLPath;
            }
        }

        /* ------------------------------------------------------------------------------------------------------------
         * Name: buttonTuning_Click()
         * Desc: Select tuning data file using FileDialog  
         * ------------------------------------------------------------------------------------------------------------ */
        private void buttonTuning_Click(object sender, RoutedEventArgs e) {
            String filePath = CreateTuningDataOpenFileDialog();

            if (null != filePath) {
                TuningDataFilePath = filePath;
                textBoxTuning.Text = TuningDataFilePath;
            }
        }

        /* ------------------------------------------------------------------------------------------------------------
         * Name: buttonOutputFolder_Click()
         * Desc: Select output folder using FolderBrowser  
         * ------------------------------------------------------------------------------------------------------------ */
        private void buttonOutputFolder_Click(object sender, RoutedEventArgs e) {
            // Only the textbox is updated here; OutputFolderPath is taken from it later by
            // IsOutputFolderSane.
            FolderBrowser dlg = new FolderBrowser();
            dlg.Title = "Select the folder for storing the output files";

            if (dlg.ShowDialog()) {
                textBoxOutputFolder.Text = dlg.Directory;
            }
        }

        /* ------------------------------------------------------------------------------------------------------------
         * Name: buttonSingleImage_Click()
         * Desc: Select JPEG image file using FileDialog  
         * ------------------------------------------------------------------------------------------------------------ */
        private void buttonSingleImage_Click(object sender, RoutedEventArgs e)
        {
            String filePath = CreateImageOpenFileDialog();

            if (null != filePath) {
                ImagePath = filePath;
                textBoxSingleImage.Text = ImagePath;
            }
        }

        /* ------------------------------------------------------------------------------------------------------------
         * Name: buttonCoreAWBLogFile_Click()
         * Desc: Select output folder for storing core AWB logs using FolderBrowser  
         * ------------------------------------------------------------------------------------------------------------ */
        private void buttonCoreAWBLogFile_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowser dlg = new FolderBrowser();
            dlg.Title = "Select the folder for storing the core AWB log file";

            if (dlg.ShowDialog()) {
                // The fixed log file name is appended to the chosen folder, for example folder\
                // followed by CORE_AWB_LOG_FILE_NAME.
                CoreAWBLogFilePath = dlg.Directory + @"\" + AWBCommon.CORE_AWB_LOG_FILE_NAME;
                textBoxCoreAWBLogFile.Text = CoreAWBLogFilePath;
            }
        }

        /* ------------------------------------------------------------------------------------------------------------
         * Name: checkBoxCoreLogs_Clicked()
         * Desc: Core AWB logs can be stored only if the checkbox is checked  
         * ------------------------------------------------------------------------------------------------------------ */
        private void checkBoxCoreLogs_Clicked(object sender, RoutedEventArgs e)
        {
            // IsChecked is a bool?, so comparing it with true treats a null (indeterminate) state
            // as unchecked.
            if (true == checkBoxCoreLogs.IsChecked) {
                textBoxCoreAWBLogFile.IsEnabled = true;
                buttonCoreAWBLogFile.IsEnabled = true;
                IsCoreAWBLoggingEnabled = true;
            } else {
                textBoxCoreAWBLogFile.IsEnabled = false;
                buttonCoreAWBLogFile.IsEnabled = false;
                // Clearing the path means a later single run gives the simulator a null log path.
                CoreAWBLogFilePath = null;
                IsCoreAWBLoggingEnabled = false;
            }
        }

        /* ------------------------------------------------------------------------------------------------------------
         * Name: buttonMultiImage_Click()
         * Desc: Select folder containing JPEG images using FolderBrowser  
         * ------------------------------------------------------------------------------------------------------------ */
        private void buttonMultiImage_Click(object sender, RoutedEventArgs e) {
            FolderBrowser dlg = new FolderBrowser();
            dlg.Title = "Select the folder containing the JPEG files for multi-image AWB simulation";

            if (dlg.ShowDialog()) {
                ImagesFolderPath = dlg.Directory;
                textBoxMultiImage.Text = ImagesFolderPath;
            }
        }

        /* ------------------------------------------------------------------------------------------------------------
         * Name: buttonMultiLogFile_Click()
         * Desc: Select folder for the output file using FolderBrowser  
         * ------------------------------------------------------------------------------------------------------------ */
        private void buttonMultiLogFile_Click(object sender, RoutedEventArgs e) {
            FolderBrowser dlg = new FolderBrowser();
            dlg.Title = "Select the folder for storing the multi-image AWB simulation output file";

            if (dlg.ShowDialog()) {
                // The CSV file name is fixed; only its folder can be chosen.
                OutputFilePath = dlg.Directory + @"\" + AWBCommon.AWB_MULTI_IMAGE_SIMULATION_FILE_NAME;
                textBoxMultiLogFile.Text = OutputFilePath;
            }
        }

        /* ------------------------------------------------------------------------------------------------------------
         * Name: buttonSingleRun_Click()
         * Desc: Start single image AWB simulation 
         * ------------------------------------------------------------------------------------------------------------ */
        private void buttonSingleRun_Click(object sender, RoutedEventArgs e)
        {
            // Stops a direct simulation from running while a worker run is in progress.
            if (!IsAWBSimulationRunning) {
                // Validation copies the textbox values into the path properties read just below,
                // including AWBSimWrapperDLLPath and OutputFolderPath, so it must come first.
                if (AreSingleImageSimulationInputsSane()) {
                    AWBSimulation oAWBSIM = new AWBSimulation(Service.Session.ParameterConfig);

                    oAWBSIM.AWBDLL = AWBDLLPath;
                    oAWBSIM.JPGFile = ImagePath;
                    oAWBSIM.SimWrapperDLL = AWBSimWrapperDLLPath;
                    oAWBSIM.TuningData = TuningDataFilePath;
                    oAWBSIM.OutputFolderPath = OutputFolderPath;
                    oAWBSIM.CoreAWBLogFilePath = CoreAWBLogFilePath;
                    // The cast needs IsChecked to hold a value; a null state would throw here.
                    oAWBSIM.DisableOTPCompensation = (bool)disableOTP.IsChecked;
                    // The rich API settings are tied to this image's path.
                    oAWBSIM.RichAPIConfiguration = GetRichAPIConfiguration(ImagePath);

                    // Simulate blocks the UI thread, so a wait cursor is shown and the previous
                    // one is restored afterwards.
                    Cursor oldCursor = Mouse.OverrideCursor;
                    Mouse.OverrideCursor = Cursors.Wait;

                    // Prepare a new core AWB log file for this AWB simulation
                    if (IsCoreAWBLoggingEnabled) {
                        // Opening with append set to false empties any earlier log, so each run
                        // starts with its own timestamp and image header.
                        using (StreamWriter writer = new StreamWriter(CoreAWBLogFilePath, false)) {
                            writer.WriteLine(DateTime.Now + Environment.NewLine);
                            writer.WriteLine("Image: " + ImagePath + Environment.NewLine);
                        }
                    }

                    // Simulate returns null on failure, and LastError then holds the reason shown
                    // below.
                    AWBSimulationOutput = oAWBSIM.Simulate();
                    Mouse.OverrideCursor = oldCursor;

                    if (AWBSimulationOutput != null) {
                        byte[] byteAWBDebugDataXML = oAWBSIM.AWBDebugData;
                        // The viewer window and the summary text both use this single parse of the
                        // debug data.
                        IMetadata metadata = MetadataManager.Instance.Parse(byteAWBDebugDataXML);

                        MetadataViewerWindow metadataViwerWindow = new MetadataViewerWindow(metadata, Path.GetFileNameWithoutExtension(ImagePath));
                        metadataViwerWindow.Show();

                        // Can return null when the metadata is not XML, and then the box shows no
                        // summary.
                        String strAWBSimOutput = GetEssentialAWBSimulationOutputInfo(metadata);
                        
                        AWBMessageBox awbMessageBox = new AWBMessageBox("AWB Simulation Output", 600, 280);
                        awbMessageBox.Text = strAWBSimOutput;
                        // The extra log path line needs a taller message box.
                        if (IsCoreAWBLoggingEnabled) {
                            awbMessageBox.Text = strAWBSimOutput + Environment.NewLine + Environment.NewLine + "Core AWB Log File: " + CoreAWBLogFilePath;
                            awbMessageBox.Height = 340;
                        }
                        awbMessageBox.Show();

                    } else {
                        MessageBox.Show(oAWBSIM.LastError, "Error");
                    }
                } else {
                    MessageBox.Show(ErrorMessage, "Error");
                }
            } else {
                MessageBox.Show("Single-Image AWB Simulation cannot be invoked while Multi-Image AWB Simulation is running", "Info");
            }
        }

        /* ------------------------------------------------------------------------------------------------------------
         * Name: buttonMultiRun_Click()
         * Desc: Start multi image AWB simulation 
         * ------------------------------------------------------------------------------------------------------------ */
        private void buttonMultiRun_Click(object sender, RoutedEventArgs e) {
            // Validation fills the path properties packed below and builds ErrorMessage if it
            // fails.
            if (AreMultiImageSimulationInputsSane()) {
                // Returns null when no JPEG is found, and then nothing is started or shown.
                List<String> listOfJPEGFiles = GetListOfJPEGImagesForSimulation();

                if (listOfJPEGFiles != null) {
                    // The order of entries is a contract with Worker_WorkFunction, which reads
                    // them back by index 0 to 5.
                    List<Object> list = new List<Object>();

                    list.Add((Object)AWBDLLPath);
                    list.Add((Object)AWBSimWrapperDLLPath);
                    list.Add((Object)TuningDataFilePath);
                    list.Add((Object)OutputFolderPath);
                    list.Add((Object)listOfJPEGFiles);
                    // No image is given here; the worker sets JPGFileName on this one object for
                    // each file.
                    list.Add((Object)GetRichAPIConfiguration(null));

                    ChromatixMain.Log("Starting multi-image AWB simulation...");
                    // The worker calls back into Worker_WorkFunction, Worker_ClickFunction on
                    // cancel, and Worker_DoneFunction when it finishes.
                    Service.WorkerStart(this, 0, (Object)list, true);
                }
            } else {
                MessageBox.Show(ErrorMessage, "Error");
            }
        }

        #endregion

        #region File Selection

        private String CreateAWBDLLOpenFileDialog()
        {
            String strFilePath = null;
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Multiselect = false;
            dlg.Filter = "DLL files (*.dll)|*.dll";
            dlg.Title = "Select the AWB DLL to be used for simulation (x64 only)";

            if (true == dlg.ShowDialog()) {
                // Multiselect is off, so the first file name is the only one.
                strFilePath = Path.GetFullPath(dlg.FileNames[0]);
                
                // The name test is a substring match on the full path, and the wrapper is looked
                // for by replacing that substring, so it must sit in the same folder.
                if (!strFilePath.Contains(Constants.AWB_DLL_NAME)) {
                    strFilePath = null;
                    MessageBox.Show("Selected DLL is not an AWB DLL (" + Constants.AWB_DLL_NAME + ")", "Error");
                }
                else if(!File.Exists(strFilePath.Replace(Constants.AWB_DLL_NAME, Constants.AWB_SIM_WRAPPER_DLL_NAME)))
                {
                    strFilePath = null;
                    MessageBox.Show("AWB Simulation Wrapper DLL (" + Constants.AWB_SIM_WRAPPER_DLL_NAME + ") not found inside the AWB DLL folder", "Error");
                }
            }

            return strFilePath;
        }

        private String CreateTuningDataOpenFileDialog() {
            String strFilePath = null;

            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Multiselect = false;
            dlg.Filter = "BIN files (*.bin)|*.bin";
            dlg.Title = "Select the .bin file containing the tuning information";

            if (true == dlg.ShowDialog()) {
                strFilePath = Path.GetFullPath(dlg.FileNames[0]);

                // A tuning binary is accepted only if its module info can be read and lists a
                // symbol whose type name is refPtV1.
                ParameterBinaryFileFormat.ModuleSymbolInfo[] moduleSymbolInfo = new ParameterBinaryFileFormat(Service.Session.ParameterConfig).ReadModuleInfo(strFilePath);
                if (null == moduleSymbolInfo || Array.FindIndex(moduleSymbolInfo, x => x.TypeName == "refPtV1") < 0) {
                    strFilePath = null;
                    MessageBox.Show("The .bin file specified is not a valid tuning binary", "Error");
                }
            }

            return strFilePath;
        }

        private String CreateImageOpenFileDialog()
        {
            String strFilePath = null;
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Multiselect = false;
            dlg.Filter = "Image files (*.jpg, *.jpeg)|*.jpg;*.jpeg";
            dlg.Title = "Select the JPEG file containing metadata information";

            if (true == dlg.ShowDialog())
            {
                strFilePath = Path.GetFullPath(dlg.FileNames[0]);
                // The filter can be bypassed by typing a name, so the extension is checked again;
                // lowering it lets ".JPG" pass.
                string strFileExtension = Path.GetExtension(dlg.FileNames[0]).ToLower();

                if ((strFileExtension == ".jpg") || (strFileExtension == ".jpeg")) {
                    strFilePath = Path.GetFullPath(dlg.FileNames[0]);
                } else {
                    strFilePath = null;
                    MessageBox.Show("Only JPEG images can be opened", "Error");
                }
            }

            return strFilePath;
        }
        #endregion

        #region File Verification

        /// <summary>
        /// The non-short-circuit &amp; runs every check, so all problems are reported together; an
        /// empty DLL box and a missing image give two entries.
        /// </summary>
        private bool AreSingleImageSimulationInputsSane() {
            bool retVal = true;
            ErrorMessage = "Please fix the following error(s) before trying again - " + Environment.NewLine + Environment.NewLine;

            retVal = retVal & IsAWBDLLInputSane(textBoxAWBDLL);
            retVal = retVal & IsTuningDataFileInputSane(textBoxTuning);
            retVal = retVal & IsOutputFolderSane();
            retVal = retVal & IsJPEGImageInputSane();
            retVal = retVal & IsCoreAWBLogFileInputSane();

            return retVal;
        }

        private bool AreMultiImageSimulationInputsSane() {
            bool retVal = true;
            ErrorMessage = "Please fix the following error(s) before trying again - " + Environment.NewLine +  Environment.NewLine;

            retVal = retVal & IsAWBDLLInputSane(textBoxAWBDLL);
            retVal = retVal & IsTuningDataFileInputSane(textBoxTuning);
            retVal = retVal & IsOutputFolderSane();
            retVal = retVal & IsJPEGFolderInputSane();
            retVal = retVal & IsOutputFileInputSane();

            return retVal;
        }

        private bool IsAWBDLLInputSane(ParameterTextbox textBox)
        {
            bool retVal = false;

            // Only an exactly empty string is caught here; blank text falls through to
            // File.Exists, which fails, and reports "does not exist".
            if (String.Empty != textBox.Text)
            {
                string awbDLL = textBox.Text;

                if (File.Exists(awbDLL))
                {
                    if (awbDLL.Contains(Constants.AWB_DLL_NAME)) {
                        // Replace changes every occurrence of the AWB DLL name in the path, folder
                        // names included.
                        string awbSimWrapperDLL = awbDLL.Replace(Constants.AWB_DLL_NAME, Constants.AWB_SIM_WRAPPER_DLL_NAME);
                        if (File.Exists(awbSimWrapperDLL)) {
                            AWBDLLPath = awbDLL;
                            AWBSimWrapperDLLPath = awbSimWrapperDLL;
                            retVal = true;
                        } else {
                            ErrorMessage += "AWB DLL:   " + "AWB Simulation Wrapper DLL (" + Constants.AWB_SIM_WRAPPER_DLL_NAME + ") not found inside the AWB DLL folder" + Environment.NewLine + Environment.NewLine;
                        }
                    }
                    else
                    {
                        ErrorMessage += "AWB DLL:   " + "DLL specified is not an AWB DLL (" + Constants.AWB_DLL_NAME + ")" + Environment.NewLine + Environment.NewLine;
                    }
                }
                else
                {
                    ErrorMessage += "AWB DLL:   " + "File specified does not exist" + Environment.NewLine + Environment.NewLine;
                }
            }
            else
            {
                ErrorMessage += "AWB DLL:   " + "No file is specified" + Environment.NewLine + Environment.NewLine;
            }

            return retVal;
        }

        private bool IsTuningDataFileInputSane(ParameterTextbox textBox) {
            bool retVal = false;

            if (String.Empty != textBox.Text) {
                string tuningDataFile = textBox.Text;

                if (File.Exists(tuningDataFile)) {
                    // The suffix test is case-sensitive, so a ".BIN" file is rejected here.
                    if (tuningDataFile.EndsWith(".bin")) {
                        ParameterBinaryFileFormat.ModuleSymbolInfo[] moduleSymbolInfo = new ParameterBinaryFileFormat(Service.Session.ParameterConfig).ReadModuleInfo(tuningDataFile);
                        if ((null != moduleSymbolInfo) && (Array.FindIndex(moduleSymbolInfo, x => x.TypeName == "refPtV1") >= 0)) {
                            TuningDataFilePath = tuningDataFile;
                            retVal = true;
                        } else {
                            ErrorMessage += "Tuning Data File:   " + "The .bin file specified is not a valid tuning binary" + Environment.NewLine + Environment.NewLine;
                        }
                    } else {
                        ErrorMessage += "Tuning Data File:   " + "File specified is not a '.bin' file" + Environment.NewLine + Environment.NewLine;
                    }
                } else {
                    ErrorMessage += "Tuning Data File:   " + "File specified does not exist" + Environment.NewLine + Environment.NewLine;
                }
            } else {
                ErrorMessage += "Tuning Data File:   " + "No file is specified" + Environment.NewLine + Environment.NewLine;
            }

            return retVal;
        }

        /// <summary>
        /// Unlike the other checks, this one treats whitespace-only text as unspecified.
        /// </summary>
        private bool IsOutputFolderSane() {
            bool retVal = false;

            if (!String.IsNullOrWhiteSpace(textBoxOutputFolder.Text)) {
                if (Directory.Exists(textBoxOutputFolder.Text)) {
                    OutputFolderPath = textBoxOutputFolder.Text;
                    retVal = true;
                } else {
                    ErrorMessage += "Output Folder:   " + "Specified output folder is not a directory" + Environment.NewLine + Environment.NewLine;
                }
            } else {
                ErrorMessage += "Output Folder:   " + "Output folder is not specified" + Environment.NewLine + Environment.NewLine;
            }

            return retVal;
        }

        private bool IsJPEGImageInputSane()
        {
            bool retVal = false;

            if (String.Empty != textBoxSingleImage.Text)
            {
                string jpegFile = textBoxSingleImage.Text;

                if (File.Exists(jpegFile))
                {
                    // Only these four casings are accepted, so a mixed case such as ".Jpg" is
                    // reported as not a JPEG.
                    if (jpegFile.EndsWith(".jpeg") || jpegFile.EndsWith(".jpg") || jpegFile.EndsWith(".JPEG") || jpegFile.EndsWith(".JPG"))
                    {
                        ImagePath = jpegFile;
                        retVal = true;
                    }
                    else
                    {
                        ErrorMessage += "Image:   " + "File specified is not a JPEG file" + Environment.NewLine + Environment.NewLine;
                    }
                }
                else
                {
                    ErrorMessage += "Image:   " + "File specified does not exist" + Environment.NewLine + Environment.NewLine;
                }
            }
            else
            {
                ErrorMessage += "Image:   " + "No file is specified" + Environment.NewLine + Environment.NewLine;
            }

            return retVal;
        }

        private bool IsJPEGFolderInputSane() {
            bool retVal = false;

            if (String.Empty != textBoxMultiImage.Text) {
                string jpegFolder = textBoxMultiImage.Text;

                if (Directory.Exists(jpegFolder)) {
                    // One matching file is enough for the folder to pass; the full list is built
                    // later by GetListOfJPEGImagesForSimulation.
                    string[] jpegFiles = Directory.GetFiles(jpegFolder);
                    if (null != jpegFiles) {
                        foreach (String jpegFile in jpegFiles) {
                            if (jpegFile.EndsWith(".jpeg") || jpegFile.EndsWith(".jpg") || jpegFile.EndsWith(".JPEG") || jpegFile.EndsWith(".JPG")) {
                                retVal = true;
                                break;
                            }
                        }

                        if (!retVal) {
                            ErrorMessage += "Images:   " + "No JPEG images were detected in the folder specified" + Environment.NewLine + Environment.NewLine;
                        } else {
                            ImagesFolderPath = jpegFolder;
                        }
                    }
                } else {
                    ErrorMessage += "Images:   " + "Directory specified does not exist" + Environment.NewLine + Environment.NewLine;
                }
            } else {
                ErrorMessage += "Images:   " + "No folder is specified" + Environment.NewLine + Environment.NewLine;
            }

            return retVal;
        }

        private bool IsOutputFileInputSane() {
            bool retVal = false;
            
            if (String.Empty != textBoxMultiLogFile.Text) {
                string outputFile = textBoxMultiLogFile.Text;

                try {
                    // Only all-lower or all-upper ".csv" is accepted.
                    if (outputFile.EndsWith(".csv") || outputFile.EndsWith(".CSV")) {
                        if (!File.Exists(outputFile)) {
                            // Creating the file up front shows the path is writable; an invalid
                            // path or denied access throws, and the catch below reports it.
                            using (StreamWriter sw = File.CreateText(outputFile)) {
                                // Get the absolute path for the newly created file
                                textBoxMultiLogFile.Text = Path.GetFullPath(outputFile);
                            }
                            OutputFilePath = textBoxMultiLogFile.Text;
                            retVal = true;
                        } else {
                            // An existing CSV is accepted only if it can be opened exclusively,
                            // that is, no other program holds it.
                            if (!IsMultiImageSimulationCSVFileOpen(outputFile)) {
                                OutputFilePath = outputFile;
                                retVal = true;
                            } else {
                                ErrorMessage += "Output File:   " + "File specified is open in another application" + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    } else {
                        ErrorMessage += "Output File:   " + "File specified is not a CSV (.csv) file" + Environment.NewLine + Environment.NewLine;
                    }
                } catch (Exception e) {
                    ErrorMessage += "Output File:   " + e.Message + Environment.NewLine + Environment.NewLine;
                }
            } else {
                ErrorMessage += "Output File:   " + "No file is specified" + Environment.NewLine + Environment.NewLine;
            }

            return retVal;
        }

        private bool IsCoreAWBLogFileInputSane() {
            bool retVal = false;

            if (IsCoreAWBLoggingEnabled) {
                if (String.Empty != textBoxCoreAWBLogFile.Text) {
                    string outputFile = textBoxCoreAWBLogFile.Text;

                    try {
                        // Only a lowercase ".txt" suffix is accepted.
                        if (outputFile.EndsWith(".txt")) {
                            if (!File.Exists(outputFile)) {
                                using (StreamWriter sw = File.CreateText(outputFile)) {
                                    // Get the absolute path for the newly created file
                                    textBoxCoreAWBLogFile.Text = Path.GetFullPath(outputFile);
                                }
                            }

                            // An existing log file is accepted as it is; the single run truncates
                            // it before simulating.
                            CoreAWBLogFilePath = textBoxCoreAWBLogFile.Text;
                            retVal = true;
                        } else {
                            ErrorMessage += "Core AWB Log File:   " + "File specified is not a text (.txt) file" + Environment.NewLine + Environment.NewLine;
                        }
                    } catch (Exception e) {
                        ErrorMessage += "Core AWB Log File:   " + e.Message + Environment.NewLine + Environment.NewLine;
                    }
                } else {
                    ErrorMessage += "Core AWB Log File:   " + "No file is specified" + Environment.NewLine + Environment.NewLine;
                }
            } else {
                // With logging off there is nothing to check, so the check passes.
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Returns true only when an exclusive read open throws an IOException, which a sharing
        /// violation does; other exceptions reach the caller's catch.
        /// </summary>
        private bool IsMultiImageSimulationCSVFileOpen(String filePath) {
            bool retVal = false;

            FileInfo fileInfo = new FileInfo(filePath);
            if (null != fileInfo) {
                FileStream stream = null;
                try {
                    stream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.None);
                } catch (IOException) {
                    retVal = true;
                } finally {
                    if (null != stream) {
                        stream.Close();
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns null rather than an empty list when no file matches, and keeps the order that
        /// Directory.GetFiles returns.
        /// </summary>
        private List<String> GetListOfJPEGImagesForSimulation() {
            List<String> listOfJPEGFiles = null;

            string[] jpegFiles = Directory.GetFiles(ImagesFolderPath);
            if (null != jpegFiles) {
                foreach (String jpegFile in jpegFiles) {
                    if ((jpegFile.EndsWith(".jpg")) || (jpegFile.EndsWith(".jpeg")) || (jpegFile.EndsWith(".JPG")) || (jpegFile.EndsWith(".JPEG"))) {
                        if (null == listOfJPEGFiles) {
                            listOfJPEGFiles = new List<String>();
                        }
                        listOfJPEGFiles.Add(jpegFile);
                    }
                }
            }

            return listOfJPEGFiles;
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// The checkbox decides Enable; the data source is EXIF when radioEXIF is checked and XML
        /// otherwise.
        /// </summary>
        private AWBRichAPIConfiguration GetRichAPIConfiguration(String imagePath) {
            AWBRichAPIConfiguration richAPIConfiguration = new AWBRichAPIConfiguration();

            richAPIConfiguration.Enable = (true == checkBoxRichAPI.IsChecked);
            richAPIConfiguration.DataSource = (true == radioEXIF.IsChecked) ? AWBRichAPIConfiguration.ExternalDataSource.EXIF : AWBRichAPIConfiguration.ExternalDataSource.XML;
            richAPIConfiguration.JPGFileName = imagePath;

            return richAPIConfiguration;
        }

        /// <summary>
        /// Builds the summary text only for XML metadata; a missing section or a value that fails
        /// to parse just drops those lines, so the result may be partial or null.
        /// </summary>
        private String GetEssentialAWBSimulationOutputInfo(IMetadata metadata) {
            String retVal = null;
            float gainR = 1.0f;
            float gainG = 1.0f;
            float gainB = 1.0f;

            if (null != metadata) {
                if (MetadataFormat.XML == metadata.Format) {
                    if (null != metadata.Sections) {
                        // Read AGW output
                        MetadataObject section = Array.Find(metadata.Sections, x => x.Name == "AWB AGWData");
                        if (null != section) {
                            try {
                                float rgRatio, bgRatio, cct;
                                // SGW
                                rgRatio = Single.Parse(section["Simple Average Point"]["R/G Ratio"].Value.ToString());
                                bgRatio = Single.Parse(section["Simple Average Point"]["B/G Ratio"].Value.ToString());
                                cct = Single.Parse(section["Simple Average CCT"].Value.ToString());
                                // "n3" gives three decimals and "n0" a whole number with group
                                // separators; for example 0.5 becomes "0.500" and 5000.4 becomes
                                // "5,000" under an English culture.
                                retVal = "SGW:                        Decision = {" + rgRatio.ToString("n3") + ", " + bgRatio.ToString("n3") + "}    CCT = " + cct.ToString("n0");
                                
                                // WGW
                                rgRatio = Single.Parse(section["Weighted Average Point"]["R/G Ratio"].Value.ToString());
                                bgRatio = Single.Parse(section["Weighted Average Point"]["B/G Ratio"].Value.ToString());
                                cct = Single.Parse(section["Weighted Average CCT"].Value.ToString());
                                retVal += Environment.NewLine + Environment.NewLine + "AGW:                        Decision = {" + rgRatio.ToString("n3") + ", " + bgRatio.ToString("n3") + "}    CCT = " + cct.ToString("n0");
                            } catch {
                                //do nothing
                            }
                        }

                        // Triangle Gain Values
                        section = Array.Find(metadata.Sections, x => x.Name == "AWB TriangleGainAdjust");
                        // If this section is missing or fails to parse, the gains keep their 1.0
                        // defaults.
                        if (null != section) {
                            try {
                                gainR = Single.Parse(section["Adjusted Gain"]["Red"].Value.ToString());
                                gainG = Single.Parse(section["Adjusted Gain"]["Green"].Value.ToString());
                                gainB = Single.Parse(section["Adjusted Gain"]["Blue"].Value.ToString());
                            } catch {
                                //do nothing
                            }
                        }

                        // current frame decision
                        section = Array.Find(metadata.Sections, x => x.Name == "AWB CurFrameDecision");
                        // Entries 0, 1 and 2 of this section are read as the decision aggregator,
                        // temporal convergence and gain adjust outputs, in that order.
                        if (null != section) {
                            try {
                                float rgRatio, bgRatio, cct;
                                // Decision Aggregator - Output
                                rgRatio = Single.Parse(section[0]["Point"]["R/G Ratio"].Value.ToString());
                                bgRatio = Single.Parse(section[0]["Point"]["B/G Ratio"].Value.ToString());
                                cct = Single.Parse(section[0]["CCT"].Value.ToString());
                                retVal += Environment.NewLine + Environment.NewLine + "After Decision Aggregator:  Decision = {" + rgRatio.ToString("n3") + ", " + bgRatio.ToString("n3") + "}    CCT = " + cct.ToString("n0");

                                // Temporal Aggregator - Output
                                rgRatio = Single.Parse(section[1]["Point"]["R/G Ratio"].Value.ToString());
                                bgRatio = Single.Parse(section[1]["Point"]["B/G Ratio"].Value.ToString());
                                cct = Single.Parse(section[1]["CCT"].Value.ToString());
                                retVal += Environment.NewLine + Environment.NewLine + "After Temporal Convergence: Decision = {" + rgRatio.ToString("n3") + ", " + bgRatio.ToString("n3") + "}    CCT = " + cct.ToString("n0");

                                // Gain Adjust - Gain Values
                                retVal += Environment.NewLine + Environment.NewLine + "Adjusted Gain:                         {" + gainR.ToString("n3") + ", " + gainG.ToString("n3") + ", " + gainB.ToString("n3") + "}";

                                // Gain Adjust - Output
                                rgRatio = Single.Parse(section[2]["Point"]["R/G Ratio"].Value.ToString());
                                bgRatio = Single.Parse(section[2]["Point"]["B/G Ratio"].Value.ToString());
                                cct = Single.Parse(section[2]["CCT"].Value.ToString());
                                retVal += Environment.NewLine + Environment.NewLine + "After Gain Adjust:          Decision = {" + rgRatio.ToString("n3") + ", " + bgRatio.ToString("n3") + "}    CCT = " + cct.ToString("n0");

                            } catch {
                                //do nothing
                            }
                        }

                        if (null != AWBSimulationOutput) {
                            // Only the red and blue gains use "n3"; the green gain and the CCT use
                            // the default ToString.
                            retVal += Environment.NewLine + Environment.NewLine + "Final AWB:                      Gain = {" + AWBSimulationOutput.rGain.ToString("n3") + ", " + AWBSimulationOutput.gGain.ToString() + ", " + AWBSimulationOutput.bGain.ToString("n3") + "} CCT = " + AWBSimulationOutput.cct.ToString();
                        }
                    }
                }
            }

            return retVal;
        }

        #endregion

        #region IWorkerCallback Methods
        /// <summary>
        /// Reads back the six entries packed by buttonMultiRun_Click; if the argument is not a
        /// List&lt;Object&gt;, it returns Abort without doing anything.
        /// </summary>
        public WorkerResult Worker_WorkFunction(IWorkerService oWService, uint intParam, object objectParam) {
            WorkerResult returnValue = WorkerResult.Abort;

            List<Object> list = objectParam as List<Object>;
            if (null != list) {
                try {
                    String awbDLL = list[0] as String;
                    String awbSimWrapperDLL = list[1] as String;
                    String tuningDataFile = list[2] as String;
                    String outputFolderPath = list[3] as String;
                    List<String> listOfJPEGFiles = list[4] as List<String>;
                    AWBRichAPIConfiguration richAPIConfiguration = list[5] as AWBRichAPIConfiguration;

                    // Raised here rather than when the run is requested, so the flag only covers
                    // the time this function is running.
                    IsAWBSimulationRunning = true;

                    // Create the CSV helper
                    String csvFilePath = OutputFilePath;
                    // The CSV path comes from OutputFilePath, which IsOutputFileInputSane set just
                    // before the run.
                    CSV = new AWBCSVHelper(csvFilePath);

                    // The count starts at 1 so the text reads "1 of N", and the percent uses count
                    // minus 1; for 4 files the progress values are 0, 25, 50 and 75.
                    int processedFilesCount = 1;
                    int totalFilesCount = listOfJPEGFiles.Count;

                    foreach (String jpegFile in listOfJPEGFiles) {
                        oWService.WorkerProgress((processedFilesCount - 1) * 100 / totalFilesCount, "Running Multi-Image AWB Simulation", "Processing image " + processedFilesCount + " of " + totalFilesCount, false, true);
                        AWBSimulation oAWBSIM = new AWBSimulation(Service.Session.ParameterConfig);

                        // The same configuration object is changed for each file instead of a new
                        // one being made.
                        richAPIConfiguration.JPGFileName = jpegFile;
                        oAWBSIM.AWBDLL = awbDLL;
                        oAWBSIM.JPGFile = jpegFile;
                        oAWBSIM.SimWrapperDLL = awbSimWrapperDLL;
                        oAWBSIM.TuningData = tuningDataFile;
                        oAWBSIM.OutputFolderPath = outputFolderPath;
                        oAWBSIM.RichAPIConfiguration = richAPIConfiguration;

                        // The file name is given to the helper first; on failure only a null
                        // AWBDebugData follows, and the helper decides what to record for it.
                        CSV.FileName = Path.GetFileNameWithoutExtension(jpegFile);

                        AWBSimulationOutput = oAWBSIM.Simulate();

                        if (null != AWBSimulationOutput) {
                            byte[] byteAWBDebugDataXML = oAWBSIM.AWBDebugData;
                            CSV.Image = jpegFile;
                            CSV.SimulationOutput = AWBSimulationOutput;
                            CSV.AWBDebugData = MetadataManager.Instance.Parse(byteAWBDebugDataXML);
                        } else {
                            CSV.AWBDebugData = null;
                        }

                        processedFilesCount++;
                    }

                    // Runs only if every file finished without throwing.
                    CSV.Close();

                    returnValue = WorkerResult.OK;
                } catch {
                    // The null check is needed because an exception can occur before the helper is
                    // created, for example while reading the list.
                    CSV?.Close();
                    returnValue = WorkerResult.Abort;
                }
            }

            return returnValue;
        }

        public void Worker_ClickFunction(IWorkerService oWService, uint intParam, Object objectParam, WorkerResult result) {
            // Closes the CSV when the user cancels the worker run.
            CSV.Close();
            ChromatixMain.Log("Cancelling multi-image AWB simulation");
        }

        public void Worker_DoneFunction(IWorkerService oWService, uint intParam, Object objectParam, WorkerResult result)
        {
            // Cleared whatever the result, so a single-image run is allowed again after a
            // cancelled or failed run.
            IsAWBSimulationRunning = false;
            if (WorkerResult.OK == result)
            {
                ChromatixMain.Log("Finished multi-image AWB simulation");
                ChromatixMain.Log("Output File: " + OutputFilePath);
            }
        }
        #endregion
    }
}
