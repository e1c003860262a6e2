/*
 * Drives the LDC module: it loads grid test images into one combined multi-frame YUV image for the
 * viewer, runs the simulator frame by frame, and calls autotune connections that find COI points,
 * fit the camera matrix and compute the forward and reverse grids. Found points are kept in the
 * parallel Points and Success lists, indexed by viewer frame. The autotune connections receive
 * these lists, and GridViewerChanged reads them when it draws. GridViewerChanged is the single
 * redraw path, and InitLdc hooks it to frame-change and grid-change events. Grid overlays come
 * from the core's fixed-point grid arrays, scaled into pixel coordinates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using RalnoZa;
using ChromatixFramework.Simulation;
using ChromatixFrameworkIPE.DCImages;
using ChromatixFrameworkIPE.SimulatorResults;
using DataModel;
using DataModel.Autotune;
using DataModel.ISPCode;
using DataModel.Simulator;
using DataModel.Xml;
using DataViewModel.Controls;
using DataViewModel.Modules;
using LdcBaseCore;
using LDC7;

namespace ChromatixFrameworkIPE.LDC7
{
    /// <summary>
    /// LDC model
    /// </summary>
    public class LDCBaseModel : ChromatixIPEModel
    {
        /// <summary>
        /// Main LDC core
        /// </summary>
        public LDCISPModel LdcCore => IspCore as LDCISPModel;
        /// <summary>
        /// Main LDC VM ref
        /// </summary>
        internal LDCRef LdcRef => IspVM.IspRef as LDCRef;

        /// <summary>
        /// Results generator
        /// </summary>
        public SimulatorResultsLdc ResultsGeneratorLDC { get; }
        /// <summary>
        /// List of found COI
        /// </summary>
        public List<List<Point>> Points { get; } = new List<List<Point>>();
        /// <summary>
        /// List of successes
        /// </summary>
        public List<bool> Success { get; } = new List<bool>();

        /// <summary>
        /// ctor
        /// </summary>
        public LDCBaseModel() : base(new SimulatorResultsLdc())
        {
            // The base constructor was handed a SimulatorResultsLdc, so this cast exposes the same
            // generator under its specific type; as yields null instead of throwing if the base
            // holds another type.
            ResultsGeneratorLDC = ResultsGenerator as SimulatorResultsLdc;
        }

        /// <summary>
        /// Load test image
        /// </summary>
        protected override void LoadTestImage()
        {
            // The null-conditional chain passes null as the file list when no process image or
            // frames are loaded.
            var files = MCCControll.GetFiles(ProcessImage?.Frames?.Files, string.Format("Get {0} file", IspCore.ModuleName), false);

            // LoadGridImage does nothing for a null or empty result, so no view model is added in
            // that case.
            LoadGridImage(files);

            ModelManager.PrintLog(string.Format("{0} Load Grid Image finished", IspCore.ModuleName), false);
        }

        /// <summary>
        /// Simulator
        /// </summary>
        protected override void Simulate()
        {
            // RunSimulator returns without work when the view model is null or the user declines
            // to run a disabled block, but the history update and log below still run.
            RunSimulator(DCImageViewModel);

            IspVM.HistoryUpdate();

            ModelManager.PrintLog(string.Format("{0} Simulate finished", IspCore.ModuleName), false);
        }

        /// <summary>
        /// Init UI xml
        /// </summary>
        protected void InitLdc()
        {
            // Removing before adding keeps one subscription per event, so calling InitLdc again
            // does not make GridViewerChanged run twice per change.
            IspCore.DCData.FrameIndexChanged -= GridViewerChanged;
            IspCore.DCData.FrameIndexChanged += GridViewerChanged;
            LdcCore.GridChanged -= GridViewerChanged;
            LdcCore.GridChanged += GridViewerChanged;
            // Draws the overlays once for the current state, since no event has fired yet.
            GridViewerChanged();
        }

        /// <summary>
        /// Update UI
        /// </summary>
        public void GridViewerChanged()
        {
            if (DCImageViewModel != null)
            {
                // The viewer's frame index selects the entry in Points and Success. Circles are
                // passed only when the COI display is on, the index is below Points.Count and that
                // frame's Success entry is true; otherwise null is passed.
                int frameIndex = DCImageViewModel.FrameIndex;
                // Sets list of COI
                DCImageViewModel.ImageViewer?.SetCircles(LdcCore.LDCConfig.ShowHideCOI.Value && frameIndex < Points.Count && Success[frameIndex] ? Points[frameIndex].ToArray() : null);

                // The grid is scaled to the configured output size, not the loaded image size;
                // when the grid display is off GetGridPoints returns null and that null is passed
                // to SetGrid.
                int width = IspCore.Configuration.Width;
                int height = IspCore.Configuration.Height;
                Point[] grid = GetGridPoints(width, height);

                DCImageViewModel.ImageViewer?.SetGrid(grid);
            }
        }

        /// <summary>
        /// Generate grid points
        /// </summary>
        /// <param name="width">Image width</param>
        /// <param name="height">Image height</param>
        /// <returns>Grid points</returns>
        internal Point[] GetGridPoints(int width, int height)
        {
            Point[] grid = null;

            // With the grid display off, no arrays are read and null is returned.
            if (LdcCore.LDCConfig.ShowHideGrid.Value)
            {
                // In2OutGrid picks the distorted (i2u) arrays, otherwise the base (u2i) arrays.
                // Both coordinates come from the same pair, and x's length sets the point count,
                // so y needs at least as many entries.
                XmlWrapperArrFix x = LdcCore.LDCConfig.In2OutGrid.Value ? LdcCore.XDistortedParams : LdcCore.XParams;
                XmlWrapperArrFix y = LdcCore.LDCConfig.In2OutGrid.Value ? LdcCore.YDistortedParams : LdcCore.YParams;
                int size =  x.ArrLength;

                grid = new Point[size];

                // Shift
                int shiftDown = x.Bits - 2;
                // Values are signed fixed-point offsets around the image center: X = width*(v +
                // 2^(Bits-2)) >> (Bits-1), and Y = (height*(v + 3*2^(Bits-4)) >> (Bits-3)) / 3.
                // For Bits 10 and 1920x1080, x value 0 gives 1920*256>>9 = 960, and x 256 gives
                // 1920. For y, value 0 gives 1080*192>>7 = 1620, /3 = 540, and y 192 gives 1080.
                int shiftDownY = x.Bits - 4;
                int shiftUp = 1 << shiftDown;
                int shiftUpY = (1 << shiftDownY) * 3;

                // Point is a struct, so writing grid[j].X updates the array element in place.
                for (int j = 0; j < size; j++)
                {
                    int localx = (int)x.GetValue(j) + shiftUp;
                    int localy = (int)y.GetValue(j) + shiftUpY;
                    // Because + binds tighter than >>, the shift is by shiftDown + 1. The product
                    // is an int and is truncated by the shift before Y is divided by 3.0.
                    grid[j].X = width * localx >> shiftDown + 1;
                    grid[j].Y = height * localy >> shiftDownY + 1;
                    grid[j].Y /= 3.0;
                }
            }

            return grid;
        }

        /// <summary>
        /// Load grid image
        /// </summary>
        /// <param name="files">Image file</param>
        public void LoadGridImage(FileInfo[] files)
        {
            if (files != null && files.Length != 0)
            {
                // All readable selected files are merged into one multi-frame image placed under a
                // new DC viewer subfolder.
                DirectoryInfo targetFolder = IspCore.CreateDCViewerSubSaveFolder();

                // checkLayout starts at the default layout and is overwritten by each readable
                // file, so the result uses the last readable file's layout.
                YCbCrImageReaderInfo.LayoutFormat checkLayout = (YCbCrImageReaderInfo.LayoutFormat)YCbCrImageReaderInfo.Layout.LAYOUT_FORMAT_DEFAULT;
                YCbCrDCImageReaderInfo inf = GetInfo();

                ChromatixYuvImage resultYuvImage = new ChromatixYuvImage(inf, checkLayout);

                // dic drops frame files whose full path was already collected, and files2 keeps
                // them in first-seen order for the combined image.
                Dictionary<string, FileInfo> dic = new Dictionary<string, FileInfo>();
                List<FileInfo> files2 = new List<FileInfo>();

                foreach (var file in files)
                {
                    ProcessedResultsFile processedResultsFile;
                    //reading file in given path and copyfile to dcviewer pass file location.
                    ChromatixYuvImage numImage = ReadImage(file.FullName, false, targetFolder, out processedResultsFile);
                    // Unreadable files are skipped; if none can be read, files2 stays empty and no
                    // view model is added.
                    if (numImage == null)
                    {
                        continue;
                    }

                    foreach (FileInfo newFile in numImage.Frames.Files)
                    {
                        if (!dic.ContainsKey(newFile.FullName))
                        {
                            dic.Add(newFile.FullName, newFile);
                            files2.Add(newFile);
                        }
                    }

                    checkLayout = numImage.YuvInfo.PixelLayoutFormat;
                    foreach (ChromatixImageData ch in numImage)
                    {
                        // Each frame's channel data is rewrapped with the shared reader info inf,
                        // so every frame of the result is described by the same format.
                        ChromatixImageData cImageData = new ChromatixImageData(resultYuvImage, inf, ch.Ch0Data, ch.Ch1Data, ch.Ch2Data);
                        resultYuvImage.AddImage(cImageData);
                    }
                }


                if (files2.Count > 0)
                {
                    // Frame files keep the order their images were added in, so each frame name
                    // stays with its image.
                    resultYuvImage.Frames.Files = files2.ToArray();

                    // With usePps false the item returns plain SimulatorData holding the combined
                    // frames rather than ProcessedData.
                    SimulatorResultItemYuv itemYuv = new SimulatorResultItemYuv(resultYuvImage, checkLayout, false);

                    ProcessedResults results = new ProcessedResultsFile(IspCore, files[0]);
                    // The name of the first file is the prefix, and the frame count is the number
                    // of frames in the combined image.
                    results.AddResult(itemYuv.ProcessResult(this, inf, null, Path.GetFileNameWithoutExtension(files[0].Name), targetFolder, results.NumOfPasses, resultYuvImage.Length));

                    // The cast holds because results was just created as a ProcessedResultsFile.
                    DCImageVM dcVm = new DCImageVM(this, targetFolder, (ProcessedResultsFile)results);
                    IspCore.DCData.AddDCImageViewModels(dcVm);
                }
            }
        }

        /// <summary>
        /// Process image with selected tuning algorithm
        /// </summary>
        /// <returns>Error msg</returns>
        public string OpenCVFindCOI()
        {
            string msg = null;

            // Without a DC viewer item nothing runs, and the message is returned for the caller to
            // show; null means the run happened.
            if (IspCore.DCData.DCViewerItem == null)
            {
                msg = "Please load an image before trying to run Autotune";
            }
            else
            {
                // SaveDoc writes the connection's document before GetResults reads back. Points
                // and Success are handed over as the per-frame circle lists, and the using block
                // disposes the connection after the results are read.
                using (AutotuneConnectionLdcOpenCVFindCOI connection = new AutotuneConnectionLdcOpenCVFindCOI(LdcCore, new AutotuneRef(IspCore), ProcessImage, Points, Success))
                {
                    connection.SaveDoc();
                    connection.GetResults();
                }

                // Triggers the viewer item's frame-index change handling after the results are
                // read.
                IspCore.DCData.DCViewerItem.OnFrameIndexChanged();
            }

            return msg;
        }

        /// <summary>
        /// Process image with selected tuning algorithm
        /// </summary>
        /// <returns>Error msg</returns>
        public string InnerFindCOI()
        {
            string msg = null;

            if (IspCore.DCData.DCViewerItem == null)
            {
                msg = "Please load an image before trying to run Autotune";
            }
            else
            {
                // Same flow as OpenCVFindCOI, using the inner connection type and the same Points
                // and Success lists.
                using (AutotuneConnectionLdcInnerFindCOI connection = new AutotuneConnectionLdcInnerFindCOI(LdcCore, new AutotuneRef(IspCore), ProcessImage, Points, Success))
                {
                    connection.SaveDoc();
                    connection.GetResults();
                }

                IspCore.DCData.DCViewerItem.OnFrameIndexChanged();
            }

            return msg;
        }

        /// <summary>
        /// Calculate Camera matrix
        /// </summary>
        /// <returns>Error msg</returns>
        public string OpenCVCalcMatrix()
        {
            string msg = null;

            if (IspCore.DCData.DCViewerItem == null)
            {
                msg = "Please load an image before trying to run Autotune";
            }
            else
            {
                using (AutotuneConnectionLdcOpenCVCalcMatrix connection = new AutotuneConnectionLdcOpenCVCalcMatrix(LdcCore, new AutotuneRef(IspCore), ProcessImage, LdcCore.focal_length_x, LdcCore.focal_length_y, LdcCore.optical_center_x, LdcCore.optical_center_y, LdcCore.model_parameters, LdcCore.LDCConfig.ExtrinsicParameters, Points, Success))
                {
                    // Width is read so the RMS can be normalized to a 1920-pixel-wide image: an
                    // RMS of 0.5 on a 3840-wide image is stored as 0.5*1920/3840 = 0.25.
                    int processImageWidth = ProcessImage.YuvInfo.Width;

                    connection.SaveDoc();
                    connection.GetResults();

                    LdcCore.LDCConfig.Rms.Value = connection.Rms * 1920.0 / processImageWidth;
                }

                // OnDataChanged is raised only after the new RMS is stored and the connection
                // disposed.
                IspCore.OnDataChanged();

                IspCore.DCData.DCViewerItem.OnFrameIndexChanged();
            }

            return msg;
        }

        /// <summary>
        /// Calculate grid
        /// </summary>
        /// <returns>Error msg</returns>
        public string GridCalculation()
        {
            string msg;

            if (ProcessImage == null)
            {
                msg = "No file in DCViewer.";
            }
            else
            {
                // The matrix check's message is kept for return, but the grid calculation still
                // runs whatever it reports. The check uses the process image size and 1.25f.
                msg = LdcCore.IsValidMatrix(ProcessImage.YuvInfo.Width, ProcessImage.YuvInfo.Height, 1.25f);
                using (AutotuneConnectionLdcGridCalc connection = new AutotuneConnectionLdcGridCalc(LdcCore, new AutotuneRef(IspCore), ProcessImage, LdcCore.CameraMatrix, LdcCore.model_parameters, LdcCore.LDCConfig.ExtrinsicParameters))
                {
                    connection.SaveDoc();
                    connection.GetResults();

                    // The valid flag may be null, in which case it is left alone; otherwise it is
                    // marked 1 after the calculation.
                    if (LdcCore.ld_u2i_grid_valid != null)
                    {
                        LdcCore.ld_u2i_grid_valid.Value = 1;
                    }
                }
            }

            return msg;
        }

        /// <summary>
        /// Calculate grid reverse
        /// </summary>
        /// <returns>Error msg</returns>
        public string GridReverse()
        {
            string msg;

            if (ProcessImage == null)
            {
                msg = "No file in DCViewer.";
            }
            else
            {
                // There is no validity check here, so a run with an image always returns null.
                msg = null;
                using (AutotuneConnectionLdcGridReverse connection = new AutotuneConnectionLdcGridReverse(LdcCore, new AutotuneRef(IspCore), ProcessImage))
                {
                    connection.SaveDoc();
                    connection.GetResults();

                    if (LdcCore.ld_i2u_grid_valid != null)
                    {
                        LdcCore.ld_i2u_grid_valid.Value = 1;
                    }
                }
            }

            return msg;
        }

        /// <summary>
        /// Grid reverse to base
        /// </summary>
        public void GridReverseToBase()
        {
            // Copies the reverse (i2u) grids over the base (u2i) grids element by element,
            // overwriting XParams and YParams in place. The loop length comes from the u2i column
            // array, so the other three arrays must be at least that long.
            XmlWrapperArrFix myugrid_u2i_col = LdcCore.XParams;
            XmlWrapperArrFix myugrid_u2i_row = LdcCore.YParams;
            XmlWrapperArrFix myugrid_i2u_col = LdcCore.XDistortedParams;
            XmlWrapperArrFix myugrid_i2u_row = LdcCore.YDistortedParams;

            // Now do the save back.
            for (int i = 0, size = myugrid_u2i_col.ArrLength; i < size; i++)
            {
                myugrid_u2i_col[i] = myugrid_i2u_col[i];
                myugrid_u2i_row[i] = myugrid_i2u_row[i];
            }
        }
		
		public override void RunSimulator(DCImageVM vm)
        {
			// Runs only for a non-null view model. If Block.Enabled is not true, the user is asked
			// first and the run continues only on Yes.
			if (vm != null && (Block.Enabled == true || System.Windows.MessageBox.Show(string.Format("Module {0} is disabled. Do you want to run anyhow?", Block.ModuleName), "Module disabled", MessageBoxButton.YesNo) == MessageBoxResult.Yes))
            {
                DirectoryInfo targetFolder = IspCore.CreateSimulationFolder(vm);

                List<string> targetFiles = new List<string>();
                List<string> prefixes = new List<string>();

                // Save XMLs first
                Save(true);

                // This box only informs; the run continues with the configured pass count.
                if (!IspCore.Configuration.IsNumOfPassesManual)
                {
                    MessageBox.Show(string.Format("Please note that Number of passes is: {0}{1}Last manual value is {2}", IspCore.Configuration.NumOfPasses, Environment.NewLine, IspCore.Configuration.PassesManual.Value));
                }

                // One reader info from the base image serves every frame. Each frame is simulated
                // on its own single-frame image carrying only that frame's file.
                YCbCrDCImageReaderInfo inf = new YCbCrDCImageReaderInfo(vm.BaseImage.YuvInfo);
                for (int i = 0; i < vm.BaseImage.Length; i++)
                {
                    ChromatixYuvImage baseYuvImage = new ChromatixYuvImage(vm.BaseImage.YuvInfo, vm.BaseImage.YuvInfo.PixelLayoutFormat);
                    baseYuvImage.Frames.Files = new[] { vm.BaseImage.Frames.Files[i] };
                    baseYuvImage.AddImage(vm.BaseImage[i]);

                    // Dump settings are applied before each SimulatorIO run.
                    SimulationDumpConfig.Instance.SetDump(Module, IspCore.Dumper.GetDump(DumpType.DumpWarpin));
                    using (SimulatorIO simulatorIO = new SimulatorIO(IspCore, inf, 1))
                    {
                        simulatorIO.RunModuleInternal(Block, baseYuvImage, RegionParameter, XmlsUpdate, IspCore.Module.ParentData.TargetVersion);

                        // Output paths and prefixes are collected in frame order, one pair per
                        // frame, and are passed together to ProcessResults.
                        targetFiles.Add(simulatorIO.SimInstance.Output.FullName);
                        prefixes.Add(simulatorIO.OutputPrefix);
                    }
                }

                // With zero frames nothing is produced, and only the log line runs.
                if (targetFiles.Count > 0 && prefixes.Count > 0)
                {
                    ProcessedResults results = ResultsGeneratorLDC.ProcessResults(this, inf, targetFolder, IspCore.DCData.DumpMode.ToString(), targetFiles.ToArray(), prefixes.ToArray(), vm.BaseImage.Length);
                    results.Save();
                    vm.AddImage(results);
                }

                ModelManager.PrintLog("Simulator finished", false);
            }
        }
    }
}
