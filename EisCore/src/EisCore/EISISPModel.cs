/*
 * Base for the EIS models. It links the EIS module to the IPE pipeline's ICA module and to the
 * root scenario's EIS module. It builds the analyze and calibrate input files from the configured
 * paths and reserve registers, and runs the external Analyze, Calibrate and BlurEstimation
 * processes in per-run working folders. Calibrate first re-encodes the configured video with
 * FFmpeg and then returns the parsed output INI.
 */
using DataModel.ISPCode;
using DataModel.ProjectItems;
using DataModel.Simulator;
using DataModel.Utils;
using DataModel.Xml;
using IcaCore;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using DataModel.Modules;
using LdcBaseCore;

namespace EisCore
{
    /// <summary>
    /// Abstract model class for EIS.
    /// </summary>
    public abstract class EISISPModel : LDCISPModel
    {
        #region Properties
        /// <summary>
        /// Each abstract accessor is supplied by a subclass and maps to that model's register node.
        /// </summary>
        public abstract XmlWrapperFix S3DOffset { get; }

        public abstract XmlWrapperFix gyro_frequency { get; }

        public abstract XmlWrapperFloat minimal_total_margin_x { get; }

        public abstract XmlWrapperFloat minimal_total_margin_y { get; }

        public abstract XmlWrapperFix blur_masking_0_enable { get; }

        public abstract XmlWrapperFloat blur_masking_0_min_strength { get; }

        public abstract XmlWrapperFloat blur_masking_0_exposure_time_th { get; }

        public abstract XmlWrapperFloat blur_masking_0_start_decrease_at_blur { get; }

        public abstract XmlWrapperFloat blur_masking_0_end_decrease_at_blur { get; }

        public abstract XmlWrapperFloat blur_masking_0_blur_masking_res1 { get; }

        public abstract XmlWrapperFloat blur_masking_0_blur_masking_res2 { get; }

        public EISReserve EISReserveData => Reserve as EISReserve;

        public EISConfiguration EISConfig => Configuration as EISConfiguration;

        public ProjectItemModule IcaModule { get; }

        /// <summary>
        /// Throws NullReferenceException when IcaModule is null, as do LDCICAValid and UseLdc,
        /// which read through it.
        /// </summary>
        public ICAISPModel IcaModel => IcaModule.Model as ICAISPModel;

        public bool LDCICAValid => IcaModel.ICAValid;

        public ProjectItemModule EisTopModule { get; }

        /// <summary>
        /// For a root scenario this is this model; otherwise it is null when the root lacks the EIS
        /// module, and the file loaders then throw on EisTopModel.Reserve.
        /// </summary>
        public EISISPModel EisTopModel => EisTopModule.Model as EISISPModel;
        /// <summary>
        /// Decides whether the LDC grid data is written to the calibrate file, and is passed as
        /// useLdc to the file constructors.
        /// </summary>
        protected bool UseLdc => IcaModel.ICAValid;
        #endregion

        #region Constructor

        protected EISISPModel(ProjectItemModule module)
            : base(module, new SimulatorDumpManagerEis(), new[] { DumpType.ReservedRegisters }, DumpType.ReservedRegisters)
        {
            // The ICA module is the ICA module of the IPE pipeline; this is null when that pipeline
            // or module is absent, and IcaModel then throws.
            IcaModule = Scenario.GetPipeline(IspPipelines.IPE)?.GetModule(IspModules.ICA);
            // A root scenario is its own top module; other scenarios use the EIS module of the
            // root's SW_CONTROL pipeline.
            EisTopModule = Scenario.ScenarioType == ProjectItemData.ScenarioTypes.Default ? module : Scenario.Root.Default.GetPipeline(IspPipelines.SW_CONTROL)?.GetModule(IspModules.EIS);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies the four grid parameter strings, the undistorted and distorted X and Y, from this
        /// model into the ICA model.
        /// </summary>
        public virtual void CopyToIca()
        {
            IcaModel.XParams.ValueString = XParams.ValueString;
            IcaModel.YParams.ValueString = YParams.ValueString;
            IcaModel.XDistortedParams.ValueString = XDistortedParams.ValueString;
            IcaModel.YDistortedParams.ValueString = YDistortedParams.ValueString;
        }

        /// <summary>
        /// Empty here; a subclass can override it to apply values from a calibrate output.
        /// </summary>
        public virtual void CalibrateSuccess(CalibrateOutputFile output)
        {
        }

        /// <summary>
        /// Writes the fixed run flags and, when the ICA is valid, both LDC grids; Calibrate calls
        /// it after the paths and counts are set.
        /// </summary>
        public void UpdateCalibrateFile(CalibrateFile iniFile)
        {
            // Hard coded values
            iniFile.is_warping_using_ica = 1;
            iniFile.do_virtual_upscale_in_matrix = 0;
            iniFile.is_calc_transform_alignment_matrix_orig = 0;
            iniFile.is_calc_transform_alignment_matrix_mctf = 0;
            iniFile.is_sat_applied_in_ica = 0;
            iniFile.save_text_output = 1;
            iniFile.display_video = 0;
            iniFile.save_video = 1;
            iniFile.run_optical_flow = 0;
            iniFile.show_label_on_video = 0;
            iniFile.optical_flow_accuracy_level = 0;
            iniFile.check_margin_breach = 1;

            // Without a valid ICA, the ldc_* entries are left unwritten.
            if (UseLdc)
            {
                // Both directions share the same grid size, row and column counts and
                // extrapolation type; only the coordinate sources differ.
                var grid = IcaModel.LdcGrid;
                // In2Out
                iniFile.ldc_in2out_width = grid.VirtualWidth;
                iniFile.ldc_in2out_height = grid.VirtualHeight;
                iniFile.ldc_in2out_num_rows = grid.GridHeight;
                iniFile.ldc_in2out_num_cols = grid.GridWidth;

                iniFile.ldc_in2out_extrapolate_type = grid.ExtrapolateType;

                // In2out uses the distorted X/Y parameters, while out2in below uses the
                // undistorted ones.
                iniFile.ldc_in2out_grid_x = IcaModel.XDistortedParams.NodeValue;
                iniFile.ldc_in2out_grid_y = IcaModel.YDistortedParams.NodeValue;

                // Out2In
                iniFile.ldc_out2in_width = grid.VirtualWidth;
                iniFile.ldc_out2in_height = grid.VirtualHeight;
                iniFile.ldc_out2in_num_rows = grid.GridHeight;
                iniFile.ldc_out2in_num_cols = grid.GridWidth;

                iniFile.ldc_out2in_extrapolate_type = grid.ExtrapolateType;

                iniFile.ldc_out2in_grid_x = IcaModel.XParams.NodeValue;
                iniFile.ldc_out2in_grid_y = IcaModel.YParams.NodeValue;
            }

        }

        /// <summary>
        /// Returns null when the configured configuration file does not exist. Otherwise it builds
        /// the file with the frame log path and the reserve nodes of this module and of the top
        /// module, with sub-sections enabled from module version 1.2.0 up.
        /// </summary>
        public AnalyzeFile LoadAnalyzeFile()
        {
            AnalyzeFile analyzeFile = null;
            if (File.Exists(EISConfig.ConfigurationFile.Value))
            {
                // E.g. a module version of 1.1.0 compares below 1.2.0 and passes false for
                // setSubSections; 1.2.0 or higher passes true.
                analyzeFile = new AnalyzeFile(EISConfig.ConfigurationFile.Value, EISConfig.FrameLog.Value, Reserve.Node, EisTopModel.Reserve.Node, (ModuleVersion >= new Version(1, 2, 0)), UseLdc);
                LoadInitDataFile(analyzeFile);
            }
            return analyzeFile;
        }

        public CalibrateFile LoadCalibrateFile()
        {
            // ConfigSync runs before any configuration path is read.
            ConfigSync();
            CalibrateFile calibrateFile = null;

            if (File.Exists(EISConfig.ConfigurationFile.Value))
            {
                calibrateFile = new CalibrateFile(EISConfig.ConfigurationFile.Value, EISConfig.FrameLog.Value, Reserve.Node, EisTopModel.Reserve.Node, (ModuleVersion >= new Version(1, 2, 0)), UseLdc);
                LoadInitDataFile(calibrateFile);
            }
            return calibrateFile;
        }

        /// <summary>
        /// Each input path is copied into the file only when that file exists on disk; a missing
        /// file leaves the entry unassigned here.
        /// </summary>
        private void LoadInitDataFile(InitDataFile ini)
        {
            if (File.Exists(EISConfig.CalibrateVideo.Value))
            {
                ini.mp4_path = EISConfig.CalibrateVideo.Value;
            }

            if (File.Exists(EISConfig.FrameLog.Value))
            {
                ini.frame_filename = EISConfig.FrameLog.Value;
            }

            if (File.Exists(EISConfig.GyroLog.Value))
            {
                ini.gyro_filename = EISConfig.GyroLog.Value;
            }

            if (File.Exists(EISConfig.OisLog.Value))
            {
                ini.ois_filename = EISConfig.OisLog.Value;
            }
        }

        /// <summary>
        /// Copies the file into a fresh working folder and points the blur CSV output there. It
        /// sets 20000 frames from offset 0 and returns the result of the external Analyze process.
        /// </summary>
        public async Task<string> Analyze(AnalyzeFile iniFile)
        {
            using (var ep = ExternalProcesses.CreateExecution("Analyze"))
            {
                iniFile.CopyTo(ep.WorkingFolder);

                FileInfo calibration_blur_masking_output = new FileInfo(Path.Combine(ep.WorkingFolder, "calibration_blur_masking_output.csv"));
                // Update analyze file
                iniFile.num_frames = 20000;
                iniFile.calibration_blur_masking_output_csv = calibration_blur_masking_output.FullName;
                iniFile.offset = 0;

                return await ep.Run(iniFile.ToString());
            }
        }

        public async Task<CalibrateOutputFile> Calibrate(CalibrateFile iniFile)
        {
            using (var ep = ExternalProcesses.CreateExecution("Calibrate"))
            {
                // The video is copied into the working folder first, so both FFmpeg paths read and
                // write inside it; outputVideo keeps the input's extension, e.g. clip.mp4 gives
                // outputVideo.mp4.
                var inputVideo = new FileInfo(EISConfig.CalibrateVideo.Value);
                var inputVideoPath = Path.Combine(ep.WorkingFolder, inputVideo.Name);
                inputVideo.CopyTo(inputVideoPath);
                inputVideo = new FileInfo(inputVideoPath);
                FileInfo outputVideo = new FileInfo(Path.Combine(ep.WorkingFolder, $"outputVideo{inputVideo.Extension}"));

                // The fast path copies the H.264 stream out and remuxes it without re-encoding;
                // the other path decodes to raw YUV 4:2:0 and re-encodes with libx264 at 30 fps.
                if (EISConfig.UseVideoFastConverter.Value)
                {
                    // We can extract just h.264 and the remux back to mp4, it it is much faster then 
                    // dump with this flow:
                    // mp4 -> ExtractH264FromMp4 -> h264 -> ExMuxH264Mp4 -> mp4
                    var intermediateFile = Path.Combine(ep.WorkingFolder, "intermediateFile.h264");

                    // Extract the h.264 stream
                    var result = await ExternalProcess.RunProcessAsync(EISConfig.FFMpegFile.Value, $" -i \"{inputVideo.FullName}\" -map 0:v -vcodec copy -bsf:v h264_mp4toannexb \"{intermediateFile}\"");
                    // Remux it back to mp4
                    result = await ExternalProcess.RunProcessAsync(EISConfig.FFMpegFile.Value, $" -i \"{intermediateFile}\" -vcodec copy \"{outputVideo.FullName}\"");
                }
                else
                {
                    // Get the video resolution
                    var result = await ExternalProcess.RunProcessAsync(EISConfig.FFMpegFile.Value, $" -i \"{inputVideo.FullName}\"");
                    // The resolution is taken from FFmpeg's stream description text; e.g. ",
                    // 1920x1080, " splits on space, comma and x into "1920" and "1080". With no
                    // match, items is empty and items[0] throws.
                    Regex regex = new Regex(@"(, \d+x\d+, )");
                    var match = regex.Match(result);
                    var items = match.Value.Split(new char[] { ' ', ',', 'x' }, StringSplitOptions.RemoveEmptyEntries);

                    // EIS expects noautorotate
                    string commandContent = $@"""{EISConfig.FFMpegFile.Value}"" -noautorotate -i ""{inputVideo.FullName}"" -f rawvideo -vcodec rawvideo -pix_fmt yuv420p - -vsync 0 | ""{EISConfig.FFMpegFile.Value}"" -f rawvideo -r 30 -s {items[0]}x{items[1]} -pix_fmt yuv420p -i - -c:v libx264 -crf 18 ""{outputVideo.FullName}""";
                    // The command is written to a batch file and run from there, because it chains
                    // two FFmpeg processes through a pipe.
                    string commandFile = Path.Combine(ep.WorkingFolder, @"pre_proc_mp4.bat");
                    File.WriteAllText(commandFile, commandContent);
                    result = await ExternalProcess.RunProcessAsync(commandFile, string.Empty);
                }
                Thread.Sleep(3000);

                var gyroLogForCalibrate = new FileInfo(EISConfig.GyroLog.Value);
                gyroLogForCalibrate.CopyTo(Path.Combine(ep.WorkingFolder, gyroLogForCalibrate.Name));

                // Paths given to the process are written as .\ followed by the file name, not as
                // absolute paths, while outputFile's full path is used afterwards to read the
                // result.
                FileInfo outputFile = new FileInfo(Path.Combine(ep.WorkingFolder, "outputFile.ini"));
                // Update calibrate file
                iniFile.mp4_path = @".\" + outputVideo.Name;
                // Offset, auto-detect flag (true gives 1, false 0), frame count and error
                // threshold come from the configuration and are set before UpdateCalibrateFile
                // adds the fixed flags.
                iniFile.offset = EISConfig.FrameOffset.Value;
                iniFile.auto_detect_frame_offset = EISConfig.FrameOffsetAutoDetect.Value ? 1 : 0;
                iniFile.output_file_path = @".\" + outputFile.Name;
                iniFile.num_frames = EISConfig.NumOfFrames.Value;
                iniFile.fail_error_threshold = EISConfig.ErrorThreshold.Value;

                UpdateCalibrateFile(iniFile);

                var processOutput = await ep.Run(iniFile.ToString());

                // The output INI is opened by its path once the awaited process run has returned.
                return new CalibrateOutputFile(outputFile.FullName);
            }
        }


        /// <summary>
        /// Makes the same parameter changes as Analyze but does not copy the file into the working
        /// folder. Returns null when the process result is null; otherwise returns the CSV as plot
        /// series together with this model's blur-masking thresholds.
        /// </summary>
        public async Task<BlurResults> RunBlurEstimation(AnalyzeFile iniFile)
        {
            using (var ep = ExternalProcesses.CreateExecution("BlurEstimation"))
            {
                FileInfo calibration_blur_masking_output = new FileInfo(Path.Combine(ep.WorkingFolder, "calibration_blur_masking_output.csv"));
                // Update analyze file
                iniFile.num_frames = 20000;
                iniFile.calibration_blur_masking_output_csv = calibration_blur_masking_output.FullName;
                iniFile.offset = 0;

                var processOutput = await ep.Run(iniFile.ToString());

                return processOutput == null ? null : new BlurResults(calibration_blur_masking_output.FullName, blur_masking_0_exposure_time_th.Value, blur_masking_0_start_decrease_at_blur.Value, blur_masking_0_end_decrease_at_blur.Value);
            }

        }
        #endregion
    }
}
