/*
 * Gets camera images for tuning modules and runs them through the simulator pipeline up to a
 * chosen module. The file comes from the image pool, from an open-file dialog in ProcessImage, or
 * from a given path. RunImage either passes the work to RunImageSimulation or loads the file with
 * the current sensor settings, overriding the bit depth for YUV inputs only while the file loads.
 * Around each simulator run, the modules after the target are disabled through ModuleUtilities and
 * their enables are restored afterwards. The simulator's output file is then re-read through
 * LoadFromRawBuffer using the module's output bit depth, format and packing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using RalnoZa;
using ChromatixFramework.ChromatixProject;
using RALNOZA.WPF.Controls;
using Microsoft.Win32;

namespace ChromatixFramework
{
    /// <summary>
    /// Holds only the chromatix service and reaches all other state through the singletons
    /// ChromatixMain.Instance, Simulator.Instance and Settings.Instance.
    /// </summary>
    public class ISPService : IISPService
    {
        private IChromatixService m_service;
        private const string strSeperator = ".";

        /// <summary>
        /// The service is stored as given; LoadImage reads Session from it, so it must be non-null
        /// before that call.
        /// </summary>
        public ISPService(IChromatixService service)
        {
            m_service = service;
        }

        /// <summary>
        /// ORs together the interleaved YUV422 format, both two-plane chroma orders, the 8-bit
        /// striped format and Bayer raw as accepted formats. It hides the colour-temperature prompt
        /// and discards the chosen file name and temperature.
        /// </summary>
        public ChromatixImage LoadImage(string description)
        {
            string fileName;
            ColorTemperature temp;

            return LoadImage(description, ImageFileFormat.RAW_IMG_YUV422_INTLEAVED_FORMAT |
                                          ImageFileFormat.RAW_IMG_YUV422_2_PLANE_CH1CH2_FORMAT |
                                          ImageFileFormat.YUV_8BIT_STRIPED_FORMAT |
                                          ImageFileFormat.RAW_IMG_YUV422_2_PLANE_CH2CH1_FORMAT |
                                          ImageFileFormat.RAW_IMG_BAYER, false, out temp, out fileName);
        }

        /// <summary>
        /// Passes the session's sensor data to ChromatixImage.Load, or null sensor data when no
        /// session is open; temp and fileName are filled by that call.
        /// </summary>
        public ChromatixImage LoadImage(string description, ImageFileFormat format, bool showColorTemp,
                                        out ColorTemperature temp, out string fileName)
        {
            fileName = null;
            SensorData sd = m_service.Session != null ? m_service.Session.SensorData : null;
            string targetName = m_service.Session != null ? m_service.Session.TargetName : null;
            return ChromatixImage.Load(description, sd, format, showColorTemp, out temp, out fileName);
        }
        /// <summary>
        /// Chooses the source file and returns the processed image. With the pool enabled, the
        /// first pooled file for this module and trigger goes straight to RunImage; otherwise
        /// ProcessImage asks the user. A non-null result's FilePath is written back to the pool so
        /// later calls can reuse it.
        /// </summary>
        public ChromatixImage loadImage(ChromatixModule module, RalnoZa.ImageFileFormat format, RalnoZa.ImageType type,
            RalnoZa.Parameter triggerParam, bool useGui, bool bEnableImagePool = false, bool bShowSimulation = false, RalnoZa.ImageDataFormat inputFormat = RalnoZa.ImageDataFormat.RAW_IMG_BAYER)
        {
            RalnoZa.ChromatixImage image = null;
            string fileName = null;
            if (bEnableImagePool)
            {
                // A null or empty result falls through to the dialog; when several files are
                // returned, only the first is used.
                string[] files = GetFileFormImagePool(module, triggerParam);
                if (files != null && files.Length > 0)
                {
                    fileName = files[0];
                }
            }

            if (fileName != null)
            {
                image = RunImage(fileName, null, module, triggerParam, inputFormat, useGui, bShowSimulation);
            }
            else
            {
                image = ProcessImage(module, null, format, type, triggerParam, inputFormat, useGui, bShowSimulation);
            }

            if (image != null)
            {
                SetFileToImagePool(module, triggerParam, image.FilePath);
            }
            return image;

        }
        /// <summary>
        /// Shows an open-file dialog filtered to the requested formats and runs the chosen file
        /// through RunImage; cancelling returns null.
        /// </summary>
        public ChromatixImage ProcessImage(ChromatixModule module, string description, ImageFileFormat format,
            ImageType type, Parameter triggerParam, ImageDataFormat inputFormat, bool useGui, bool bShowSimulation = false)
        {
            ChromatixImage image = null;
            // A null description becomes a prompt built from the image type, so an ImageType
            // without a case gives an empty title.
            if (description == null)
            {
                description = GetImageTypePrompt(type);
            }

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = description;
            dlg.Filter = ChromatixImage.GetImageFormatFilters(format, false);

            string oldWorkingDirectory = null;
            try
            {
                oldWorkingDirectory = System.IO.Directory.GetCurrentDirectory();
            }
            catch (Exception)
            {
            }

            string initDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Reads the last used image folder from the FilePaths/LastImagePath setting, with the
            // roaming application-data folder as the default.
            initDirectory = Settings.Instance.GetValue<string>(null, null, null, "FilePaths", "LastImagePath", initDirectory).ToString();

            try
            {
                // The process working directory is changed to the start folder; the exception is
                // swallowed so a stale saved path does not stop the dialog from opening.
                System.IO.Directory.SetCurrentDirectory(initDirectory);
            }
            catch (Exception)
            { }

            // ShowDialog returns a nullable bool, so only an explicit true (the user confirmed a
            // file) leads to loading.
            if (dlg.ShowDialog() == true)
            {
                if (image == null)
                {
                    image = RunImage(dlg.FileName, null, module, triggerParam, inputFormat, useGui, bShowSimulation);
                }
            }
            return image;
        }
        /// <summary>
        /// Returns the index of the first trigger region whose path contains regionPath's path, or
        /// -1 when either argument is null or nothing matches.
        /// </summary>
        private int GetResionID(ChromatixModule module, Parameter regionPath)
        {
            int index = -1;

            if (module != null && regionPath != null)
            {
                Parameter[] regions = module.ModuleParameter.TriggerRegions;
                int i = 0;
                for (; i < regions.Length; i++)
                {
                    if (Utilities.StringContains(regions[i].Path, regionPath.Path))
                    {
                        index = i;
                        break;
                    }
                }

            }
            return index;
        }
        public string[] GetFileFormImagePool(ChromatixModule module, Parameter triggerParam)
        {
            return null;
        }
        public void SetFileToImagePool(ChromatixModule module, Parameter triggerParam, string fileName)
        {
        }
        /// <summary>
        /// Only fileName, module and triggerParam are passed on; the file is run as Bayer raw with
        /// the GUI enabled and no start module.
        /// </summary>
        public ChromatixImage LoadImageByFilename(ChromatixModule module, ImageFileFormat format, ImageType type,
           Parameter triggerParam, string fileName)
        {
            ChromatixImage image = null;
            if (image == null)
            {
                image = RunImage(fileName, null, module, triggerParam, ImageDataFormat.RAW_IMG_BAYER, true);
            }
            return image;

        }
        public ChromatixImage LoadImageByFilename(string fileName, ImageLightLevel level, ColorTemperature temp)
        {
            return null;
        }
        public ChromatixImage LoadImageUpToStats(ImageType type, ImageLightLevel level, ColorTemperature temp)
        {
            string fileName;
            return LoadImageUpToStats(type, level, temp, out fileName);
        }
        public ChromatixImage LoadImageUpToStats(ImageType type, ImageLightLevel level, ColorTemperature temp, out string fileName)
        {
            fileName = null;

            return null;
        }
        /// <summary>
        /// Loads fileName and simulates the pipeline up to endModule along one of three paths.
        /// bShowSimulation hands everything to RunImageSimulation. Modules the simulator can run
        /// independently load the file with a cloned sensor whose bit depth and format come from
        /// the module. Otherwise the file loads with the current sensor and is simulated only when
        /// it has a .raw extension.
        /// </summary>
        public ChromatixImage RunImage(string fileName, ChromatixModule startModule, ChromatixModule endModule, Parameter triggerParam, ImageDataFormat inputFormat = ImageDataFormat.RAW_IMG_BAYER, bool useGui = true, bool bShowSimulation = false)
        {
            // Set from the extension before loading; it later decides whether the simulator runs.
            bool bIsraw = false;
            if (bShowSimulation)
                return RunImageSimulation(fileName, null, endModule, triggerParam, inputFormat, useGui, bShowSimulation);

            ISPBlockModule isp = endModule as ISPBlockModule;
            ChromatixImage image = null;

            //loading image
            SensorData sensorData = ChromatixMain.Instance?.GetCurrentSensor() ?? new SensorData(false);
            int oldBpp = -1;

            string ext = System.IO.Path.GetExtension(fileName);
            // This path uses isp and ChromatixMain.Instance without null checks, so it needs
            // endModule to be an ISPBlockModule and a current sensor to exist.
            if (Simulator.Instance.IndependentSimulationSupported(endModule))
            {
                // The overrides go to a clone rather than to the current sensor object.
                SensorData runningData = (SensorData)ChromatixMain.Instance.GetCurrentSensor().Clone();
                runningData.BPP = isp.InputBpp;
                inputFormat = isp.InputFormat;

                // YUYV and UYVY input is read through LoadFromRawBuffer with an interleaved layout
                // and the sensor's pack mode.
                if (inputFormat == ImageDataFormat.YCBCR_IMG_YUYV || inputFormat == ImageDataFormat.YCBCR_IMG_UYVY)
                {
                    image = LoadFromRawBuffer(fileName, runningData.Width, runningData.Height, runningData.BPP, inputFormat, (int)runningData.Pack, YCbCrImageReaderInfo.LayoutFormat.Interleaved);
                }
                else
                {
                    image = ChromatixImage.Load(fileName, runningData, inputFormat, useGui);
                }
            }
            else
            {
                if (Utilities.StringCompare(ext, ".raw"))
                    bIsraw = true;
                if (isp != null && !Utilities.StringCompare(ext, ".raw"))
                {
                    // Raw YUV formats, RAW_IMG_8BIT_YUV through RAW_IMG_YUV420_NV61 in enum order,
                    // change the shared sensor's bit depth for the load. oldBpp keeps the old
                    // value so it can be put back right after ChromatixImage.Load.
                    if (isp.InputFormat >= ImageDataFormat.RAW_IMG_8BIT_YUV && isp.InputFormat <= ImageDataFormat.RAW_IMG_YUV420_NV61)
                    {
                        oldBpp = sensorData.BPP;
                        sensorData.BPP = isp.InputBpp;
                        inputFormat = isp.InputFormat;
                    }
                    else if (isp.InputFormat >= ImageDataFormat.YCBCR_IMG_YUYV && isp.InputFormat <= ImageDataFormat.YCBCR_IMG_VUYA)
                    {
                        int bpp = isp.InputBpp;
                        // For YCbCr input, a .yuv file is read whole into memory and returned at
                        // once without simulation, with the file listed as its own output image.
                        if (System.IO.Path.GetExtension(fileName).ToLower() == ".yuv")
                        {
                            List<string> outputFileList = new List<string>();
                            outputFileList.Add(fileName);

                            SensorData runningData = (SensorData)ChromatixMain.Instance.GetCurrentSensor().Clone();
                            runningData.BPP = isp.InputBpp;
                            byte[] buffer = System.IO.File.ReadAllBytes(fileName);
                            bool cropped = false;
                            image = ChromatixImage.FromRawBuffer(buffer, runningData, 255, false, ref cropped);
                            image.OutImages = outputFileList.ToArray();
                            image.FilePath = fileName;
                            return image;
                        }
                    }
                }
                image = ChromatixImage.Load(fileName, sensorData, inputFormat, useGui);


                // oldBpp stays -1 unless the bit depth was overridden, so the value is restored
                // only in that case.
                if (oldBpp >= 0)
                {
                    sensorData.BPP = oldBpp;
                }

                // A failed load shows a message box and returns null.
                if (image == null)
                {
                    Message.Show("failed to open image.");
                    return null;
                }
                // PreProcessImage is true for every non-null image that is not interleaved YUV422,
                // so in this branch only interleaved YUV422 images go on toward simulation.
                if (PreProcessImage(endModule, image))
                {
                    return image;
                }
                // A null target or the Linearization block also ends here with the loaded image.
                if (isp == null || isp.Property.ID == ISPBlockID.Linearization)
                {
                    return image;
                }
                // Disabling and RestorePipelineEnables bracket the run; a new early return between
                // them would leave later modules disabled.
                ModuleUtilities moduleUtil = new ModuleUtilities(isp.ScenarioName);
                moduleUtil.DisableModulesAfter(endModule);



                //run the rest modules with ipl			
                ChromatixImage outputImage = null;

                Simulator simulator = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator;
                // Only .raw files run the simulator; for other files outputImage stays null, and
                // null is what this branch returns.
                if (bIsraw)
                {
                    ChromatixImage simResult = simulator.RunModule(image, triggerParam, isp);
                    // The result counts only when it is a different object from the input and
                    // carries a non-empty path; getting back the input itself means there is no
                    // output file.
                    string outputFile = (simResult != null && simResult != image) ? simResult.FilePath : null;
                    if (!string.IsNullOrEmpty(outputFile))
                    {
                        int bpp = isp.OutputBpp;
                        ImageDataFormat format = isp.OutputFormat;
                        int pack = isp.OutputPackFormat;
                        int width = sensorData.Width;
                        int height = sensorData.Height;
                        ProjectSettings.ScalarSetting settings = ChromatixMain.Instance.Project.Settings.ScalarSettings;
                        // For output formats ordered after RGB_IMG_RGBA, and when a luma resize is
                        // configured, the output size comes from the project scalar settings
                        // instead of the sensor.
                        if (isp.OutputFormat > ImageDataFormat.RGB_IMG_RGBA && settings.LumaImgSizeChange > 0)
                        {
                            width = settings.OutLumaWidth;
                            height = settings.OutLumaHeight;

                        }
                        string[] outputFiles = new string[] { outputFile };
                        if (outputFile != null)
                        {
                            // The output file is re-read with the module's output depth, format,
                            // packing and YUV layout. FilePath is then set back to the source
                            // file, while OutImages lists the simulator output.
                            outputImage = LoadFromRawBuffer(outputFile, width, height, bpp, format, pack, isp.YUVOutputLayoutFormat);
                            if (outputImage != null)
                            {
                                outputImage.OutImages = outputFiles;
                                outputImage.FilePath = fileName;
                            }
                        }
                    }
                }
                moduleUtil.RestorePipelineEnables(isp.ScenarioName);
                image = outputImage;
            }
            return image;
        }
        /// <summary>
        /// Follows the generic path of RunImage, but runs the simulator whatever the extension. It
        /// shows the module's input and output images through the module's service and returns the
        /// simulator result directly.
        /// </summary>
        public ChromatixImage RunImageSimulation(string fileName, ChromatixModule startModule, ChromatixModule endModule, Parameter triggerParam, ImageDataFormat inputFormat = ImageDataFormat.RAW_IMG_BAYER, bool useGui = true, bool bShowSimulation = false)
        {
            ISPBlockModule isp = endModule as ISPBlockModule;
            ChromatixImage image = null;

            //loading image
            SensorData sensorData = ChromatixMain.Instance?.GetCurrentSensor() ?? new SensorData(false);
            int oldBpp = -1;

            // Only .yuv files with a raw YUV input format get the temporary bit-depth override
            // here.
            if (Utilities.StringCompare(System.IO.Path.GetExtension(fileName), ".yuv") && isp != null)
            {
                if (isp.InputFormat >= ImageDataFormat.RAW_IMG_8BIT_YUV && isp.InputFormat <= ImageDataFormat.RAW_IMG_YUV420_NV61)
                {
                    oldBpp = sensorData.BPP;
                    sensorData.BPP = isp.InputBpp;
                    inputFormat = isp.InputFormat;
                }
            }
            image = ChromatixImage.Load(fileName, sensorData, inputFormat, useGui);


            if (oldBpp >= 0)
            {
                sensorData.BPP = oldBpp;
            }

            if (image == null)
            {
                Message.Show("failed to open image.");
                return null;
            }
            if (PreProcessImage(endModule, image))
            {
                return image;
            }
            if (isp == null || isp.Property.ID == ISPBlockID.Linearization)
            {
                return image;
            }

            // For a colour-correction target, the Gamma block of the same pipeline is used
            // instead, so disabling, running and restoring all refer to that block.
            if (isp.Property.ID == ISPBlockID.CC)
            {
                isp = isp.GetISPBlock(isp.Pipeline, ISPBlockID.Gamma);
            }
            ModuleUtilities moduleUtil = new ModuleUtilities(isp.ScenarioName);
            moduleUtil.DisableModulesAfter(isp);



            //run the rest modules with ipl			
            ChromatixImage outputImage = null;

            Simulator simulator = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator;

            outputImage = simulator.RunModule(image, triggerParam, isp);
            // Images are shown only when the simulator produced a new image. The input is fetched
            // back from the simulator with GetInputImage, and both images are read at the current
            // sensor size.
            if (outputImage != null && outputImage != image)
            {
                string inputFilePath = simulator.GetInputImage(isp);
                SensorData sd = ChromatixMain.Instance.GetCurrentSensor();
                ChromatixImage displayImg = LoadFromRawBuffer(inputFilePath, sd.Width, sd.Height,
                                                              isp.InputBpp, isp.InputFormat, isp.OutputPackFormat, isp.YUVOutputLayoutFormat);

                endModule.Service.ShowImage(isp, displayImg, ImageMarkerType.SourceImage, true);

                ChromatixImage outputimage = LoadFromRawBuffer(outputImage.FilePath, sd.Width, sd.Height,
                                                               isp.OutputBpp, isp.OutputFormat, isp.OutputPackFormat, isp.YUVOutputLayoutFormat);

                endModule.Service.ShowImage(isp, outputimage, ImageMarkerType.SourceImage, true);
            }
            moduleUtil.RestorePipelineEnables(isp.ScenarioName);

            // This may be the input image itself or null when the simulator returned nothing.
            return outputImage;
        }

        /// <summary>
        /// Builds an image from a file using explicit geometry and format, dispatching on the
        /// format's position in ImageDataFormat. YCbCr formats are read as three planar 16-bit
        /// channels. Bayer and raw YUV formats go through ChromatixImage.FromFile with a cloned
        /// sensor at the given bit depth, and every other format also sets the pack mode. Each
        /// clone has its full size set to the current sensor size and all crops zeroed, so the file
        /// is treated as uncropped.
        /// </summary>
        public ChromatixImage LoadFromRawBuffer(string filename, int width, int height, int bpp, ImageDataFormat format, int pack,
                                                                  YCbCrImageReaderInfo.LayoutFormat layout)
        {
            ChromatixImage image;
            if (format >= ImageDataFormat.YCBCR_IMG_YUYV && format <= ImageDataFormat.YCBCR_IMG_VUYA)
            {
                // Each channel holds width*height samples: 1920x1080 gives 2,073,600 entries per
                // channel, so the file must hold three times that many 16-bit words.
                ushort[] ch0 = new ushort[height * width];
                ushort[] ch1 = new ushort[height * width];
                ushort[] ch2 = new ushort[height * width];
                // The arguments go in as ch1, ch2, ch0, so the file's first plane fills ch1, the
                // second ch2 and the third ch0 before AddImage receives them in ch0, ch1, ch2
                // order.
                ReadChannelData(ChromatixImage.ReadFileUShort(filename), bpp, width, height, ref ch1, ref ch2, ref ch0);
                // The container's file format and colour temperature are fixed here; the real
                // depth and format are passed with AddImage.
                image = new ChromatixImage(ImageFileFormat.YUV_8BIT_STRIPED_FORMAT, ColorTemperature.COLOR_TEMPERATURE_D65);
                image.AddImage(width, height, bpp, format, ch0, ch1, ch2);
                image.FilePath = filename;
            }
            else if (format == ImageDataFormat.RAW_IMG_BAYER ||
                     (format >= ImageDataFormat.RAW_IMG_8BIT_YUV && format <= ImageDataFormat.RAW_IMG_YUV420_NV61))
            {
                SensorData runningData = (SensorData)ChromatixMain.Instance.GetCurrentSensor().Clone();
                runningData.BPP = bpp;
                runningData.FullWidth = ChromatixMain.Instance.GetCurrentSensor().Width;
                runningData.FullHeight = ChromatixMain.Instance.GetCurrentSensor().Height;
                runningData.CropLeft = 0;
                runningData.CropRight = 0;
                runningData.CropTop = 0;
                runningData.CropBottom = 0;
                bool cropped = false;
                image = ChromatixImage.FromFile(filename, runningData, ref cropped);
            }
            else
            {
                SensorData runningData = (SensorData)ChromatixMain.Instance.GetCurrentSensor().Clone();
                runningData.BPP = bpp;
                runningData.Pack = (PackFormat)pack;
                runningData.FullWidth = ChromatixMain.Instance.GetCurrentSensor().Width;
                runningData.FullHeight = ChromatixMain.Instance.GetCurrentSensor().Height;
                runningData.CropLeft = 0;
                runningData.CropRight = 0;
                runningData.CropTop = 0;
                runningData.CropBottom = 0;
                bool cropped = false;
                image = ChromatixImage.FromFile(filename, runningData, ref cropped);
            }

            return image;
        }

        /// <summary>
        /// Reads a YUV file in the given format and layout, using the sensor's width, height and
        /// bit depth.
        /// </summary>
        public ChromatixImage CreateYUVImage(string fileName, SensorData sd, ImageDataFormat format, YCbCrImageReaderInfo.LayoutFormat layout)
        {
            ChromatixImage image;
            YCbCrImageReaderInfo info = new YCbCrImageReaderInfo(format, layout, sd.Width, sd.Height,
                                                                 sd.BPP);
            image = info.ReadYUVImage(fileName);

            return image;
        }

        /// <summary>
        /// Splits a planar buffer into three consecutive planes of w*h samples and masks every
        /// sample to its low bpp bits. Any exception, such as an index past the end of a short
        /// buffer, returns false, and the channels may then be only partly filled.
        /// </summary>
        public static bool ReadChannelData(ushort[] buffer, int bpp, int w, int h, ref ushort[] ch0, ref ushort[] ch1,
                                           ref ushort[] ch2)
        {
            try
            {
                int i = 0;
                int col = 0;
                // For example, bpp 10 gives (1<<10)-1 = 0x3FF, which keeps bits 0 to 9 of each
                // 16-bit word.
                ushort bitMask = (ushort)((1 << bpp) - 1);

                for (col = 0; col < w * h; col++)
                {
                    ch0[col] = (ushort)(buffer[i++] & bitMask);
                }

                for (col = 0; col < w * h; col++)
                {
                    ch1[col] = (ushort)(buffer[i++] & bitMask);
                }
                for (col = 0; col < w * h; col++)
                {
                    ch2[col] = (ushort)(buffer[i++] & bitMask);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Decides whether the caller stops with the loaded image. It returns false for a null
        /// image or an interleaved YUV422 file format, and true otherwise, including when module is
        /// null. A non-null module must be an ISPBlockModule for the cast to succeed.
        /// </summary>
        private bool PreProcessImage(ChromatixModule module, ChromatixImage image)
        {
            if (image == null)
            {
                return false;
            }

            bool showCorrectedImage = false;

            if (image.FileFormat == ImageFileFormat.RAW_IMG_YUV422_INTLEAVED_FORMAT)
            {
                return showCorrectedImage;
            }
            else if (module == null)
            {
                return true;
            }

            ISPBlockProperty property = ((ISPBlockModule)module).Property;
            if (image.First != null && property != null)
            {
                ISPBlockID id = property.ID;
            }
            showCorrectedImage = true;

            return showCorrectedImage;
        }

        public bool ProcessRestOfPipeline(IChromatixModule module, ref ChromatixImage image, string triggerPath)
        {
            image = null;
            return false;
        }


        /// <summary>
        /// Returns the pipeline module with the given block ID; when several match, the last one
        /// listed wins, and null is returned when none do. If the current scenario's name ends with
        /// "Filter", the same search runs once for each sibling scenario whose name contains
        /// "blend", so with no such sibling the result is null.
        /// </summary>
        public ISPBlockModule GetNonePostFilterISPModule(ParameterConfig.SelectorGroup pipeline, ISPBlockID blockID)
        {
            ISPBlockModule module = null;
            ChromatixMain chromatixMain = ChromatixMain.Instance;

            if (chromatixMain.Project.CurrentProjectScenario.Name.EndsWith("Filter"))
            {
                foreach (ProjectScenario scenario in chromatixMain.Project.CurrentProjectScenario.Parent.Children)
                {
                    if (Utilities.StringContains(scenario.Name, "blend"))
                    {
                        foreach (ISPBlockModule m in chromatixMain.GetPipelineManager().GetPipelineModules(pipeline))
                        {
                            if (m.Property != null && m.Property.ID == blockID)
                            {
                                module = m;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (ISPBlockModule m in chromatixMain.GetPipelineManager().GetPipelineModules(pipeline))
                {
                    if (m.Property != null && m.Property.ID == blockID)
                    {
                        module = m;
                    }
                }
            }

            return module;
        }
        /// <summary>
        /// Builds the dialog title for an image type; every prompt ends in "lit by", and types
        /// without a case give an empty string.
        /// </summary>
        private string GetImageTypePrompt(ImageType type)
        {
            StringBuilder sb = new StringBuilder();

            switch (type)
            {
                case ImageType.MACBETH:
                    {
                        sb.Append("Select a Macbeth chart lit by");
                        break;
                    }
                case ImageType.FLAT_FIELD:
                    {
                        sb.Append("Select a flat-field image lit by");
                        break;
                    }
                case ImageType.ROLLOFF:
                    {
                        sb.Append("Select a rolloff image lit by");
                        break;
                    }
                case ImageType.BLACK_LEVEL:
                    {
                        sb.Append("Select a black-level image lit by");
                        break;
                    }
                case ImageType.GRAY_CHART:
                    {
                        sb.Append("Select a gray-chart image lit by");
                        break;
                    }
                case ImageType.OTHER:
                    {
                        sb.Append("Select an image lit by");
                        break;
                    }
            }
            return sb.ToString();
        }

        public void Terminate()
        {

        }
    }
}
