/*
 * Re-simulates a JPEG for one target and sensor type. It runs an auto white balance simulation on
 * the JPEG and parses the JPEG into a config dump and a metadata file. It then builds a project
 * register dump by launching an external simulator process, and finally re-renders the image from
 * the captured white balance to a new one. JPGSimAll chains these steps in order, skipping later
 * ones once a step fails, and writes every artifact into one output folder under a shared name
 * prefix. One JPGSim created in the constructor and the last loaded image are kept in fields and
 * shared across calls, so the six-argument Simulate only renders after GetJPGMetadataInfo, the
 * seven-argument Simulate or JPGSimAll has loaded an image. Many failures are logged or stored for
 * LastError instead of thrown, though file and XML errors outside the try blocks reach the caller.
 */
using RalnoZa;
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;

namespace ChromatixFramework.Simulation
{
    /// <summary>
    /// Instances carry state from one call to the next: m_jpgSim, m_image and m_errors are never
    /// reset between runs.
    /// </summary>
    public class JPGSimulationHost
    {
        /// <summary>
        /// Target and SensorType are kept so later steps can build fresh JPGSim and Simulator
        /// objects for the same device, and paramConfig is handed to every Simulator and
        /// AWBSimulation created here; m_image stays null until a load succeeds.
        /// </summary>
        public JPGSimulationHost(string Target, string SensorType, ParameterConfig paramConfig)
        {
            m_jpgSim = new JPGSim(Target, SensorType);
            m_image = null;
            m_Target = Target;
            m_SensorType = SensorType;
            m_paramConfig = paramConfig;
        }

        /// <summary>
        /// Loads the JPEG decompressed and copies the current frame's white balance decision from
        /// its embedded metadata into the shared JPGSim's source white balance, which CCT, WB_GainR
        /// and WB_GainB then report. A null image does nothing. Missing metadata or a missing
        /// section is only logged, and parse errors are logged and stored in m_errors.
        /// </summary>
        public void GetJPGMetadataInfo(string jpgFile)
        {
            m_image = ChromatixImage.Load(jpgFile, null, ImageDataFormat.JPEGDecompressed);

            if (m_image != null)
            {
                JPGSim jpgSim = new JPGSim(m_Target, m_SensorType);
                jpgSim.SimConfig.ImageFile = m_image.FilePath;

                IMetadata metaData = m_image.GetFirstChromatixImageData().Metadata;

                if (metaData != null)
                {
                    // Array.Find returns the first section with exactly this name, or null. The
                    // code expects entry 1 to hold CCT and entry 2 a Point with R/G and B/G
                    // ratios, which is why at least three entries are required.
                    var nSection = Array.Find(metaData.Sections, (MetadataObject x) => (x.Name == "AWB CurFrameDecision") );

                    if (nSection != null && nSection.Count >= 3)
                    {
                        // Stays true unless all three values were parsed and stored, and then
                        // selects the fallback below.
                        bool bUnknownErr = true;

                        try
                        {
                            float WB_GainR = float.Parse(nSection[2]["Point"]["R/G Ratio"].Value.ToString());
                            float WB_GainB = float.Parse(nSection[2]["Point"]["B/G Ratio"].Value.ToString());
                            // The CCT is parsed as a float and truncated toward zero, so a stored
                            // 5003.7 becomes 5003.
                            int cct = (int)(float.Parse(nSection[1]["CCT"].Value.ToString()));
                            m_jpgSim.SourcetWB.CCT = cct;
                            // The stored gains are reciprocals of the metadata ratios: an R/G
                            // ratio of 0.5 gives R = 2.0, and a B/G ratio of 0.8 gives B = 1.25. A
                            // ratio of 0 does not throw in float division; it yields infinity.
                            m_jpgSim.SourcetWB.R = 1.0f / WB_GainR;
                            m_jpgSim.SourcetWB.B = 1.0f / WB_GainB;
                            bUnknownErr = false;
                        }
                        catch (Exception ex)
                        {
                            // A missing key, a null value or text float.Parse rejects all land
                            // here, and the message overwrites m_errors.
                            ChromatixMain.Log(ex.Message);
                            m_errors = ex.Message;
                        }

                        // The fallback reads the same three entries again and writes them to the
                        // CurrentWBGain fields instead of the SourcetWB properties; if it fails
                        // too, its message replaces the first in m_errors.
                        if (bUnknownErr == true)
                        {
                            try
                            {
                                float WB_GainR = float.Parse(nSection[2]["Point"]["R/G Ratio"].Value.ToString());
                                float WB_GainB = float.Parse(nSection[2]["Point"]["B/G Ratio"].Value.ToString());
                                int cct = (int)(float.Parse(nSection[1]["CCT"].Value.ToString()));
                                m_jpgSim.SourcetWB.CurrentWBGain.m_CCT = cct;
                                m_jpgSim.SourcetWB.CurrentWBGain.m_GainR = 1.0f / WB_GainR;
                                m_jpgSim.SourcetWB.CurrentWBGain.m_GainB = 1.0f / WB_GainB;
                            }
                            catch (Exception ex)
                            {
                                ChromatixMain.Log(ex.Message);
                                m_errors = ex.Message;
                            }
                        }
                    }
                    else
                    {
                        ChromatixMain.Log("note able to find AWB CurFrameDecision from metadata");
                    }
                }
                else
                {
                    ChromatixMain.Log("JPG contains not metadta");
                }

                // The shared JPGSim's image path is set to this JPEG even when no white balance
                // could be read.
                m_jpgSim.SimConfig.ImageFile = jpgFile;
            }
        }

        /// <summary>
        /// Delegates to the shared JPGSim, passing UserDefinedOutputFile through unchanged. On
        /// success JPGConfigFile and JPGMetaConfigFile expose the produced files. The outcome is
        /// only logged, never written to m_errors.
        /// </summary>
        public bool ParseJPG(string jpgFile, string UserDefinedOutputFile = null)
        {
            ChromatixMain.Log("parsing JPG, and generating config file...");

            bool bSuccess = m_jpgSim.ParseJPG(jpgFile, UserDefinedOutputFile);

            if (bSuccess == true)
            {
                ChromatixMain.Log("finished parsing JPG, output =  " + m_jpgSim.JPGDumpFile);
                return bSuccess;
            }
            else
            {
                ChromatixMain.Log("parsing JPG failed");
            }

            return bSuccess;
        }

        /// <summary>
        /// Returns null only when no JPGSim exists; otherwise it returns the dump path as the
        /// shared JPGSim reports it at the time of the call.
        /// </summary>
        public string JPGConfigFile
        {
            get
            {
                String filePath = null;

                if (m_jpgSim != null)
                {
                    filePath = m_jpgSim.JPGDumpFile;
                }

                return filePath;
            }
        }

        /// <summary>
        /// Same null rule as JPGConfigFile. JPGSimAll uses this file as the JPEG's own capture
        /// metadata, both as the template for the AWB meta file and as the source white balance of
        /// the final render.
        /// </summary>
        public string JPGMetaConfigFile
        {
            get
            {
                String filePath = null;

                if (m_jpgSim != null)
                {
                    filePath = m_jpgSim.JPGMetaConfigFile;
                }

                return filePath;
            }
        }

        /// <summary>
        /// Works on the IPE configuration of the current project scenario's simulator rather than a
        /// private copy, so the PPS pipeline, the JPEG-metadata flag and the copied metadata fields
        /// change state seen elsewhere in the application. The output folder is created if needed
        /// and then emptied; a failure in either step is logged and ends the call before any
        /// metadata is copied.
        /// </summary>
        public bool GenerateSimulationXMLs(string xsdPath, string xmlPath, string inputMetaFile, string OutputFolder)
        {
            bool bSuccess = false;

            SimulationConfig simCfg = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator.GetConfig(ParameterConfig.SelectorGroup.IPE);

            if (simCfg != null)
            {
				simCfg.TopConfig.SetPipeline(Simulator.PipelineType.PPS);
                simCfg.TopConfig.IsJpegMeta = true;
            }

            if (!Directory.Exists(OutputFolder))
            {
                try
                {
                    Directory.CreateDirectory(OutputFolder);
                }
                catch (Exception ex)
                {
                    ChromatixMain.Log(ex.Message);

                    return bSuccess;
                }
            }

            //remove all files/folders before carry on..
            try
            {
                ChromatixMain.Instance.RemoveReadOnly(OutputFolder);

                DirectoryInfo parentDir = new DirectoryInfo(OutputFolder);

                foreach (FileInfo file in parentDir.GetFiles())
                {
                    file.Delete();
                }
                foreach (DirectoryInfo subDirectory in parentDir.GetDirectories())
                {
                    // Delete(true) removes each subfolder together with everything inside it.
                    subDirectory.Delete(true);
                }
            }
            catch (Exception ex)
            {
                ChromatixMain.Log(ex.Message);
                return bSuccess;
            }

            XMLHelper.MetadataFormat  metaInData = new XMLHelper.MetadataFormat();

            // Metadata is read into metaInData through ref and copied field by field.
            // GenerateProjectConfig copies the same list of fields, so a field added to one copy
            // belongs in the other as well.
            XMLHelper.GetMetadata(inputMetaFile, ref metaInData);

            // When the scenario has no IPE configuration or it lacks a MetaConfig, the metadata
            // that was read is dropped without a log entry.
            if (simCfg != null && simCfg.MetaConfig != null)
            {
                simCfg.MetaConfig.CCT = metaInData.CCT; 
                simCfg.MetaConfig.LuxIndex = metaInData.LuxIndex;
                simCfg.MetaConfig.Gain =
metaInData.Gain;
                simCfg.MetaConfig.DigitalGain =
metaInData.DigitalGain;
                simCfg.MetaConfig.ExpSensitivityRatio =
metaInData.ExpSensitivityRatio;
                simCfg.MetaConfig.ExpTimeRatio =
metaInData.ExpTimeRatio;
                simCfg.MetaConfig.DRCGain = 
metaInData.DRCGain;
                simCfg.MetaConfig.LensPosition =
metaInData.LensPosition;
                simCfg.MetaConfig.HDRMode =
metaInData.HDRMode;
                simCfg.MetaConfig.Gain_R =
metaInData.Gain_R;
                simCfg.MetaConfig.Gain_G = 
metaInData.Gain_G;
                simCfg.MetaConfig.Gain_B =
metaInData.Gain_B;
                simCfg.MetaConfig.HDRZrecSel =
metaInData.HDRZrecSel;
                simCfg.MetaConfig.HDRZrecPattern =
metaInData.HDRZrecPattern;
                simCfg.MetaConfig.HDRZrecFirstRBExp =
metaInData.HDRZrecFirstRBExp; 
                simCfg.MetaConfig.LEDSensitivity =
metaInData.LEDSensitivity;
                simCfg.MetaConfig.NumOfLed =
metaInData.NumOfLed;
                simCfg.MetaConfig.Led1IdxRatio = 
metaInData.Led1IdxRatio;
                simCfg.MetaConfig.Led2IdxRatio =
metaInData.Led2IdxRatio;
            }

            return bSuccess;
        }


        /// <summary>
        /// Builds a fresh Simulator from m_paramConfig and sets its IPE configuration to the PPS
        /// pipeline with JPEG metadata. It adds the custom-trigger flag from the JPEG simulation
        /// config and the capture metadata from inputMetaFile, then writes the simulator XML into
        /// the application temp folder and runs the external simulator in register-dump mode. The
        /// result is the single matching trigger output file, copied to outputfile when one is
        /// given. It returns the process run's result, turned to false when zero or several
        /// candidate files are found.
        /// </summary>
        public bool GenerateProjectConfig(string xsdPath, string xmlPath, string inputMetaFile, string outputfile = null, string jpgSimConfig = null, string jpgImage = null)
        {
            StopTimer stopTimer = new StopTimer();
            bool bSuccess = false;

            Simulator sim = new Simulator(m_paramConfig);
            sim.InitJpegSim(m_Target, m_SensorType);
            SimulationConfig simConfig = sim.GetConfig(ParameterConfig.SelectorGroup.IPE);

			simConfig.TopConfig.SetPipeline(Simulator.PipelineType.PPS);
            simConfig.TopConfig.IsJpegMeta = true;
            // A null or empty jpgImage keeps the image path the new configuration starts with, and
            // that path later supplies the name used to find the output file.
            if (!String.IsNullOrEmpty(jpgImage))
            {
                simConfig.TopConfig.InitImagePath(jpgImage);
            }


            ChromatixMain.Log("prepare generating project config file...");
            stopTimer.Start();

            ChromatixMain.Log("reading JPG sim confi file");
            // Only the CustomTriggers element is read from this file; other elements are ignored
            // here. XmlDocument.Load errors are not caught and reach the caller.
            if (jpgSimConfig != null)
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(jpgSimConfig);
                foreach (XmlNode xNode in xmlDoc.ChildNodes)
                {   //note the first child node is '#comment', we need to skip it
                    if (xNode.Name == "JPEGSimulationConfig")
                    {
                        foreach (XmlNode node in xNode.ChildNodes)
                        {
                            String section = node.Name;

                            switch (section)
                            {
                                case "CustomTriggers":
                                    {
                                        int result = 1;
                                        // TryParse overwrites the initial 1 with 0 when the text
                                        // is not a whole number, so only a parsable nonzero value
                                        // such as 1 or 5 turns custom triggers on; 0 or unreadable
                                        // text turns them off.
                                        Int32.TryParse(node.FirstChild.Value, out result);
                                        bool bCustomTriggers = (result == 0) ? false : true;
                                        simConfig.TopConfig.SetCustomerTriggers(bCustomTriggers);
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            ChromatixMain.Log("Clean up temp folder and read metadata info...");



            // The temp folder receives the generated simulator XML, and the -regdump argument
            // below points to the top-level file inside it.
            string tempFolder = ChromatixMain.GetTempfolder();

            XMLHelper.MetadataFormat metaInData = new XMLHelper.MetadataFormat();

            XMLHelper.GetMetadata(inputMetaFile, ref metaInData);

            if (simConfig != null && simConfig.MetaConfig != null)
            {
                simConfig.MetaConfig.CCT = metaInData.CCT;
                simConfig.MetaConfig.LuxIndex = metaInData.LuxIndex;
                simConfig.MetaConfig.Gain =
metaInData.Gain;
                simConfig.MetaConfig.DigitalGain =
metaInData.DigitalGain;
                simConfig.MetaConfig.ExpSensitivityRatio =
metaInData.ExpSensitivityRatio;
                simConfig.MetaConfig.ExpTimeRatio =
metaInData.ExpTimeRatio;
                simConfig.MetaConfig.DRCGain =
metaInData.DRCGain;
                simConfig.MetaConfig.LensPosition =
metaInData.LensPosition;
                simConfig.MetaConfig.HDRMode =
metaInData.HDRMode;
                simConfig.MetaConfig.Gain_R =
metaInData.Gain_R;
                simConfig.MetaConfig.Gain_G =
metaInData.Gain_G;
                simConfig.MetaConfig.Gain_B =
metaInData.Gain_B;
                simConfig.MetaConfig.HDRZrecSel =
metaInData.HDRZrecSel;
                simConfig.MetaConfig.HDRZrecPattern =
metaInData.HDRZrecPattern;
                simConfig.MetaConfig.HDRZrecFirstRBExp =
metaInData.HDRZrecFirstRBExp;
                simConfig.MetaConfig.LEDSensitivity =
metaInData.LEDSensitivity;
                simConfig.MetaConfig.NumOfLed =
metaInData.NumOfLed;
                simConfig.MetaConfig.Led1IdxRatio =
metaInData.Led1IdxRatio;
                simConfig.MetaConfig.Led2IdxRatio =
metaInData.Led2IdxRatio;
            }

            stopTimer.Stop();

            ChromatixMain.Log(String.Format("Finished preparing on generating project config file.: {0}.\n", stopTimer.ElapsedTimeString()));

            stopTimer.Start();
            //generate sim xml
            sim.GenerateXML(xsdPath, xmlPath, tempFolder);
            stopTimer.Stop();
            ChromatixMain.Log(String.Format("Generate config XML for simulator finished: {0}.\n", stopTimer.ElapsedTimeString()));

            ChromatixMain.Log("Create Sim process and generate project cfg file...");

            //Project cfg simulation


            SimulationProcess simProcess = new SimulationProcess();
            // The top-level config path is wrapped in quotes so a path containing spaces reaches
            // the simulator as one argument; the same string goes to both Init and RunSimulator.
            string arg = "-regdump \"" + simConfig.TopConfig.GetFileName(tempFolder) + "\"";
            simProcess.Init(arg);
            bSuccess = simProcess.RunSimulator(arg, m_Target, m_SensorType);

            stopTimer.Start();
            // Exactly one file of the image (the top configuration's image, "<image>_Data...") must
            // match, so the files earlier images left in sim.OutputFolder are not taken.
            string imageName = Path.GetFileNameWithoutExtension(simConfig.TopConfig.GetParam("SpectraCamSimConfig.InputSetting.ImageFile").Value.ToString());
            string[] results = Directory.GetFiles(sim.OutputFolder, "*.*").Where(file => Path.GetFileName(file).StartsWith(imageName + "_Data") && file.Contains("triggerout.txt")).ToArray<string>();

            string tuningDataFile = null;

            // Zero matches mean the simulator left nothing for this image, and several would make
            // the choice ambiguous; both are reported as failure without copying.
            if (results.Count() == 1)
            {
                tuningDataFile = results[0];
                if (!String.IsNullOrEmpty(tuningDataFile) && !String.IsNullOrEmpty(outputfile))
                {
                    // The copy overwrites an existing outputfile. With outputfile null or empty
                    // nothing is copied, and the result rests on the simulator run alone.
                    File.Copy(tuningDataFile, outputfile, true);
                    if (!File.Exists(tuningDataFile))
                    {
                        ChromatixMain.Log("failed to copy project config file.");
                        bSuccess = false;
                    }
                }
            }
            else
            {
                ChromatixMain.Log("failed to generate project config file.");
                bSuccess = false;
            }

            ChromatixMain.Log(String.Format("finished generating project config clean up: {0}.\n", stopTimer.ElapsedTimeString()));
            stopTimer.Stop();

            return bSuccess;
        }

        /// <summary>
        /// Reloads the JPEG into m_image, replacing any earlier image, then renders it through the
        /// shared JPGSim. The source white balance comes from the R and B gains in inputMetaFile
        /// and the target from those in outputMetaFile, with green fixed at 1 in both. If the image
        /// fails to load, nothing is rendered or saved and m_errors is left unchanged.
        /// </summary>
        public void Simulate(string jpgFile, string JPGCfg, string ProjCfg, string simulationCfg, string inputMetaFile, string outputMetaFile, string outputImageFile)
        {
            StopTimer stopTimer = new StopTimer();

            ChromatixMain.Log("start JPG simulation...");
            //load image
            stopTimer.Start();
            m_image = ChromatixImage.Load(jpgFile, null, ImageDataFormat.JPEGDecompressed);
            stopTimer.Stop();

            ChromatixMain.Log(String.Format("Finished loading JPG for simulation: {0}.\n", stopTimer.ElapsedTimeString()));

            if (m_image != null)
            {
                XMLHelper.MetadataFormat metaInData = new XMLHelper.MetadataFormat();
                XMLHelper.MetadataFormat metaOutData = new XMLHelper.MetadataFormat();

                // The three config paths are stored on the shared JPGSim before Simulate so the
                // render picks them up.
                m_jpgSim.SimConfig.JPGConfig = JPGCfg;
                m_jpgSim.SimConfig.ProjectConfig = ProjCfg;
                m_jpgSim.SimConfig.JPEGSimulationConfig = simulationCfg;

                XMLHelper.GetMetadata(inputMetaFile, ref metaInData);
                XMLHelper.GetMetadata(outputMetaFile, ref metaOutData);

                m_jpgSim.SourcetWB.R = metaInData.Gain_R;
                m_jpgSim.SourcetWB.G = 1.0f;
                m_jpgSim.SourcetWB.B = metaInData.Gain_B;

                m_jpgSim.TargetWB.R = metaOutData.Gain_R;
                m_jpgSim.TargetWB.G = 1.0f;
                m_jpgSim.TargetWB.B = metaOutData.Gain_B;

                ChromatixImage outImage = m_jpgSim.Simulate(m_image);
                ChromatixMain.Log("Updating result and saving new image\n");

                stopTimer.Start();
                outImage.Save(outputImageFile);
                stopTimer.Stop();
                ChromatixMain.Log(String.Format("simulated image saved. {0}.\n", stopTimer.ElapsedTimeString()));
            }
        }

        /// <summary>
        /// Performs the same render as the overload above, but on the image already held in
        /// m_image; with no image it only logs the start line and returns.
        /// </summary>
        public void Simulate(string JPGCfg, string ProjCfg, string simulationCfg, string inputMetaFile, string outputMetaFile, string outputImageFile)
        {
            StopTimer stopTimer = new StopTimer();

            ChromatixMain.Log("start JPG simulation...");
            stopTimer.Start();

            if (m_image != null)
            {
                XMLHelper.MetadataFormat metaInData = new XMLHelper.MetadataFormat();
                XMLHelper.MetadataFormat metaOutData = new XMLHelper.MetadataFormat();

                m_jpgSim.SimConfig.JPGConfig = JPGCfg;
                m_jpgSim.SimConfig.ProjectConfig = ProjCfg;
                m_jpgSim.SimConfig.JPEGSimulationConfig = simulationCfg;

                XMLHelper.GetMetadata(inputMetaFile, ref metaInData);
                XMLHelper.GetMetadata(outputMetaFile, ref metaOutData);

                m_jpgSim.SourcetWB.R = metaInData.Gain_R;
                m_jpgSim.SourcetWB.G = 1.0f;
                m_jpgSim.SourcetWB.B = metaInData.Gain_B;

                m_jpgSim.TargetWB.R = metaOutData.Gain_R;
                m_jpgSim.TargetWB.G = 1.0f;
                m_jpgSim.TargetWB.B = metaOutData.Gain_B;

                ChromatixImage outImage = m_jpgSim.Simulate(m_image);
                ChromatixMain.Log("Updating result and saving new image\n");

                stopTimer.Start();
                outImage.Save(outputImageFile);
                stopTimer.Stop();
                ChromatixMain.Log(String.Format("simulated image saved. {0}.\n", stopTimer.ElapsedTimeString()));
            }
        }

        /// <summary>
        /// Every output shares the prefix timeString: with jpgFile photo.jpg, the input meta file
        /// is named photo.jpg_output_, then the time string, then _awb_sim_meta.xml, and the
        /// rendered image uses the same prefix with .jpg. Each later stage runs only while bSuccess
        /// is still true, and most failure reasons are left in m_errors.
        /// </summary>
        public bool JPGSimAll(string awbDLL, string tuningData, string jpgFile, string xsdPath, string xmlPath, string simulationCfgFile, string OutputFolder)
        {
            bool bSuccess = false;

            string timeString = Path.GetFileName(jpgFile) + "_output_" + ChromatixMain.GetCurrentTimeString("_");

            // The folder is created when missing but not emptied, because bNotEmptyFolder keeps
            // its default of false.
            if (!ValidateFolder(OutputFolder))
            {
                return bSuccess;
            }

            StopTimer stopTimer = new StopTimer();

            stopTimer.Start();

            ChromatixMain.Log("runing awb simulation...");
            string inputMetaFile = System.IO.Path.Combine(OutputFolder, timeString + "_awb_sim_meta.xml");
            string JPGCfg = System.IO.Path.Combine(OutputFolder, timeString + "_jpg_cfg.txt");
            string ProjCfg = System.IO.Path.Combine(OutputFolder, timeString + "_proj_cfg.txt");
            string outputImageFile = System.IO.Path.Combine(OutputFolder, timeString + ".jpg");


            // The AWB run receives the DLL, tuning data and JPEG, plus the rich-API settings read
            // from the simulation config file, and writes into the same folder as every other
            // artifact.
            ChromatixFramework.AWBSimulation.AWBSimulation awbSim = new AWBSimulation.AWBSimulation(m_paramConfig);
            awbSim.AWBDLL = awbDLL;
            awbSim.TuningData = tuningData;
            awbSim.JPGFile = jpgFile;
            awbSim.RichAPIConfiguration = this.GetRichAPIConfiguration(simulationCfgFile, jpgFile);
            awbSim.OutputFolderPath = OutputFolder;
            AWBSimulationWrapper.AWBSimulationOutput awbResult = awbSim.Simulate();

            // The decoded JPEG from the AWB run becomes m_image, which the final six-argument
            // Simulate renders; without this assignment that call would see an older image or
            // none.
            m_image = awbSim.JPGImage;

            stopTimer.Stop();

            ChromatixMain.Log(String.Format("awb simulation finished: {0}.\n", stopTimer.ElapsedTimeString()));

            // A null AWB result skips every later stage, and the failure message is taken from the
            // AWB simulation.
            if (awbResult != null)
            {
                bSuccess = ParseJPG(jpgFile, null);
                // If ParseJPG succeeds but JPGConfigFile is null, the copy and meta-file steps are
                // skipped and bSuccess stays true, so the project config step still runs.
                if (bSuccess && JPGConfigFile != null)
                {
                    File.Copy(JPGConfigFile, JPGCfg, true);
                    if (!File.Exists(JPGCfg))
                    {
                        m_errors = "failed to copy jpg config file.";
                        bSuccess = false;
                    }

                    if (!String.IsNullOrEmpty(m_jpgSim.JPGMetaConfigFile))
                    {
                        XMLHelper.MetadataFormat metaInData = new XMLHelper.MetadataFormat();
                        stopTimer.Start();
                        XMLHelper.GetMetadata(m_jpgSim.JPGMetaConfigFile, ref metaInData);
                        // The JPEG's own metadata serves as a template in which only CCT and the
                        // channel gains are replaced by the AWB decision, with green fixed at 1.
                        // GenerateMetaFile writes the result to inputMetaFile, which then drives
                        // the project config and becomes the render's target white balance.
                        metaInData.CCT = awbResult.cct;
                        metaInData.Gain_R = awbResult.rGain;
                        metaInData.Gain_G = 1.0f;
                        metaInData.Gain_B = awbResult.bGain;

                        XMLHelper.GenerateMetaFile(metaInData, m_jpgSim.JPGMetaConfigFile, inputMetaFile);
                        if (!File.Exists(inputMetaFile))
                        {
                            m_errors = "failed to generate meta file from jpg.";
                            bSuccess = false;
                        }
                        stopTimer.Stop();

                        ChromatixMain.Log(String.Format("generating target meta file finished: : {0}.\n", stopTimer.ElapsedTimeString()));

                        byte[] debugData = awbSim.AWBDebugData;
                        // Debug data is written only when the AWB run returned bytes, and a write
                        // error marks the whole run as failed.
                        if (debugData.Length > 0)
                        {
                            stopTimer.Start();
                            string debugFileName = System.IO.Path.Combine(
                                System.IO.Path.GetDirectoryName(outputImageFile),
                                System.IO.Path.GetFileNameWithoutExtension(jpgFile));

                            // The debug file sits next to the output image and is named after the
                            // JPEG without its extension: photo.jpg gives photo_dbgData_, then a
                            // freshly taken time string, then .mtd, inside OutputFolder.
                            debugFileName = debugFileName + "_dbgData_" + ChromatixMain.GetCurrentTimeString("_") + ".mtd";

                            try
                            {
                                // FileMode.Create replaces an existing file of the same name, and
                                // disposing the stream at the end of the using block closes the
                                // file.
                                using (var stream = File.Open(debugFileName, FileMode.Create))
                                {
                                    BinaryWriter binaryWriter = new BinaryWriter(stream);
                                    binaryWriter.Write(debugData, 0, debugData.Length);
                                }
                                ChromatixMain.Log(String.Format("awb debug data: {0}", timeString));
                            }
                            catch (Exception ex)
                            {
                                m_errors = ex.Message;
                                bSuccess = false;
                            }
                            
                            stopTimer.Stop();

                            ChromatixMain.Log(String.Format("generating awb debug file finished: : {0}.\n", stopTimer.ElapsedTimeString()));
                        }
                    }
                    else
                    {
                        m_errors = "failed to generate jpg config file.";
                        bSuccess = false;
                    }
                }
                stopTimer.Stop();

                if (bSuccess)
                {
                    // The simulation config file also supplies the CustomTriggers flag, and the
                    // JPEG sets the image path, so the trigger output file is looked up under the
                    // JPEG's name.
                    bSuccess = GenerateProjectConfig(xsdPath, xmlPath, inputMetaFile, ProjCfg, simulationCfgFile, jpgFile);

                    // Even a true result is overruled when ProjCfg was not written.
                    if (!File.Exists(ProjCfg))
                    {
                        m_errors = "failed to generate project config file.";
                        bSuccess = false;
                    }
                }
                if (bSuccess)
                {
                    // The JPEG's own metadata file goes in as the input metadata and the
                    // AWB-derived file as the output metadata, so the render moves from the
                    // captured white balance to the simulated AWB decision.
                    Simulate(JPGCfg, ProjCfg, simulationCfgFile, m_jpgSim.JPGMetaConfigFile, inputMetaFile, outputImageFile);
                }
            }
            else
            {
                m_errors = awbSim.LastError;
            }

            return bSuccess;
        }

        /// <summary>
        /// Always sets the JPEG name. Enable and Source are read only when the path ends in xml in
        /// any letter case, and only from the first JPEGSimulationConfig element at the top level
        /// of the document. Any nonzero Source maps to value 1 of ExternalDataSource, so 2 and 7
        /// both give 1, while 0 gives 0. Load errors reach the caller.
        /// </summary>
        private ChromatixFramework.AWBSimulation.AWBRichAPIConfiguration GetRichAPIConfiguration(string simCfgFilePath, string imagePath)
        {
            ChromatixFramework.AWBSimulation.AWBRichAPIConfiguration awbRichAPIConfiguration = new AWBSimulation.AWBRichAPIConfiguration();

            awbRichAPIConfiguration.JPGFileName = imagePath;

            if (!string.IsNullOrWhiteSpace(simCfgFilePath)
                && simCfgFilePath.ToLower().EndsWith("xml"))
            {
                XmlDocument simCfgXmlDocument = new XmlDocument();
                simCfgXmlDocument.Load(simCfgFilePath);

                foreach (XmlNode xmlNode in simCfgXmlDocument.ChildNodes)
                {   //note the first child node is '#comment', we need to skip it
                    if (xmlNode.Name == "JPEGSimulationConfig")
                    {
                        // A missing element or a value that is not a number reads as 0, so the
                        // extension stays off and the source is the external one.
                        uint enableFlag = 0;
                        uint.TryParse(xmlNode.SelectSingleNode("AWBRichAPIExtension")?.SelectSingleNode("Enable")?.InnerText, out enableFlag);
                        awbRichAPIConfiguration.Enable = (enableFlag == 0) ? false : true;

                        uint sourceFlag = 0;
                        uint.TryParse(xmlNode.SelectSingleNode("AWBRichAPIExtension")?.SelectSingleNode("Source")?.InnerText, out sourceFlag);
                        awbRichAPIConfiguration.DataSource = (AWBSimulation.AWBRichAPIConfiguration.ExternalDataSource)((sourceFlag == 0) ? 0 : 1);

                        break;
                    }
                }
            }

            return awbRichAPIConfiguration;
        }

        public bool ValidateFileFolder(string FolderPath, bool bEmptyFolder = false)
        {
            bool bSuccess = false;


            return bSuccess;
        }

        /// <summary>
        /// Returns true once the folder exists and RemoveReadOnly has finished. With
        /// bNotEmptyFolder true, all files and subfolders are also deleted. Any exception is stored
        /// in m_errors and the method returns false.
        /// </summary>
        public bool ValidateFolder(string FolderPath, bool bNotEmptyFolder = false)
        {
            bool bSuccess = false;

            if (!Directory.Exists(FolderPath))
            {
                try
                {
                    Directory.CreateDirectory(FolderPath);
                }
                catch (Exception ex)
                {
                    m_errors = ex.Message;
                    return bSuccess;
                }
            }

            //remove any readonly before delete...
            try
            {
                ChromatixMain.Instance.RemoveReadOnly(FolderPath);

                if (bNotEmptyFolder == true)
                {
                    DirectoryInfo parentDir = new DirectoryInfo(FolderPath);

                    foreach (FileInfo file in parentDir.GetFiles())
                    {
                        file.Delete();
                    }
                    foreach (DirectoryInfo subDirectory in parentDir.GetDirectories())
                    {
                        subDirectory.Delete(true);
                    }
                }

                bSuccess = true;
            }
            catch (Exception ex)
            {
                m_errors = ex.Message;
                return bSuccess;
            }
            return bSuccess;
        }

        /// <summary>
        /// Holds the most recent failure message from this object; a later successful call leaves
        /// an older message in place.
        /// </summary>
        public String LastError
        {
            get
            {
                return m_errors;
            }
        }

        /// <summary>
        /// Read straight from the shared JPGSim's source white balance. GetJPGMetadataInfo sets
        /// CCT, R and B there, while either Simulate overload later overwrites R and B; values
        /// stored only by the CurrentWBGain fallback do not show up here.
        /// </summary>
        public float CCT
        {
            get
            {
                return m_jpgSim.SourcetWB.CCT;
            }
        }

        /// <summary>
        /// After GetJPGMetadataInfo this is the reciprocal of the metadata R/G ratio, but after a
        /// Simulate call it is the raw Gain_R from the input metadata file; WB_GainB follows the
        /// same rule.
        /// </summary>
        public float WB_GainR
        {
            get
            {
                return m_jpgSim.SourcetWB.R;
            }
        }

        public float WB_GainB
        {
            get
            {
                return m_jpgSim.SourcetWB.B;
            }
        }

        /// <summary>
        /// Only failure messages are ever assigned here, and nothing in this class clears it.
        /// </summary>
        string m_errors;
        /// <summary>
        /// Created once in the constructor and shared by parsing, metadata reading and rendering,
        /// so its config paths and white balance persist between calls.
        /// </summary>
        JPGSim m_jpgSim;
        /// <summary>
        /// Last loaded or AWB-decoded image; the six-argument Simulate renders only this field.
        /// </summary>
        ChromatixImage m_image;
        String m_Target;
        String m_SensorType;
        ParameterConfig m_paramConfig;
    }
}
