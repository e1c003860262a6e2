/*
 * A WPF view model for the EIS tool. It passes the model's configuration wrappers through as
 * bindable properties and fills path settings from file pickers. It runs analysis, calibration and
 * blur estimation against the model asynchronously. Each path change raises notifications so the
 * computed enablement flags re-check file existence. Calibration runs analysis first and stops on
 * analysis errors, and it writes focal length and s3d offset back to the model only when the
 * parsed error is within the threshold. Two subclasses add the reserve fields for their own
 * layout.
 */
using DataModel;
using DataModel.ISPCode;
using DataModel.Xml;
using DataViewModel.Modules;
using EisCore;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;

namespace EisGui
{
    public abstract class EISMainVM : LdcBaseGui.LDCMainVM
    {
        /// <summary>
        /// Kept as the derived model type so that members beyond the base model (Analyze,
        /// Calibrate, reserve data, blur-masking fields) can be reached.
        /// </summary>
        private readonly EISISPModel m_eisCore;
        internal EISConfiguration EISConfig { get; }

        /// <summary>
        /// Each property returns the configuration's own wrapper instance, so bindings edit
        /// EISConfig directly rather than a copy held here.
        /// </summary>
        public XmlWrapperBool UseVideoFastConverter { get => EISConfig.UseVideoFastConverter; }
        public XmlWrapperString ConfigurationFile { get => EISConfig.ConfigurationFile; }
        public XmlWrapperString FFMpegFile { get => EISConfig.FFMpegFile; }
        public XmlWrapperString GyroLog { get => EISConfig.GyroLog; }
        public XmlWrapperString FrameLog { get => EISConfig.FrameLog; }
        public XmlWrapperString OisLog { get => EISConfig.OisLog; }
        public XmlWrapperString CalibrateVideo { get => EISConfig.CalibrateVideo; }
        public XmlWrapperFix FrameOffset { get => EISConfig.FrameOffset; }
        public XmlWrapperBool FrameOffsetAutoDetect { get => EISConfig.FrameOffsetAutoDetect; }
        public XmlWrapperFix NumOfFrames { get => EISConfig.NumOfFrames; }
        public XmlWrapperDouble ErrorThreshold { get => EISConfig.ErrorThreshold; }


        public ISPCommand SetInitDataFileCommand { get; }
        public ISPCommand SetFfmpegFileCommand { get; }
        public ISPCommand MarginCommand { get; }
        public ISPCommand LoadGyroLogCommand { get; }
        public ISPCommand LoadFrameLogCommand { get; }
        public ISPCommand LoadOisLogCommand { get; }
        public ISPCommand AnalyzeCommand { get; }
        public ISPCommand LoadMP4Command { get; }
        public ISPCommand CalibrateCommand { get; }
        public ISPCommand EstimateBlurCommand { get; }


        public ISPCommand LdcCommand { get; }

        /// <summary>
        /// Text shown until the first call to SetAvgError.
        /// </summary>
        private string m_avgError = "Waiting for calibrate";
        private Brush m_errorForeground = Brushes.White;
        /// <summary>
        /// Manual gate combined with the file checks in IsCalibrateEnabled; Calibrate clears it
        /// while it runs so the command reads as disabled.
        /// </summary>
        private bool m_isCalibrateEnabled = true;

        /// <summary>
        /// Analyze and Calibrate use ISPCommandAsync, while the other commands use ISPCommand. The
        /// six path wrappers all share one handler. Auto-detect has its own handler because only
        /// the inverse flag depends on it.
        /// </summary>
        protected EISMainVM(EISISPModel eisCore) : base(eisCore)
        {
            m_eisCore = eisCore;
            EISConfig = eisCore.EISConfig;

            ReservedParameters = new EisReservedParametersCommand(this);

            SetInitDataFileCommand = new ISPCommand(this, LoadInitDataPath);
            SetFfmpegFileCommand = new ISPCommand(this, LoadFfmpegFilePath);
            MarginCommand = new ISPCommand(this, () => CreateDialog<EisTop120View>(this));
            LoadGyroLogCommand = new ISPCommand(this, LoadGyroLog);
            LoadFrameLogCommand = new ISPCommand(this, LoadFrameLog);
            LoadOisLogCommand = new ISPCommand(this, LoadOisLog);
            AnalyzeCommand = new ISPCommandAsync(this, Analyze);
            LoadMP4Command = new ISPCommand(this, LoadMP4File);
            CalibrateCommand = new ISPCommandAsync(this, Calibrate);
            EstimateBlurCommand = new ISPCommand(this, EstimateBlur);
            LdcCommand = new LDCCommand(this);

            ConfigurationFile.ValueUpdated += FilesValueUpdated;
            FFMpegFile.ValueUpdated += FilesValueUpdated;
            GyroLog.ValueUpdated += FilesValueUpdated;
            FrameLog.ValueUpdated += FilesValueUpdated;
            OisLog.ValueUpdated += FilesValueUpdated;
            CalibrateVideo.ValueUpdated += FilesValueUpdated;

            FrameOffsetAutoDetect.ValueUpdated += FrameOffsetAutoDetectUpdated;
        }

        /// <summary>
        /// Both flags are recomputed on every get, so raising the notification is enough for
        /// bindings to re-run the file checks. OisLog triggers this too, although neither getter
        /// reads it.
        /// </summary>
        private void FilesValueUpdated(XmlWrapper sender, string oldValue, string newValue)
        {
            OnPropertyChanged(nameof(IsAnalyzeEnabled));
            OnPropertyChanged(nameof(IsCalibrateEnabled));
        }

        private void FrameOffsetAutoDetectUpdated(XmlWrapper sender, string oldValue, string newValue)
        {
            OnPropertyChanged(nameof(FrameOffsetManualDetect));
        }

        /// <summary>
        /// Nullable so it can bind to checkbox-style properties. FrameOffsetAutoDetectUpdated
        /// raises its change notification.
        /// </summary>
        public bool? FrameOffsetManualDetect
        {
            get => !FrameOffsetAutoDetect.Value;
            // No setter (read only).
        }

        /// <summary>
        /// LoadFile returns null when the picker is cancelled, so a cancelled pick assigns null to
        /// the wrapper. The same holds for every Load method below.
        /// </summary>
        public void LoadInitDataPath()
        {
            ConfigurationFile.Value = LoadFile("Load Int Data File", "Init", "*.ini;*.txt");
        }

        /// <summary>
        /// File.Exists returns false for null or empty paths, so an unset configuration file
        /// disables Analyze.
        /// </summary>
        private bool InitDataExsist => File.Exists(ConfigurationFile.Value);

        public void LoadFfmpegFilePath()
        {
            FFMpegFile.Value = LoadFile("Load ffmpeg File", "EXE", "*.exe");
        }

        public void LoadGyroLog()
        {
            GyroLog.Value = LoadFile("Load Gyro Log", "GyroLog", "*.csv;*.txt");
        }

        public void LoadFrameLog()
        {
            FrameLog.Value = LoadFile("Load Frame Log", "FrameLog", "*.csv");
        }

        public void LoadOisLog()
        {
            OisLog.Value = LoadFile("Load Ois Log", "OisLog", "*.csv");
        }

        public void LoadMP4File()
        {
            CalibrateVideo.Value = LoadFile("Load MP4 File", "MP4", "*.mp4;*.avi");
        }

        /// <summary>
        /// Collapsed only when module data exists with version 1.1.0 or lower. Traced: no module
        /// data gives Visible; version 1.1.0 gives Collapsed; version 1.2.0 gives Visible.
        /// </summary>
        public Visibility ShowEis110 => m_eisCore.ModuleData != null && m_eisCore.ModuleData.ModuleVersion <= new Version(1, 1, 0) ? Visibility.Collapsed : Visibility.Visible;
        /// <summary>
        /// Visible only when module data exists and the version is above 1.1.0. Traced: no data
        /// gives Collapsed; 1.1.0 gives Collapsed; 1.2.0 gives Visible.
        /// </summary>
        public Visibility ShowEis120 => m_eisCore.ModuleData != null && m_eisCore.ModuleData.ModuleVersion > new Version(1, 1, 0) ? Visibility.Visible : Visibility.Collapsed;
        /// <summary>
        /// Blur estimation reads the blur-masking members, which layouts without them (1.0.0)
        /// return as null.
        /// </summary>
        public Visibility ShowEstimateBlur => m_eisCore.blur_masking_0_exposure_time_th != null ? Visibility.Visible : Visibility.Collapsed;

        public bool? LDCICAValid
        {
            get { return m_eisCore.LDCICAValid; }
            // The assigned value is ignored. Setting only raises the notification, so bindings
            // re-read the model's value.
            set { OnPropertyChanged(nameof(LDCICAValid)); }
        }

        public string AvgError => m_avgError;
        /// <summary>
        /// Text and brush are updated together and both notifications are raised, so the label
        /// never shows new text in an old color.
        /// </summary>
        public void SetAvgError(string error, Brush brush)
        {
            m_avgError = error;
            m_errorForeground = brush;
            OnPropertyChanged(nameof(AvgError));
            OnPropertyChanged(nameof(ErrorForeground));
        }

        public Brush ErrorForeground => m_errorForeground;

        public bool? IsCalibrateEnabled
        {
            // Requires the manual gate, Analyze being enabled, and both the video and ffmpeg paths
            // being non-blank and existing on disk.
            get => m_isCalibrateEnabled &&
                IsAnalyzeEnabled == true &&
                !string.IsNullOrWhiteSpace(CalibrateVideo.Value) &&
                File.Exists(CalibrateVideo.Value) &&
                !string.IsNullOrWhiteSpace(FFMpegFile.Value) &&
                File.Exists(FFMpegFile.Value);

            // A null assignment is stored as false.
            set { m_isCalibrateEnabled = value == true; OnPropertyChanged(nameof(IsCalibrateEnabled)); }
        }

        /// <summary>
        /// Loads the analyze input from the model and awaits analysis, then sets IsEnabled back to
        /// true. A null result shows no dialog.
        /// </summary>
        public async void Analyze()
        {
            string analyzeOutput = await m_eisCore.Analyze(m_eisCore.LoadAnalyzeFile());

            IsEnabled = true;

            if (analyzeOutput != null)
            {
                var vm = new AnalyzeVM(analyzeOutput);
                CreateDialog<AnalyzeView>(vm);
            }

        }

        public async void Calibrate()
        {
            // Cleared before the first await so the button reads as disabled for the whole run.
            IsCalibrateEnabled = false;
            SetAvgError("Start Calibration", Brushes.White);
            string analyzeOutput = await m_eisCore.Analyze(m_eisCore.LoadAnalyzeFile());
            if (analyzeOutput != null)
            {
                var vm = new AnalyzeVM(analyzeOutput);
                // Analysis errors stop the flow here and show the analysis message in red;
                // calibration does not run.
                if (vm.ErrorCount > 0)
                {
                    SetAvgError(vm.ResultMessage, Brushes.Red);
                }
                else
                {
                    CalibrateOutputFile calibrateResults = await m_eisCore.Calibrate(m_eisCore.LoadCalibrateFile());

                    // An empty result, or a non-empty error_label, counts as failure and shows the
                    // label in red.
                    if (calibrateResults.IsEmpty || calibrateResults.error_label != null && calibrateResults.error_label.Length > 0)
                    {
                        SetAvgError(calibrateResults.error_label, Brushes.Red);
                    }
                    else
                    {
                        if (FrameOffsetAutoDetect.Value)
                        {
                            // Only when auto-detect is on does the detected offset replace the
                            // configured one.
                            FrameOffset.ValueString = calibrateResults.auto_detected_frame_offset;
                        }

                        bool isErrorThreshold = false;

                        string errorStr = calibrateResults.error;

                        // Traced: error "0.4567" becomes "0.46" and, with a threshold of 0.5, is
                        // not over it, so values are applied and shown in white. A string that
                        // does not parse leaves isErrorThreshold false, so values are applied and
                        // the raw string is shown.
                        if (double.TryParse(errorStr, out double errorNum))
                        {
                            errorStr = errorNum.ToString("f2");
                            isErrorThreshold = errorNum > ErrorThreshold.Value;
                        }

                        if (!isErrorThreshold)
                        {
                            // Logs the old and new values before they are overwritten, because the
                            // old ones are lost afterwards.
                            ModelManager.PrintLog($"{nameof(calibrateResults.focal_length)} changed from: {m_eisCore.EISReserveData.general_0_focal_length.Value} to {calibrateResults.focal_length}", false);
                            ModelManager.PrintLog($"{nameof(calibrateResults.s3d_offset)} changed from: {m_eisCore.S3DOffset.Value} to {calibrateResults.s3d_offset}", false);

                            m_eisCore.EISReserveData.general_0_focal_length.Value = calibrateResults.focal_length;
                            m_eisCore.S3DOffset.Value = calibrateResults.s3d_offset;

                            // Runs only after both values have been written into the model.
                            m_eisCore.CalibrateSuccess(calibrateResults);
                        }

                        SetAvgError(errorStr, isErrorThreshold ? Brushes.Red : Brushes.White);
                    }

                }
            }
            // Reached on every branch above, so the view and the calibrate gate are restored
            // whatever the outcome.
            IsEnabled = true;
            IsCalibrateEnabled = true;
        }

        /// <summary>
        /// Runs analysis first and shows its errors in the same label as calibration. Blur
        /// estimation then reloads the analyze file and opens its results in a non-modal window.
        /// Unlike Analyze and Calibrate, it does not reset IsEnabled.
        /// </summary>
        private async void EstimateBlur()
        {
            string analyzeOutput = await m_eisCore.Analyze(m_eisCore.LoadAnalyzeFile());
            if (analyzeOutput != null)
            {
                var vm = new AnalyzeVM(analyzeOutput);
                if (vm.ErrorCount > 0)
                {
                    SetAvgError(vm.ResultMessage, Brushes.Red);
                }
                else
                {
                    BlurResults blurResults = await m_eisCore.RunBlurEstimation(m_eisCore.LoadAnalyzeFile());
                    if (blurResults != null)
                    {
                        new BlurEstimationView(blurResults).Show();
                    }
                }
            }
        }

        /// <summary>
        /// The gyro and frame paths must differ. Surrounding quotes are trimmed only for the gyro
        /// existence check, so a quoted gyro path such as "\"x.csv\"" is checked as x.csv.
        /// </summary>
        public bool? IsAnalyzeEnabled => InitDataExsist && GyroLog.Value != FrameLog.Value &&
            !string.IsNullOrWhiteSpace(GyroLog.Value) &&
            File.Exists(GyroLog.Value.Trim('"'));

        /// <summary>
        /// With filterName "GyroLog" and filter "*.csv;*.txt", the filter string becomes "GyroLog
        /// (*.csv;*.txt)|*.csv;*.txt|All files (*.*)|*.*".
        /// </summary>
        private string LoadFile(string title, string filterName, string filter)
        {
            var ofd = new OpenFileDialog
            {
                Title = title,
                Filter = $"{filterName} ({filter})|{filter}|All files (*.*)|*.*",
            };

            // ShowDialog returns bool?, so a cancel or a null result both give null.
            return ofd.ShowDialog() == true ? ofd.FileName : null;
        }

        /// <summary>
        /// Does nothing unless the view model's IspRef is an LDCRef.
        /// </summary>
        public class LDCCommand : ISPCommand
        {
            public LDCCommand(LdcBaseGui.LDCMainVM ldcMainVM) : base(ldcMainVM)
            {
            }

            protected override void RunISPCommand()
            {
                (m_vm.IspRef as LDCRef)?.LoadLdc();
            }
        }
    }

    /// <summary>
    /// Opens the reserved-parameter dialog with the view model's model as its data context.
    /// </summary>
    public class EisReservedParametersCommand : ISPCommand
    {
        public EisReservedParametersCommand(ISPViewModel vm) : base(vm)
        { }

        protected override void RunISPCommand() => m_vm.CreateDialog<EisReservedParamsView>(m_vm.Model);
    }

    /// <summary>
    /// Exposes the 1.0.0 reserve fields, read from the reserve data taken from the model at
    /// construction.
    /// </summary>
    public class EISMainVM100 : EISMainVM
    {
        private readonly EIS_1_0_0Reserve m_eisReserve100;

        public XmlWrapperFix general_0_focal_length => m_eisReserve100.general_0_focal_length;
        public XmlWrapperFix general_0_gyro_frequency => m_eisReserve100.general_0_gyro_frequency;
        public XmlWrapperFloat general_0_gyro_noise_floor => m_eisReserve100.general_0_gyro_noise_floor;
        public XmlWrapperFix timing_0_s3d_offset_1 => m_eisReserve100.timing_0_s3d_offset_1;

        public EISMainVM100(EisCore.EISISPModel100 eisCore100) : base(eisCore100)
        {
            m_eisReserve100 = eisCore100.EISReserveData100;
        }
    }

    /// <summary>
    /// Adds margin and blur-masking fields to the shared reserve fields; the blur fields are what
    /// ShowEstimateBlur checks on the model.
    /// </summary>
    public class EISMainVM110 : EISMainVM
    {
        private readonly EIS_1_1_0Reserve m_eisReserve110;

        public XmlWrapperFloat general_0_minimal_total_margin_x => m_eisReserve110.general_0_minimal_total_margin_x;
        public XmlWrapperFloat general_0_minimal_total_margin_y => m_eisReserve110.general_0_minimal_total_margin_y;
        public XmlWrapperFix general_0_focal_length => m_eisReserve110.general_0_focal_length;
        public XmlWrapperFix general_0_gyro_frequency => m_eisReserve110.general_0_gyro_frequency;
        public XmlWrapperFloat general_0_gyro_noise_floor => m_eisReserve110.general_0_gyro_noise_floor;
        public XmlWrapperFix timing_0_s3d_offset_1 => m_eisReserve110.timing_0_s3d_offset_1;

        public XmlWrapperFix blur_masking_0_enable => m_eisReserve110.blur_masking_0_enable;
        public XmlWrapperFloat blur_masking_0_min_strength => m_eisReserve110.blur_masking_0_min_strength;
        public XmlWrapperFloat blur_masking_0_exposure_time_th => m_eisReserve110.blur_masking_0_exposure_time_th;
        public XmlWrapperFloat blur_masking_0_start_decrease_at_blur => m_eisReserve110.blur_masking_0_start_decrease_at_blur;
        public XmlWrapperFloat blur_masking_0_end_decrease_at_blur => m_eisReserve110.blur_masking_0_end_decrease_at_blur;

        public EISMainVM110(EisCore.EISISPModel110 eisCore110) : base(eisCore110) 
        {
            m_eisReserve110 = eisCore110.EISReserveData110;
        }
    }
}
