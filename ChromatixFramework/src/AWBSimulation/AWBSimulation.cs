/*
 * Runs an AWB simulation on one JPEG. It checks the configured DLL and tuning binary paths and
 * reads the image's Spectra metadata. It turns the Bayer grid, face, lux, flash, calibration and
 * optional rich-API sections into wrapper structures, hands them to a simulation wrapper created
 * from a DLL, and copies the resulting gains and CCT into the application's white-balance state.
 * The path properties (AWBDLL or SimWrapperDLL, TuningData, JPGFile) must be set before the
 * parameterless Simulate is called. The four-argument overload stores its result in m_output,
 * which GenerateMetaFile later writes into an XML template, and failures detected here are
 * reported through LastError and a null return.
 */
using System;
using System.Linq;
using System.Windows;
using System.Xml;
using System.IO;

using RalnoZa;
using AWBSimulationWrapper;

namespace ChromatixFramework.AWBSimulation
{
    /// <summary>
    /// Class that interfaces with the AWB simulation wrapper dll
    /// </summary>
    public class AWBSimulation
    {
        /// <summary>
        /// Image loaded by OpenImageAndGetMetadata and exposed as JPGImage; it stays set after the
        /// simulation finishes.
        /// </summary>
        private ChromatixImage m_image;
        private ParameterConfig m_paramConfig;
        private string m_awbDllPath;
        private string m_awbSimWrapperDllPath;
        private string m_tuningDataFilePath;
        private string m_JPGFilePath;
        /// <summary>
        /// Debug blob copied from the wrapper after a successful run; it is also handed to the info
        /// dump and can be read through AWBDebugData.
        /// </summary>
        private byte[] m_AWBDebugData;
        /// <summary>
        /// Result of the latest four-argument Simulate call, reset to null at its start; UpdateXML
        /// reads the gains and CCT from here, so GenerateMetaFile writes the values of the last
        /// simulation.
        /// </summary>
        private AWBSimulationWrapper.AWBSimulationOutput m_output;
        /// <summary>
        /// Backing store of LastError; every failure path in this class writes it, and nothing
        /// clears it when a new run starts, so an earlier message can remain after a later success.
        /// </summary>
        private string m_Errors;

        /// <summary>
        /// Only the parameter configuration is needed up front, for reading the tuning binary
        /// later; the rich API starts with a default configuration and the DLL paths start unset.
        /// </summary>
        public AWBSimulation(ParameterConfig paramConfig)
        {
            m_image = null;
            m_awbDllPath = null;
            m_awbSimWrapperDllPath = null;
            m_paramConfig = paramConfig;
            RichAPIConfiguration = new AWBRichAPIConfiguration();
            OutputFolderPath = null;
        }

        /// <summary>
        /// Path given to the wrapper factory for core AWB logs; when the loaded wrapper lacks core
        /// logging, Simulate overwrites this file with a note instead.
        /// </summary>
        public string CoreAWBLogFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// When true, GetOTPCalibrationInfoFromDebugData returns null, so no module calibration
        /// points reach the wrapper.
        /// </summary>
        public bool DisableOTPCompensation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the rich API configuration information
        /// </summary>
        public AWBRichAPIConfiguration RichAPIConfiguration
        {
            get;
            set;
        }

        /// <summary>
        /// Property to get or set the folder path that the output files will be written into
        /// </summary>
        public string OutputFolderPath
        {
            get;
            set;
        }

        /// <summary>
        /// Main simulation method; calls the AWB simulation wrapper to interface with the 
        /// awb simulation library
        /// </summary>
        /// <returns></returns>
        public AWBSimulationWrapper.AWBSimulationOutput Simulate()
        {
            string awbDllPath, awbWrapperDllPath;

            // AWBDLL takes priority over SimWrapperDLL, and the other path is derived by swapping
            // one DLL name constant for the other within the same string, so both DLLs are
            // expected in the same folder; Replace swaps every occurrence of the name, not only
            // the file part.
            if (AWBDLL != null)
            {
                awbDllPath = AWBDLL;
                awbWrapperDllPath = AWBDLL.Replace(AWBSimulationWrapper.Constants.AWB_DLL_NAME, AWBSimulationWrapper.Constants.AWB_SIM_WRAPPER_DLL_NAME);
            }
            else if (SimWrapperDLL != null)
            {
                awbWrapperDllPath = SimWrapperDLL;
                awbDllPath = SimWrapperDLL.Replace(AWBSimulationWrapper.Constants.AWB_SIM_WRAPPER_DLL_NAME, AWBSimulationWrapper.Constants.AWB_DLL_NAME);
            }
            else
            {
                LastError = "Incorrect AWB DLL and Wrapper DLL path.";
                return null;
            }

            // Reads the tuning binary's module table with the same parameter configuration the
            // project uses.
            ParameterBinaryFileFormat tuningdata = new ParameterBinaryFileFormat(this.m_paramConfig);

            ParameterBinaryFileFormat.ModuleSymbolInfo[] moduleInfo = tuningdata.ReadModuleInfo(this.TuningData);
            // A tuning binary is accepted only if one of its modules has type refPtV1; a null
            // module table is rejected the same way.
            if (moduleInfo == null || Array.FindIndex(moduleInfo, x => x.TypeName == "refPtV1") < 0)
            {
                // Only Target II support is AWB.

                // This file did not contain target II chromatix data
                LastError = "The .bin file specified is not a valid tuning binary";
                return null;
            }

            // Uses the TuningData and JPGFile properties; the overload sets LastError itself
            // whenever it fails after loading the wrapper.
            AWBSimulationWrapper.AWBSimulationOutput output = Simulate(awbDllPath,
                                                                       awbWrapperDllPath,
                                                                       this.TuningData,
                                                                       this.JPGFile);

            if (output != null)
            {
                // On success the gains and CCT go into the shared white balance state, with the
                // CCT truncated to an int (5123.8 becomes 5123); if WB is null the result is only
                // returned.
                ChromatixMain chromatix = ChromatixMain.Instance;
                if (chromatix.WB != null)
                {
                    chromatix.WB.R = output.rGain;
                    chromatix.WB.G = output.gGain;
                    chromatix.WB.B = output.bGain;
                    chromatix.WB.CCT = (int)output.cct;
                }
            }

            return output;
        }

        /// <summary>
        /// Loads the wrapper DLL, converts the image metadata, sets every input on the wrapper and
        /// runs the simulation, returning m_output, which is null unless the run returned 0. If
        /// awbDllPath is null nothing runs and LastError is left unchanged.
        /// </summary>
        public AWBSimulationWrapper.AWBSimulationOutput Simulate(string awbDllPath, string awbSimWrapperDllPath, string tuningDataFilePath, string JPGFilePath)
        {
            // Cleared first so that any early exit below returns null rather than an earlier run's
            // result.
            m_output = null;

            if (awbDllPath != null)
            {
                // Only the wrapper DLL is checked for existence; the AWB DLL path is just passed
                // to the wrapper later.
                if (File.Exists(awbSimWrapperDllPath))
                {
                    // Create an instance of the AWB simulation wrapper
                    AWBSimulationWrapper.AWBSimulationWrapper wrapper = AWBSimulationWrapperFactory.CreateAWBSimulationWrapper(awbSimWrapperDllPath, CoreAWBLogFilePath);

                    if (wrapper != null)
                    {
                        // The interface version is passed to the exposure factory below and
                        // logged.
                        AWBSimulationInterfaceVersion version = AWBSimulationWrapperFactory.GetAWBSimulationInterfaceVersion();
                        ChromatixMain.Log("AWB Simulation Interface: Major version - " + version.majorVersion + " Minor version - " + version.minorVersion);

                        // With a wrapper that reports no core logging support, the log file is
                        // truncated (append is false) and replaced with a note giving the loaded
                        // version.
                        if (!AWBSimulationWrapperFactory.IsCoreAWBLoggingSupported() && CoreAWBLogFilePath != null)
                        {
                            using (StreamWriter writer = new StreamWriter(CoreAWBLogFilePath, false))
                            {
                                writer.WriteLine(DateTime.Now + Environment.NewLine);
                                writer.WriteLine("Core AWB logs are not supported by the version of the AWB simulation wrapper dll" +
                                                 " loaded - " + Environment.NewLine);
                                writer.WriteLine("AWB Simulation Interface: Major version - " + version.majorVersion + 
                                                 " Minor version - " + version.minorVersion + Environment.NewLine);

                                writer.WriteLine("Core AWB logging is supported only in version 1.3 and beyond" +
                                                 Environment.NewLine);
                            }
                        }

                        if (tuningDataFilePath != null)
                        {
                            // On failure this helper sets LastError, but because it then returns
                            // null, the branches below overwrite that message with their own.
                            IMetadata metadata = OpenImageAndGetMetadata(JPGFilePath);

                            // Legacy-format metadata is rejected outright; only Spectra-format
                            // metadata with sections goes on, and everything else falls to the
                            // generic no-metadata error.
                            if (metadata != null && metadata.Format == MetadataFormat.Legacy && metadata.Sections != null)
                            {
                                m_Errors = "Error: Images containing old metadata versions (5.X and earlier) are not supported," +
                                            " Simulation Aborted";
                            }
                            else if (metadata != null && MetadataFormat.Spectra == metadata.Format && metadata.Sections != null)
                            {
                                // These three sections are required; flash, calibration, external
                                // trigger and customized SA sections are optional and are looked
                                // up by their helpers.
                                MetadataObject bayerGridData = Array.Find(metadata.Sections, x => x.Name == "AWB Bayer Grid Stats");
                                MetadataObject faceData = Array.Find(metadata.Sections, x => x.Name == "AWB SA Face Assist");

                                MetadataObject lisData = Array.Find(metadata.Sections, x => x.Name == "AWB LuxIndex");

                                if (bayerGridData != null && faceData != null && lisData != null)
                                {
                                    // Any missing key or unparsable value below throws, and the
                                    // catch turns it into LastError; m_output is set only after a
                                    // zero return, so the result stays null unless the throw
                                    // happens during the info dump.
                                    try
                                    {
                                        int index = 0;
                                        // ISO and exposure are fixed values: exposure is (1/30)
                                        // times 10^9, roughly 33.3 million after conversion to
                                        // ulong; only lux comes from the metadata.
                                        int isoInfo = 1;
                                        float lux = lisData.FloatValue;
                                        float actualSensitivity = 30.0f;
                                        ulong exposure = (ulong)((1.0f/actualSensitivity) * Math.Pow(10.0, 9.0));

                                        // Create the exposure information object required by the simulation
                                        Object exposureInformation = AWBSimulationWrapper.AWBAlgoExposureInformationFactory.CreateInstance(version,
                                                                                                                                          lux,
                                                                                                                                          isoInfo,
                                                                                                                                          exposure);

                                        StatsBayerGrid bayerChannelData = new StatsBayerGrid();
                                        bayerChannelData.horizontalRegionCount = UInt32.Parse(bayerGridData["Horizontal Region Count"].Value.ToString());
                                        bayerChannelData.verticalRegionCount = UInt32.Parse(bayerGridData["Vertical Region Count"].Value.ToString());
                                        // Every region is counted as valid. A 64 by 48 grid gives
                                        // 3072 regions, and the Channel Data array must hold at
                                        // least that many entries.
                                        bayerChannelData.totalRegionCount = bayerChannelData.horizontalRegionCount * bayerChannelData.verticalRegionCount;

                                        bayerChannelData.bitDepth = UInt16.Parse(bayerGridData["Bit Depth"].Value.ToString());
                                        bayerChannelData.numValidRegions = bayerChannelData.totalRegionCount;

                                        bayerChannelData.regionWidth = UInt32.Parse(bayerGridData["Region Width"].Value.ToString());
                                        bayerChannelData.regionHeight = UInt32.Parse(bayerGridData["Region Height"].Value.ToString());
                                        bayerChannelData.flags = 0;

                                        // Filled row by row, so the entry index equals row times
                                        // horizontalRegionCount plus column; in a 64-wide grid,
                                        // row 2 column 5 reads Channel Data entry 133.
                                        StatsBayerGridChannelInfo[] channelInfo = new StatsBayerGridChannelInfo[bayerChannelData.totalRegionCount];

                                        for (int rows = 0; rows < bayerChannelData.verticalRegionCount; rows++)
                                        {
                                            for (int cols = 0; cols < bayerChannelData.horizontalRegionCount; cols++)
                                            {
                                                channelInfo[index] = new StatsBayerGridChannelInfo();

                                                channelInfo[index].RSum = UInt32.Parse(bayerGridData["Channel Data"][index]["R Sum"].Value.ToString());
                                                channelInfo[index].BSum = UInt32.Parse(bayerGridData["Channel Data"][index]["B Sum"].Value.ToString());
                                                channelInfo[index].GRSum = UInt32.Parse(bayerGridData["Channel Data"][index]["G/GR Sum"].Value.ToString());
                                                channelInfo[index].GBSum = UInt32.Parse(bayerGridData["Channel Data"][index]["Y/GB Sum"].Value.ToString());
                                                channelInfo[index].RCount = UInt16.Parse(bayerGridData["Channel Data"][index]["R Count"].Value.ToString());
                                                channelInfo[index].BCount = UInt16.Parse(bayerGridData["Channel Data"][index]["B Count"].Value.ToString());
                                                channelInfo[index].GRCount = UInt16.Parse(bayerGridData["Channel Data"][index]["G/GR Count"].Value.ToString());
                                                channelInfo[index].GBCount = UInt16.Parse(bayerGridData["Channel Data"][index]["Y/GB Count"].Value.ToString());

                                                index++;
                                            }
                                        }

                                        bayerChannelData.channelData = channelInfo;
                                        // The flash, calibration, trigger and customized SA
                                        // helpers below fall back to defaults or null when their
                                        // section is absent, while the face and window helpers
                                        // read the sections already found.
                                        StatsFaceInformation faceInformation = GetFaceInformationFromDebugData(faceData);
                                        StatsWindowInfo statsWindowInfo = GetStatsWindowInfo(bayerGridData);

                                        // Four positional objects whose order is fixed by
                                        // GetFlashInfoFromDebugData and relied on by the casts in
                                        // the flash setter calls below.
                                        Object[] flashInfo = GetFlashInfoFromDebugData(metadata.Sections);

                                        AWBPoint[] calibrationInformation = GetOTPCalibrationInfoFromDebugData(metadata.Sections);

                                        // Obtain the external trigger data for AWB
                                        AWBAlgoExternalInformation externalTriggerData = GetExternalTriggerData(metadata.Sections);

                                        // Obtain the customized SA data for AWB
                                        AWBAlgoCustomizedSAInformation customizedSAData = GetCustomizedSAData(metadata.Sections);

                                        // All inputs are set on the wrapper before
                                        // RunAWBSimulation, which consumes them in one call.
                                        wrapper.SetAWBDLLPath(awbDllPath);
                                        wrapper.SetTuningDataFilePath(tuningDataFilePath);
                                        wrapper.SetExposureInformation(exposureInformation);
                                        wrapper.SetAWBBGStatsInformation(bayerChannelData);
                                        wrapper.SetFaceInformation(faceInformation);
                                        wrapper.SetStatsWindowInformation(statsWindowInfo);
                                        wrapper.SetFlashInformation((AWBAlgoFlashType)flashInfo[0],
                                                                     (AWBAlgoFlashInformation)(flashInfo[1]),
                                                                     (AWBAlgoFlashInformation)(flashInfo[2]));
                                        wrapper.SetFlashAWBSimulationInfo((AWBFlashSimulationInfo)flashInfo[3]);
                                        wrapper.SetOTPCalibrationData(calibrationInformation);
                                        wrapper.SetExternalTriggerData(externalTriggerData);
                                        wrapper.SetCustomizedSAData(customizedSAData);

                                        // Invoke the AWB Simulation
                                        uint retVal = wrapper.RunAWBSimulation();

                                        // Zero from RunAWBSimulation means success; any other
                                        // value leaves m_output null and records the wrapper's own
                                        // error text.
                                        if (0 == retVal)
                                        {
                                            m_output = wrapper.GetSimulationOutput();
                                            m_AWBDebugData = wrapper.GetAWBDebugData();

                                            // For consistency, get the data from the wrapper instead of from the output
                                            // form the simulation

                                            AWBInfoDumpHelper infoDump = new AWBInfoDumpHelper();

                                            // The dump file is named after the JPEG without its
                                            // extension and written into OutputFolderPath, which
                                            // is null unless it was set.
                                            infoDump.FolderPath = OutputFolderPath;
                                            infoDump.FileName = Path.GetFileNameWithoutExtension(JPGFilePath);
                                            infoDump.AWBDebugData = m_AWBDebugData;

                                            infoDump.GenerateAWBInfoDumpFile();
                                        }
                                        else
                                        {
                                            m_Errors = wrapper.GetErrorMessage();
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        m_Errors = e.Message;
                                    }
                                }
                                else
                                {
                                    m_Errors = "No AEC and\\or BG stats metadata information detected in the selected image, Simulation Aborted";
                                }
                            }
                            else
                            {
                                m_Errors = "No metadata information detected in the selected image, Simulation Aborted";
                            }
                        }
                        else
                        {
                            m_Errors = "Error: No tuning data file selected, Simulation Aborted";
                        }
                    }
                    else
                    {
                        // The version is read again only to report which interface version failed
                        // to load.
                        AWBSimulationInterfaceVersion version = AWBSimulationWrapperFactory.GetAWBSimulationInterfaceVersion();
                        m_Errors = "Error: Unable to create the AWB simulation wrapper (Version: Major - " + version.majorVersion + " Minor - " + version.minorVersion + "), Simulation Aborted";
                    }
                }
                else
                {
                    m_Errors = "Error: AWB Simulation Wrapper DLL (" + AWBSimulationWrapper.Constants.AWB_SIM_WRAPPER_DLL_NAME + ") not found inside the AWB DLL folder, Simulation Aborted";
                }
            }

            return m_output;
        }

        /// <summary>
        /// Loads the JPEG as raw data and returns its metadata, or null with LastError set when no
        /// path, a non-JPEG extension or an image without metadata is given. The extension check
        /// ignores case, so .JPG and .JPEG pass. The loaded image is kept in JPGImage, and if Load
        /// returns null, null comes back with LastError unchanged.
        /// </summary>
        private RalnoZa.IMetadata OpenImageAndGetMetadata(string JPGFilePath)
        {
            RalnoZa.IMetadata retMetadata = null;
            string file = m_JPGFilePath;

            if (JPGFilePath != null)
            {
                string ext = Path.GetExtension(JPGFilePath).ToLower();

                if (".jpg" == ext ||
                    ".jpeg" == ext)
                {
                    file = Path.GetFullPath(JPGFilePath);

                    // AWB Simulation wrapper expects the raw image only
                    // Open the image in whatever form it is saved in (raw),
                    // metadata will still be read, just not interpreted
                    JPGImage = ChromatixImage.Load(file, null, ImageDataFormat.RawImage, true);

                    if (JPGImage != null)
                    {
                        RalnoZa.ChromatixImageData imageData = JPGImage.GetFirstChromatixImageData();

                        if (imageData.Metadata != null)
                        {
                            retMetadata = imageData.Metadata;
                        }
                        else
                        {
                            LastError = "Error, No metadata information found in the image";
                        }
                    }
                }
                else
                {
                    LastError = "Error, Only JPEG images can be opened";
                }
            }
            else
            {
                LastError = "Error, No JPEG image was selected";
            }

            return retMetadata;
        }

        /// <summary>
        /// With the detection flag true, exactly one face is reported and its ROI is converted from
        /// start and end corners to top-left plus size: X start 100 and end 300 give left 100 and
        /// width 200. Otherwise the structure is returned as constructed.
        /// </summary>
        private StatsFaceInformation GetFaceInformationFromDebugData(MetadataObject faceData)
        {
            StatsFaceInformation faceInformation = new StatsFaceInformation();

            if (faceData != null &&
                Boolean.Parse(faceData["Face Stats Detection Flag"].Value.ToString()))
            {
                UInt32 ROIRowStart = UInt32.Parse(faceData["Face ROI Y Start"].Value.ToString());
                UInt32 ROIColStart = UInt32.Parse(faceData["Face ROI X Start"].Value.ToString());

                UInt32 ROIRowEnd = UInt32.Parse(faceData["Face ROI Y End"].Value.ToString());
                UInt32 ROIColEnd = UInt32.Parse(faceData["Face ROI X End"].Value.ToString());

                faceInformation.faceCount = 1;
                faceInformation.face[0].roi.top = ROIRowStart;
                faceInformation.face[0].roi.left = ROIColStart;
                faceInformation.face[0].roi.width = ROIColEnd - ROIColStart;
                faceInformation.face[0].roi.height = ROIRowEnd - ROIRowStart;
            }

            return faceInformation;
        }

        /// <summary>
        /// Copies the crop window from the ROI group of the Bayer grid section; a missing key or
        /// non-numeric value throws into the catch in Simulate.
        /// </summary>
        private StatsWindowInfo GetStatsWindowInfo(MetadataObject statsData)
        {
            StatsWindowInfo windowInfo = new StatsWindowInfo();

            windowInfo.cropWindow.top = UInt32.Parse(statsData["ROI"]["Top"].Value.ToString());
            windowInfo.cropWindow.left = UInt32.Parse(statsData["ROI"]["Left"].Value.ToString());
            windowInfo.cropWindow.width = UInt32.Parse(statsData["ROI"]["Width"].Value.ToString());
            windowInfo.cropWindow.height = UInt32.Parse(statsData["ROI"]["Height"].Value.ToString());

            return windowInfo;
        }

        /// <summary>
        /// Packs flash state into four slots in a fixed order: type, flash-state info, torch-state
        /// info, simulation info. All three flash sections must exist for any of them to be read;
        /// otherwise the type stays Int32.MaxValue and the other slots keep their defaults.
        /// </summary>
        private Object[] GetFlashInfoFromDebugData(MetadataObject[] imageMetadata)
        {
            Object[] data = new Object[4];

            AWBAlgoFlashInformation flashStateData = new AWBAlgoFlashInformation();
            AWBAlgoFlashInformation torchStateData = new AWBAlgoFlashInformation();
            AWBFlashSimulationInfo flashSimulationInfo = new AWBFlashSimulationInfo();
            AWBAlgoFlashType flashType = (AWBAlgoFlashType)Int32.MaxValue;
            MetadataObject ledData = Array.Find(imageMetadata,  x => x.Name == "AWB LEDTorchData");
            MetadataObject flashDataLCD = Array.Find(imageMetadata, x => x.Name == "AWB LCDFlashData");
            MetadataObject flashData = Array.Find(imageMetadata, x => x.Name == "AWB FlashData");

            if (ledData != null && flashDataLCD != null && flashData != null)
            {
                // Priority is torch, then LCD, then main flash; only the first section whose flag
                // is exactly "1" is used.
                if ("1" == ledData["Torch On"].Value.ToString())
                {
                    flashType = AWBAlgoFlashType.AWBAlgoFlashTorch;
                    flashSimulationInfo.flashSimEnable = true;
                    flashStateData.bIsTorch = 1.0f;
                    flashStateData.flashState = AWBAlgoFlashState.AWBAlgoFlashStateOff;
                }
                else if ("1" == flashDataLCD["LCD On"].Value.ToString())
                {
                    flashType = AWBAlgoFlashType.AWBAlgoFlashLCD;
                    flashSimulationInfo.flashSimEnable = true;
                    flashStateData.flashState = AWBAlgoFlashState.AWBAlgoFlashStateOn;

                    //Torch state information is left as invalid as it is not being used
                }
                else if ("1" == flashData["Flash On"].Value.ToString())
                {
                    flashType = AWBAlgoFlashType.AWBAlgoFlashTorch;
                    flashSimulationInfo.flashSimEnable = true;
                    flashStateData.flashState = AWBAlgoFlashState.AWBAlgoFlashStateOn;
                    flashStateData.LEDRGRatio = float.Parse(flashData["Preflash MWB Point"]["R/G Ratio"].Value.ToString());
                    flashStateData.LEDBGRatio = float.Parse(flashData["Preflash MWB Point"]["B/G Ratio"].Value.ToString());
                    // The influence ratio is the reciprocal of K2, so a K2 of 4 gives 0.25; a K2
                    // of 0 yields float infinity rather than an exception.
                    flashStateData.LEDInfluenceRatio = 1.0f / float.Parse(flashData["Preflash K2"].Value.ToString());

                    // Main-flash values go into the torch-state slot with state TorchOn, while the
                    // preflash values fill the flash-state slot.
                    torchStateData.flashState = AWBAlgoFlashState.AWBAlgoFlashTorchOn;

                    torchStateData.LEDRGRatio = float.Parse(flashData["Flash MWB Point"]["R/G Ratio"].Value.ToString());
                    torchStateData.LEDBGRatio = float.Parse(flashData["Flash MWB Point"]["B/G Ratio"].Value.ToString());
                    torchStateData.LEDInfluenceRatio = 1.0f / float.Parse(flashData["Main Flash K2"].Value.ToString());

                    // Get LED Off information
                    flashSimulationInfo.LEDOffPoint.rg = float.Parse(flashData["LED Off Point"]["Point"]["R/G Ratio"].Value.ToString());
                    flashSimulationInfo.LEDOffPoint.bg = float.Parse(flashData["LED Off Point"]["Point"]["B/G Ratio"].Value.ToString());
                    flashSimulationInfo.LEDOffCCT = float.Parse(flashData["LED Off Point"]["CCT"].Value.ToString());
                }
            }

            data[0] = flashType;
            data[1] = flashStateData;
            data[2] = torchStateData;
            data[3] = flashSimulationInfo;

            return data;
        }

        /// <summary>
        /// Returns ten calibration points from the sensor calibration section, or null when OTP
        /// compensation is disabled or the section is absent; the section must hold at least ten
        /// Module Calibration Factors entries.
        /// </summary>
        private AWBPoint[] GetOTPCalibrationInfoFromDebugData(MetadataObject[] imageMetadata)
        {
            int NUM_AEC_FRAME_HISTORY_ENTRIES = 10;

            AWBPoint[] retVal = null;

            MetadataObject calibrationData = Array.Find(imageMetadata, x => x.Name == "AWB SensorCallibration");

            if (!DisableOTPCompensation &&
                calibrationData != null)
            {
                retVal = new AWBPoint[NUM_AEC_FRAME_HISTORY_ENTRIES];

                for (int rows = 0; rows < NUM_AEC_FRAME_HISTORY_ENTRIES; rows++)
                {
                    retVal[rows] = new AWBPoint();

                    retVal[rows].rg = float.Parse(calibrationData["Module Calibration Factors"][rows]["R/G Ratio"].Value.ToString());
                    retVal[rows].bg = float.Parse(calibrationData["Module Calibration Factors"][rows]["B/G Ratio"].Value.ToString());
                }
            }

            return retVal;
        }

        /// <summary>
        /// Picks the external trigger source from RichAPIConfiguration: with Enable false, or with
        /// a source other than EXIF or XML, a default structure is returned. EXIF reads
        /// AWBAlgoExternalInputSize values from the image, and XML reads a file next to the image.
        /// </summary>
        private AWBAlgoExternalInformation GetExternalTriggerData(MetadataObject[] imageMetadata)
        {
            AWBAlgoExternalInformation dataOut = new AWBAlgoExternalInformation();

            if (RichAPIConfiguration.Enable)
            {   
                if (AWBRichAPIConfiguration.ExternalDataSource.EXIF == RichAPIConfiguration.DataSource)
                {
                    MetadataObject externalTriggerData = Array.Find(imageMetadata, x => x.Name == "AWB External Trigger");

                    if (externalTriggerData != null)
                    {
                        for (int entries = 0; entries < AWBSimulationWrapper.Constants.AWBAlgoExternalInputSize; entries++)
                        {
                            dataOut.inputData[entries] = float.Parse(externalTriggerData["Input Data"][entries].Value.ToString());
                        }
                    }
                }
                else if (AWBRichAPIConfiguration.ExternalDataSource.XML == RichAPIConfiguration.DataSource)
                {
                    string xmlFileName = null;

                    // The XML file is derived from RichAPIConfiguration.JPGFileName, not JPGFile,
                    // by replacing its extension, so shot.jpg maps to shot.xml; a name ending in
                    // neither jpg nor jpeg gives no file and the default structure.
                    if (RichAPIConfiguration.JPGFileName.ToLower().EndsWith("jpeg"))
                    {
                        xmlFileName = Path.ChangeExtension(RichAPIConfiguration.JPGFileName, ".xml");
                    }
                    else if (RichAPIConfiguration.JPGFileName.ToLower().EndsWith("jpg"))
                    {
                        xmlFileName = Path.ChangeExtension(RichAPIConfiguration.JPGFileName, ".xml");
                    }

                    if (xmlFileName != null)
                    {
                        // A missing or unparsable XML file is only logged; the default structure
                        // is returned and the simulation goes on.
                        try
                        {
                            AWBRichAPIWrapper richAPIWrapper = new AWBRichAPIWrapper(xmlFileName);

                            dataOut = richAPIWrapper.ExternalTriggerData;
                        }
                        catch (FileNotFoundException)
                        {
                            ChromatixMain.Log("Error: The AWB rich API XML input file " + xmlFileName + " was not found");
                        }
                        catch
                        {
                            ChromatixMain.Log("Error encountered while parsing the AWB rich API extension file - " + xmlFileName);
                        }
                    }
                }
            }

            return dataOut;
        }

        /// <summary>
        /// Uses the same source selection and XML file naming as GetExternalTriggerData, but for
        /// customized SA data.
        /// </summary>
        private AWBAlgoCustomizedSAInformation GetCustomizedSAData(MetadataObject[] imageMetadata)
        {
            AWBAlgoCustomizedSAInformation dataOut = new AWBAlgoCustomizedSAInformation();

            if (RichAPIConfiguration.Enable)
            {
                if (AWBRichAPIConfiguration.ExternalDataSource.EXIF == RichAPIConfiguration.DataSource)
                {
                    MetadataObject customizedSAData = Array.Find(imageMetadata, x => x.Name == "AWB Customized SA");

                    if (customizedSAData != null)
                    {
                        // CSA Count is copied as given, yet all AWBAlgoCustomizedSAOutputSize
                        // entries are read regardless, so the section must hold that many entries
                        // in each array.
                        dataOut.customizedSACount = UInt32.Parse(customizedSAData["CSA Count"].Value.ToString());

                        for (int entries = 0; entries < AWBSimulationWrapper.Constants.AWBAlgoCustomizedSAOutputSize; entries++)
                        {
                            dataOut.decisionPoint[entries].rg = float.Parse(customizedSAData["AWB Point"][entries]["r/g ratio"].Value.ToString());
                            dataOut.decisionPoint[entries].bg = float.Parse(customizedSAData["AWB Point"][entries]["b/g ratio"].Value.ToString());
                            dataOut.confidence[entries] = float.Parse(customizedSAData["Confidence"][entries].Value.ToString());
                            dataOut.SAID[entries] = UInt32.Parse(customizedSAData["SA ID"][entries].Value.ToString());
                            dataOut.SASubID[entries] = UInt32.Parse(customizedSAData["Sub Mod ID"][entries].Value.ToString());
                            dataOut.weight[entries] = float.Parse(customizedSAData["Weight"][entries].Value.ToString());
                        }
                    }
                }
                else if (AWBRichAPIConfiguration.ExternalDataSource.XML == RichAPIConfiguration.DataSource)
                {
                    string xmlFileName = null;

                    if (RichAPIConfiguration.JPGFileName.ToLower().EndsWith("jpeg"))
                    {
                        xmlFileName = Path.ChangeExtension(RichAPIConfiguration.JPGFileName, ".xml");
                    }
                    else if (RichAPIConfiguration.JPGFileName.ToLower().EndsWith("jpg"))
                    {
                        xmlFileName = Path.ChangeExtension(RichAPIConfiguration.JPGFileName, ".xml");
                    }

                    if (xmlFileName != null)
                    {
                        try
                        {
                            AWBRichAPIWrapper richAPIWrapper = new AWBRichAPIWrapper(xmlFileName);

                            dataOut = richAPIWrapper.CustomizedSAData;
                        }
                        catch (FileNotFoundException)
                        {
                            ChromatixMain.Log("Error: The AWB rich API XML input file " + xmlFileName + " was not found");
                        }
                        catch
                        {
                            ChromatixMain.Log("Error encountered while parsing the AWB rich API extension file - " + xmlFileName);
                        }
                    }
                }
            }

            return dataOut;
        }

        /// <summary>
        /// Returns false when a load or save error occurs, with its message in LastError; the
        /// output file may then not be written.
        /// </summary>
        public bool GenerateMetaFile(AWBSimulationWrapper.AWBSimulationOutput output, string inputFile, string OutputFile)
        {
            // Loads the template, updates the first top-level node named MetaConfig (case ignored)
            // with the last simulation result, and saves to OutputFile; with no such node the
            // template is saved unchanged.
            try
            {
                XmlDocument template = new XmlDocument();

                template.Load(inputFile);

                foreach (XmlNode node in template.ChildNodes)
                {
                    if (node.Name.ToLower() == NodeTypes.MetaConfig.ToString().ToLower())
                    {
                        UpdateXML(node);
                        break;
                    }
                }

                template.Save(OutputFile);
            }
            catch (Exception e)
            {
                m_Errors = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Element names, matched against the XML with case ignored through ToString of each
        /// member.
        /// </summary>
        private enum NodeTypes
        {
            MetaConfig,
            CCT,
            gain_r,
            gain_g,
            gain_b
        }

        /// <summary>
        /// Attribute names looked up through Utilities.GetAttribute.
        /// </summary>
        private enum Attributes
        {
            Name,
            Version
        }

        /// <summary>
        /// Overwrites the first child, normally the text, of the CCT, gain_r, gain_g and gain_b
        /// elements with values from m_output formatted in the current culture; elements without a
        /// child are left alone. A null m_output throws, which GenerateMetaFile reports as false.
        /// </summary>
        private void UpdateXML(XmlNode configNode)
        {
            string version = RalnoZa.Utilities.GetAttribute<Attributes>(Attributes.Version, configNode);

            foreach (XmlNode node in configNode.ChildNodes)
            {
                if (node.Name.ToLower() == NodeTypes.CCT.ToString().ToLower() &&
                    node.FirstChild != null)
                {
                    node.ChildNodes[0].Value = m_output.cct.ToString();
                }

                if (node.Name.ToLower() == NodeTypes.gain_r.ToString().ToLower())
                {
                    if (node.FirstChild != null)
                    {
                        node.ChildNodes[0].Value = m_output.rGain.ToString();
                    }
                }
                else if (node.Name.ToLower() == NodeTypes.gain_g.ToString().ToLower())
                {
                    if (node.FirstChild != null)
                    {
                        node.ChildNodes[0].Value = m_output.gGain.ToString();
                    }
                }
                else if (node.Name.ToLower() == NodeTypes.gain_b.ToString().ToLower() &&
                    node.FirstChild != null)
                {
                    node.ChildNodes[0].Value = m_output.bGain.ToString();
                }
            }
        }

        /// <summary>
        /// Replaced by OpenImageAndGetMetadata on each run that opens a JPEG.
        /// </summary>
        public ChromatixImage JPGImage
        {
            get
            {
                return m_image;
            }
            set
            {
                m_image = value;
            }
        }

        /// <summary>
        /// Path to the AWB DLL; when set, it takes priority over SimWrapperDLL in Simulate.
        /// </summary>
        public string AWBDLL
        {
            get
            {
                return m_awbDllPath;
            }
            set
            {
                m_awbDllPath = value;
            }
        }

        public string SimWrapperDLL
        {
            get
            {
                return m_awbSimWrapperDllPath;
            }
            set
            {
                m_awbSimWrapperDllPath = value;
            }
        }

        /// <summary>
        /// Tuning binary path, checked for a refPtV1 module before it is used.
        /// </summary>
        public string TuningData
        {
            get
            {
                return m_tuningDataFilePath;
            }
            set
            {
                m_tuningDataFilePath = value;
            }
        }

        public string JPGFile
        {
            get
            {
                return m_JPGFilePath;
            }
            set
            {
                m_JPGFilePath = value;
            }
        }

        /// <summary>
        /// Null until a simulation returns success.
        /// </summary>
        public byte[] AWBDebugData
        {
            get
            {
                return m_AWBDebugData;
            }
        }

        /// <summary>
        /// Shares m_Errors; Simulate and GenerateMetaFile record failures here and return null or
        /// false.
        /// </summary>
        public string LastError
        {
            get
            {
                return m_Errors;
            }
            set
            {
                m_Errors = value;
            }
        }
    }
}
