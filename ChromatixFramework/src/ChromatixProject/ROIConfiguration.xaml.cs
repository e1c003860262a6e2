/*
 * A WPF user control lets the user draw a region of interest on a loaded image, writes that region
 * and several checkbox flags into the current project's settings, and launches batch scripts
 * stored beside the configured simulator. It serves as its own data context, which puts the
 * camera-ID and sensor-mode lists within reach of bindings. The image viewer's events drive the
 * ROI flow: a load turns on the ROI marker, and each marker change copies the rectangle into the
 * settings, refreshes the labels, logs the result and saves. Whether the pipeline is in MFNR mode
 * decides which controls show on load and which script folder a setup click uses.
 */
namespace ChromatixFramework.ChromatixProject
{
    using System;
    using System.IO;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.ComponentModel;
    using RalnoZa;
    using ChromatixFramework.Simulation;

    /// <summary>
    /// Interaction logic for ROIConfiguration.xaml
    /// </summary>
    public partial class ROIConfiguration : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Fixed option lists, filled once in the constructor and never changed afterwards in this
        /// class.
        /// </summary>
        public ObservableCollection<string> CameraID { get; set; }
        public ObservableCollection<string> SensorMode { get; set; }

        public ROIConfiguration()
        {
            InitializeComponent();

            // Removing a handler before adding it keeps at most one subscription per event, so an
            // image load or marker change never runs its handler twice.
            imageViewer.ImageLoaded -= new ImageViewControl.ImageLoadedEventHandler(ImageView_ImageLoaded);
            imageViewer.ImageLoaded += new ImageViewControl.ImageLoadedEventHandler(ImageView_ImageLoaded);

            imageViewer.MarkersChanged -= new System.EventHandler(ImageView_MarkersChanged);
            imageViewer.MarkersChanged += new System.EventHandler(ImageView_MarkersChanged);

            CameraID = new ObservableCollection<string>();
            CameraID.Add("Real Camera 0");
            CameraID.Add("Front Camera");
            CameraID.Add("Real Camera 1");

            SensorMode = new ObservableCollection<string>();
            SensorMode.Add("4096x3072");
            SensorMode.Add("4096x2304");
            SensorMode.Add("2048x1536");
            SensorMode.Add("1920x1080");
            SensorMode.Add("1280x720");

            // setup view model
            this.DataContext = this;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        /// <summary>
        /// Reads the box state rather than assuming true. It then saves the project info at once so
        /// the flag persists. IsChecked.Value throws if the box is ever in the indeterminate (null)
        /// state.
        /// </summary>
        private void checkBoxEnableROI_Checked(object sender, RoutedEventArgs e)
        {
            ChromatixMain.Instance.Project.Settings.ROISettings.m_Enable = this.checkBoxEnableROI.IsChecked.Value;
            ChromatixMain.Instance.Project.SaveProjectInfo(null, true);
        }
        /// <summary>
        /// Nothing happens until the viewer holds image data. After that it shows the full bitmap
        /// size and switches the viewer into ROI marker mode, which is what lets the user start
        /// drawing.
        /// </summary>
        private void ImageView_ImageLoaded(object sender)
        {
            if (imageViewer.ImageData != null)
            {
                FullFrameSize.Content = String.Format("({0},{1})", imageViewer.ImageData.BitmapWidth, imageViewer.ImageData.BitmapHeight);
                imageViewer.Marker = ImageMarkerType.MARKER_ROI;
            }
        }

        /// <summary>
        /// Each marker edit copies the rectangle into the ROI settings and saves. For example,
        /// X=100, Y=50, Width=200, Height=100 shows "(100, 50, 200, 100)" and logs firstPixel 100,
        /// lastPixel 300, firstLine 50, lastLine 150, because Right and Bottom are X+Width and
        /// Y+Height.
        /// </summary>
        private void ImageView_MarkersChanged(object sender, EventArgs e)
        {
            ChromatixImageData data = imageViewer.ImageData;

            if (data != null)
            {
                ChromatixMain.Instance.Project.Settings.ROISettings.m_rect = data.Rectangle;
                FullFrameSize.Content = String.Format("({0}, {1})", imageViewer.ImageData.BitmapWidth, imageViewer.ImageData.BitmapHeight);
                ROIFrameSize.Content = String.Format("({0}, {1}, {2}, {3})", data.Rectangle.X, data.Rectangle.Y, data.Rectangle.Width, data.Rectangle.Height);
                // Convert the start coordinates to CAMX First_pixel and First_line then log to message view
                ChromatixMain.Log(string.Format("ROI setting: firstPixel(x) = {0}, lastPixel(x + width) = {1}, firstLine(y)= {2}, lastLine (y+hight) = {3}", data.Rectangle.Left, data.Rectangle.Right, data.Rectangle.Top, data.Rectangle.Bottom));
                ChromatixMain.Instance.Project.SaveProjectInfo(null, true);
            }
        }
        /// <summary>
        /// Resets the marker to none on every load, so ROI drawing is only re-enabled after an
        /// image loads. With no project open, the MFNR controls keep their current visibility.
        /// Hidden, unlike Collapsed, still reserves their layout space.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            imageViewer.Marker = ImageMarkerType.MARKER_NONE;
            if (ChromatixMain.Instance.Project != null)
            {
                if (ChromatixMain.Instance.GetPipelineManager().IsMFNRMode())
                {
                    this.buttonGenerateOfflineDataMFNR.Visibility = Visibility.Visible;
                    this.labelCameraID.Visibility = Visibility.Visible;
                    this.comboboxCameraID.Visibility = Visibility.Visible;
                    this.labelSensorMode.Visibility = Visibility.Visible;
                    this.comboboxSensorMode.Visibility = Visibility.Visible;
                }
                else
                {
                    this.buttonGenerateOfflineDataMFNR.Visibility = Visibility.Hidden;
                    this.labelCameraID.Visibility = Visibility.Hidden;
                    this.comboboxCameraID.Visibility = Visibility.Hidden;
                    this.labelSensorMode.Visibility = Visibility.Hidden;
                    this.comboboxSensorMode.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// These two handlers only set the in-memory flag. Unlike the ROI checkbox, they do not
        /// save project info.
        /// </summary>
        private void checkBoxEnableonTarget_Checked(object sender, RoutedEventArgs e)
        {
            ChromatixMain.Instance.Project.Settings.OnTargetEnabled = true;
        }

        private void checkBoxEnableonTarget_Unchecked(object sender, RoutedEventArgs e)
        {
            ChromatixMain.Instance.Project.Settings.OnTargetEnabled = false;
        }

        /// <summary>
        /// Shows a wait cursor and finds the simulator by ISP name and sensor type, which defaults
        /// to "Bayer" when the project or its sensor type is null. The scripts are found relative
        /// to the simulator's directory. If no simulator config exists, it restores the cursor and
        /// returns without running anything.
        /// </summary>
        private void buttonInitialSetup_Click(object sender, RoutedEventArgs e)
        {
            string sim_path = null;
            string isp_name = ChromatixMain.Instance.Project.ISPName;

            this.Cursor = Cursors.Wait;

            SimulatorConfig sim_config = ConfigManager.Instance.GetSimulator(isp_name, ChromatixMain.Instance.Project?.SensorType ?? "Bayer", null, null);
            if (sim_config != null)
            {
                sim_path = sim_config.PathName;
                sim_path = Path.GetDirectoryName(sim_path);
            }
            else
            {
                this.Cursor = null;
                return;
            }

            // MFNR mode uses the OnTargetMFNR tree and an extra Initial_Device_Setup folder level.
            // The other mode uses OnTarget\OnTargetInitialSetup\initialsetup.bat, so a simulator
            // at Sim\run.exe resolves to Sim\OnTarget\OnTargetInitialSetup\initialsetup.bat.
            if (ChromatixMain.Instance.GetPipelineManager().IsMFNRMode())
            {
                string pathname = Path.Combine(sim_path, "OnTargetMFNR");
                pathname = Path.Combine(pathname, "OnTargetInitialSetup");
                pathname = Path.Combine(pathname, "Initial_Device_Setup");
                pathname = Path.Combine(pathname, "initialsetup.bat");


                // Run initialsetup.bat
                SimulationProcess sim_process = new SimulationProcess();
                sim_process.Init(null);
                sim_process.Execute(pathname, null, isp_name, "Bayer");

                // Apply the camx library patch
                string pathnamePatch = Path.Combine(sim_path, "OnTargetMFNR");
                pathnamePatch = Path.Combine(pathnamePatch, "OnTargetInitialSetup");
                pathnamePatch = Path.Combine(pathnamePatch, "CAMX_Library_Patch");
                pathnamePatch = Path.Combine(pathnamePatch, "Patch_01");
                pathnamePatch = Path.Combine(pathnamePatch, "CAMX_Library_Patch.bat");

                // The CAMX patch script is issued on the same process object, after the initial
                // setup call returns.
                sim_process.Execute(pathnamePatch, null, isp_name, "Bayer");
                this.Cursor = null;
            }
            else
            {
                string pathname = Path.Combine(sim_path, "OnTarget");
                pathname = Path.Combine(pathname, "OnTargetInitialSetup");
                pathname = Path.Combine(pathname, "initialsetup.bat");

                // Run initialsetup.bat
                SimulationProcess sim_process = new SimulationProcess();
                sim_process.Init(null);
                sim_process.Execute(pathname, null, isp_name, "Bayer");

                this.Cursor = null;
            }
        }

        /// <summary>
        /// Updates sizes of expanders when main grid gets changed
        /// </summary>
        private void UpdateROIExpanderSize()
        {
            // Sizing only applies while the expander is open, so a collapsed expander shrinks to
            // its header. The height fills grid row 1 minus the vertical margins; for example, a
            // 300-pixel row with margins of 5 and 5 gives 290.
            if (ROIExpander.IsExpanded)
                ROIExpander.Height = MainGrid.RowDefinitions[1].ActualHeight - ROIExpander.Margin.Top - ROIExpander.Margin.Bottom;
        }

        /// <summary>
        /// Each of these three size or expand events triggers the same recalculation, so the
        /// expander follows any change to row 1's height.
        /// </summary>
        private void SimExpander_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateROIExpanderSize();
        }

        private void ROIExpander_Expanded(object sender, RoutedEventArgs e)
        {
            UpdateROIExpanderSize();
        }

        private void MainGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateROIExpanderSize();
        }

        /// <summary>
        /// Cancelling the folder dialog, or having no simulator config, ends the click without
        /// touching any file.
        /// </summary>
        private void buttonGenerateOfflineData_Click(object sender, RoutedEventArgs e)
        {
            string OutputDirectoryPath = "";

            // Select output location
            FolderBrowser dlg = new FolderBrowser();
            dlg.Title = "Please select folder to generate offline data";

            if (dlg.ShowDialog())
            {
                OutputDirectoryPath = dlg.Directory;
            }
            else
            {
                return;
            }

            SimulatorConfig sim_config = ConfigManager.Instance.GetSimulator(ChromatixMain.Instance.Project.ISPName, ChromatixMain.Instance.Project?.SensorType ?? "Bayer", null, null);
            if (sim_config == null)
            {
                return;
            }
            string sim_path = sim_config.PathName;
            sim_path = Path.GetDirectoryName(sim_path);

            string pathname = Path.Combine(sim_path, "OnTargetMFNR");

            // Letting CODS run on target
            // Only need to change one bit for "Run_CODS_MFNR.bat" to generate offline data
            string orignalFile = File.ReadAllText(Path.Combine(pathname, "Run_CODS_MFNR.bat"));
            orignalFile = orignalFile.Replace("GENERATE_OFFLINE_DATA=0", "GENERATE_OFFLINE_DATA=1");
            orignalFile = orignalFile.Replace("selectdir", OutputDirectoryPath);
            string filePathname = Path.Combine(pathname, "Run_CODS_MFNR_generate.bat");
            // The edited copy overwrites Run_CODS_MFNR_generate.bat on each click, so the script
            // always reflects the latest folder choice.
            File.WriteAllText(filePathname, orignalFile);

            // Call simulation process
            SimulationProcess sim_process = new SimulationProcess();
            sim_process.Init(null);
            sim_process.Execute(filePathname, null, ChromatixMain.Instance.Project.ISPName, "Bayer");
        }

        /// <summary>
        /// Stores the box state in the settings without saving project info, unlike the ROI enable
        /// box.
        /// </summary>
        private void checkBoxEnableModuleSim_Checked(object sender, RoutedEventArgs e)
        {
            ChromatixMain.Instance.Project.Settings.ModuleSimulation = this.checkBoxEnableModuleSimulation.IsChecked.Value;
        }
    }
}
