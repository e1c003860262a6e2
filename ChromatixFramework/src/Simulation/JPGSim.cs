/*
 * Turns a JPG into a processed RGB image by way of an external simulator. ParseJPG runs the
 * simulator on a temp copy of the image, finds the PPS register dump and meta XML it writes,
 * copies them beside the image or to a given folder, and records their paths in SimConfig.
 * SimulateEx then undoes the JPG's processing: inverse gamma and inverse CCM from that dump, then
 * inverse white balance with the source gains. It next applies forward white balance with the
 * target gains, plus CCM and gamma from the project register dump, and clamps the result to the
 * bit depth. Simulate wraps SimulateEx for a ChromatixImage. module holds per-block inverse and
 * forward flags, and the Lut2D helpers check and copy hue/saturation tables.
 */
using RalnoZa;
using System;
using System.Data;
using System.IO;
using System.Linq;
using SimulatorDumpParsers;

namespace ChromatixFramework.Simulation
{
    public class JPGSim
    {
        #region "PRIVATE_MEMBERS"

        /// <summary>
        /// Carries the two dump paths that SimulateEx parses (JPGConfig and ProjectConfig) and the
        /// per-block enable switches that decide which stages run.
        /// </summary>
        private JPGSimulationConfig m_SimConfig;
        /// <summary>
        /// Path of the PPS register dump found by ParseJPG; after a successful copy it points to
        /// the copy in the user folder, not the temp folder.
        /// </summary>
        private string m_JPGPPSDump;
        private string m_JPGMetaConfigDump;
        /// <summary>
        /// Gains undone by the inverse WB stage; SimulateEx reads R, G and B from this object once,
        /// when it starts.
        /// </summary>
        private ChromatixFramework.WhiteBalanceGain.WhiteBalance m_source_wb;
        /// <summary>
        /// Gains applied by the forward WB stage.
        /// </summary>
        private ChromatixFramework.WhiteBalanceGain.WhiteBalance m_target_wb;
        private string m_error;
        /// <summary>
        /// Target and sensor type are passed unchanged to every simulator run started from this
        /// class.
        /// </summary>
        private string m_Target;
        private string m_SensorType;

        #endregion

        #region "CONSTRUCTOR"
        /// <summary>
        /// Both dump paths start as null, so JPGDumpFile and JPGMetaConfigFile stay null until
        /// ParseJPG finds outputs or a caller sets them.
        /// </summary>
        public JPGSim(string Target, string SensorType)
        {
            m_SimConfig = new JPGSimulationConfig();
            m_JPGPPSDump = null;
            m_JPGMetaConfigDump = null;
            m_source_wb = new ChromatixFramework.WhiteBalanceGain.WhiteBalance();
            m_target_wb = new ChromatixFramework.WhiteBalanceGain.WhiteBalance();
            m_error = null;
            m_Target = Target;
            m_SensorType = SensorType;

        }
        #endregion

        #region "PUBLIC_FUNCTIONS"

        #region "PUBLIC_PROPERTIES"

        /// <summary>
        /// Holds the last failure message. Nothing in this class resets it, so read it only after a
        /// method has returned false or null.
        /// </summary>
        public string Error
        {
            get
            {
                return m_error;
            }
            set
            {
                m_error = value;
            }
        }
        #endregion

        /// <summary>
        /// Returns true only when the simulator succeeds and exactly one PPS dump and exactly one
        /// meta XML match this image's name. UsrDefinedOutputFile is used as a folder for the
        /// copied outputs; when it is null, the image's own folder is used.
        /// </summary>
        public bool ParseJPG(string ImageFile, string UsrDefinedOutputFile = null)
        {
            bool bResult = false;

            if (ImageFile == null)
            {
                Error = "input file image file is null";
                return bResult;
            }

            // Times the whole parse for the log written at the end, on both the normal and the
            // exception path.
            RalnoZa.StopTimer st = new RalnoZa.StopTimer();
            st.Start();

            try
            {
                SimulationProcess simulator = new SimulationProcess();
                // Init receives the process selector, while the command string built below goes to
                // RunSimulator.
                simulator.Init(SimulationProcess.ProcessName.SpectraConfig);
                string destinationPath = ChromatixMain.GetTempfolder();
                //Copy jpg file to temp folder
                string destinationFile = Path.Combine(destinationPath, Path.GetFileName(ImageFile));

                try
                {
                    ChromatixMain.Instance.RemoveReadOnly(destinationPath);
                    // Overwrites any earlier copy of the same name; the existence check after it
                    // turns a silent copy failure into a false result.
                    File.Copy(ImageFile, destinationFile, true);
                    if (!File.Exists(destinationFile))
                    {
                        Error = "failed to copy jpg file.";
                        return bResult;
                    }
                }
                catch (Exception ex)
                {
                    Error = "failed to copy jpg file." + ex.Message;
                    return bResult;
                }

                // The argument is the JPGParseArgAll prefix followed by the quoted temp path, so
                // paths containing spaces reach the simulator as one argument.
                bResult = simulator.RunSimulator(SimulationProcess.ProcessName.JPGParseArgAll + "\"" + destinationFile + "\"", m_Target, m_SensorType);
                if (bResult)
                {
                    string DestinationPathTemp = Path.GetDirectoryName(destinationFile);
                    // The name without extension becomes the prefix of the outputs; for "a.jpg"
                    // the meta file must start with "a_meta.xml".
                    string fileName = Path.GetFileNameWithoutExtension(destinationFile);

                    // Only this image's files ("<image>_..."), so the files earlier images left in
                    // the folder are not taken.
                    string[] fileEntries = Directory.GetFiles(DestinationPathTemp, "*.*")
                        .Where(file => Path.GetFileName(file).StartsWith(fileName + "_CfgOut_PPS_Offline_0_Unpacked")).ToArray();
                    // Zero matches and more than one match are both treated as a missing output.
                    if (fileEntries.Length == 1)
                    {
                        m_JPGPPSDump = fileEntries[0];
                        bResult = true;
                    }
                    else
                    {
                        Error = "can not find simulation output file.";
                        bResult = false;
                    }

                    // If only the PPS dump was missing, the earlier false is kept.
                    // Error still keeps its message.
                    string[] configFileEntries = Directory.GetFiles(DestinationPathTemp, "*.*")
                        .Where(file => Path.GetFileName(file).StartsWith(fileName + "_meta.xml")).ToArray();
                    if (configFileEntries.Length == 1)
                    {
                        m_JPGMetaConfigDump = configFileEntries[0];
                        bResult = (fileEntries.Length == 1);
                    }
                    else
                    {
                        Error = "can not find simulation output file.";
                        bResult = false;
                    }
                }
                else
                {
                    // A failed run leaves both dump fields as they were; the copy steps below only
                    // act on files that exist.
                    Error = "simulation failed.";
                }

                string WriteableFileDirectory;
                string WriteableFileName = null;

                // File.Exists returns false for a null path, so when no dump was found this copy
                // step is skipped.
                if (File.Exists(m_JPGPPSDump))
                {
                    if (UsrDefinedOutputFile == null)
                    {
                        WriteableFileDirectory = Path.GetDirectoryName(ImageFile);
                    }
                    else
                    {
                        WriteableFileDirectory = UsrDefinedOutputFile;
                    }

                    //Copy to usr dir
                    ChromatixMain.Instance.RemoveReadOnly(WriteableFileDirectory);
                    // The dump keeps its simulator-given file name and is placed in the chosen
                    // folder.
                    WriteableFileName = Path.Combine(WriteableFileDirectory, Path.GetFileName(m_JPGPPSDump));
                    try
                    {
                        File.Copy(m_JPGPPSDump, WriteableFileName, true);
                    }
                    catch (Exception ex)
                    {
                        // A copy failure records Error but does not change the value returned.
                        Error = ex.Message + ", please make sure folder is writable.";
                    }
                    // From here on, the field and SimConfig.JPGConfig point to the user-folder
                    // copy, which SimulateEx later parses.
                    m_JPGPPSDump = WriteableFileName;
                    m_SimConfig.JPGConfig = WriteableFileName;


                }

                // Same copy-out as for the PPS dump, applied to the meta XML and stored in
                // SimConfig.JPGMetaConfig.
                if (File.Exists(m_JPGMetaConfigDump))
                {
                    if (UsrDefinedOutputFile == null)
                    {
                        WriteableFileDirectory = Path.GetDirectoryName(ImageFile);
                    }
                    else
                    {
                        WriteableFileDirectory = UsrDefinedOutputFile;
                    }

                    //Copy to usr dir
                    ChromatixMain.Instance.RemoveReadOnly(WriteableFileDirectory);
                    WriteableFileName = Path.Combine(WriteableFileDirectory, Path.GetFileName(m_JPGMetaConfigDump));
                    try
                    {
                        File.Copy(m_JPGMetaConfigDump, WriteableFileName, true);
                    }
                    catch (Exception ex)
                    {
                        Error = ex.Message + ", please make sure folder is writable.";
                    }
                    m_JPGMetaConfigDump = WriteableFileName;
                    m_SimConfig.JPGMetaConfig = WriteableFileName;
                }

                st.Stop();
                ChromatixMain.Log(string.Format("Parse JPG finished. {0}.\n", st.ElapsedTimeString()));

                // Normal exit; the code after the catch runs only when an exception was thrown.
                return bResult;
            }
            catch (Exception ex)
            {
                // The exception message replaces any earlier Error, and control falls through to
                // the failure log.
                Error = ex.Message;
            }

            st.Stop();
            ChromatixMain.Log(string.Format("Parse JPG finished failed. {0}.\n", st.ElapsedTimeString()));

            return bResult;
        }

        /// <summary>
        /// This builds the register dump of the current scenario's IPE top config through the
        /// simulator.
        /// </summary>
        public bool GenerateProjectConfig()
        {
            SimulationProcess simulator = new SimulationProcess();
            Simulator sim = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator;
            SimulationConfig simConfig = sim.GetConfig(RalnoZa.ParameterConfig.SelectorGroup.IPE);
            // The command is "-regdump" followed by the quoted top-config file name, resolved
            // against the scenario's pipeline folder and taken from the IPE selector group of the
            // current project scenario.
            string dumpCommand = "-regdump \"" + simConfig.TopConfig.GetFileName(sim.PipelineFolder) + "\"";

            simulator.Init(dumpCommand);
            // Only success is reported; no dump path is stored in SimConfig here.
            return simulator.RunSimulator(dumpCommand, m_Target, m_SensorType);
        }

        public JPGSimulationConfig SimConfig
        {
            get
            {
                return m_SimConfig;
            }
            set
            {
                m_SimConfig = value;
            }
        }

        public string JPGDumpFile
        {
            get
            {
                return m_JPGPPSDump;
            }
            set
            {
                m_JPGPPSDump = value;
            }
        }

        public string JPGMetaConfigFile
        {
            get
            {
                return m_JPGMetaConfigDump;
            }
            set
            {
                m_JPGMetaConfigDump = value;
            }
        }

        /// <summary>
        /// Callers set the source gains through this object; SimulateEx reads them at call time for
        /// the inverse WB stage.
        /// </summary>
        public ChromatixFramework.WhiteBalanceGain.WhiteBalance SourcetWB
        {
            get
            {
                return m_source_wb;
            }
        }

        public ChromatixFramework.WhiteBalanceGain.WhiteBalance TargetWB
        {
            get
            {
                return m_target_wb;
            }
        }

        /// <summary>
        /// Needs r0, g0 and b0 to hold at least w*h values. The result arrays are sized from the
        /// input lengths. Stages run in a fixed order: inverse gamma, inverse CCM, inverse WB,
        /// forward WB, forward CCM, forward gamma, and each stage is skipped unless both its module
        /// flag and its SimConfig switch are set. gammaR returns the JPG's red gamma table, or null
        /// when inverse gamma is skipped. Returns true on every path that does not throw.
        /// </summary>
        public bool SimulateEx(double[] r0, double[] g0, double[] b0, int w, int h, int bpp, out double[] rs, out double[] gs, out double[] bs, out double[] gammaR)
        {
            //Parse param file 
            SimulatorDumpParsers.SimulatorJPGDataDumpParser jpgParser = null;
            SimulatorDumpParsers.SimulatorHeaderDataDumpParser pipelineParser = null;

            double[] rTemp = null;
            double[] gTemp = null;
            double[] bTemp = null;

            double rIn = 0;
            double gIn = 0;
            double bIn = 0;

            // Sized 257, so after clamping to 255 and rounding, every index from 0 to 255 is in
            // range.
            double[] gammaRInv = new double[257];
            double[] gammaGInv = new double[257];
            double[] gammaBInv = new double[257];

            double[,] CCMInv = new double[3, 3];

            // Captured before any stage runs, so a change to SourcetWB during the call has no
            // effect.
            double loadWB_R = m_source_wb.R;
            double loadWB_G = m_source_wb.G;
            double loadWB_B = m_source_wb.B;

            // Start time
            RalnoZa.StopTimer sTimer = new RalnoZa.StopTimer();
            sTimer.Start();

            rTemp = new double[r0.Length];
            gTemp = new double[g0.Length];
            bTemp = new double[b0.Length];
            rs = new double[r0.Length];
            gs = new double[g0.Length];
            bs = new double[b0.Length];

            // Stays null unless the inverse gamma stage runs.
            gammaR = null;

            // Load RGB Inputs
            for (int j = 0; j < w * h; j++)
            {
                rTemp[j] = r0[j];
                gTemp[j] = g0[j];
                bTemp[j] = b0[j];
            }

            /**** Read Configs ****/
            pipelineParser = new SimulatorDumpParsers.SimulatorHeaderDataDumpParser(m_SimConfig.ProjectConfig, SimulatorDumpParsers.FileType.REGDUMP);
            // Reads the dump that ParseJPG stored in SimConfig.JPGConfig.
            jpgParser = new SimulatorDumpParsers.SimulatorJPGDataDumpParser(m_SimConfig.JPGConfig, SimulatorDumpParsers.FileType.REGDUMP);
            sTimer.Stop();
            ChromatixMain.Log(string.Format("finished preparing simulation: {0}.\n", sTimer.ElapsedTimeString()));
            // Each stage stops, logs and restarts the timer, so every log line shows that stage's
            // time alone.
            sTimer.Start();

            /**** Inverse chromatix jpg data ****/
            /* Inverse Gamma */
            if (m_SimConfig.GetMoule(ISPBlockID.Gamma).bInverse && m_SimConfig.InverseGammaEnable)
            {
                // Load RGB Inputs
                for (int j = 0; j < w * h; j++)
                {
                    // Reloads the raw inputs, so inverse gamma always starts from r0, g0 and b0.
                    rTemp[j] = r0[j];
                    gTemp[j] = g0[j];
                    bTemp[j] = b0[j];
                }

                GammaData jpgData = new GammaData();
                // The tables come from the JPG's own dump, not from the project config.
                jpgParser.GetGammaTable(jpgData);

                RalnoZa.ColorUtils.GetInversGamma(jpgData.gamma_table_r, 256, gammaRInv);
                RalnoZa.ColorUtils.GetInversGamma(jpgData.gamma_table_g, 256, gammaGInv);
                RalnoZa.ColorUtils.GetInversGamma(jpgData.gamma_table_b, 256, gammaBInv);


                // Hands the red table back through gammaR; the copy is a separate array, so later
                // changes to it do not reach jpgData.
                gammaR = new double[jpgData.gamma_table_b.Length];
                int index = 0;
                foreach (double val in jpgData.gamma_table_r)
                {
                    gammaR[index] = val;
                    index++;
                }
                //apply inverse gamma
                for (int j = 0; j < rTemp.Length; j++)
                {
                    // Clamps values to 255 and rounds by adding 0.5 and truncating. For 200.6 the
                    // index is (int)201.1 = 201, giving gammaRInv[201] / 4.0.
                    rTemp[j] = rTemp[j] > 255 ? 255 : rTemp[j];
                    gTemp[j] = gTemp[j] > 255 ? 255 : gTemp[j];
                    bTemp[j] = bTemp[j] > 255 ? 255 : bTemp[j];

                    rTemp[j] = gammaRInv[(int)(rTemp[j] + 0.5)] / 4.0;
                    gTemp[j] = gammaGInv[(int)(gTemp[j] + 0.5)] / 4.0;
                    bTemp[j] = gammaBInv[(int)(bTemp[j] + 0.5)] / 4.0;
                }
                sTimer.Stop();
                ChromatixMain.Log(string.Format("finished Inversing Gamma: {0}.\n", sTimer.ElapsedTimeString()));
                sTimer.Start();
            }

            /* Inverse CCM*/
            if (m_SimConfig.GetMoule(ISPBlockID.CC).bInverse && m_SimConfig.InverseCCMEnable)
            {
                SimulatorDumpParsers.CCMData jpgData = new SimulatorDumpParsers.CCMData();

                jpgParser.GetCCM(jpgData);

                // CCMInv is the inverse of the JPG's matrix; each row gives one output channel.
                RalnoZa.ColorUtils.InverseCCMMatrix(jpgData.ccm, CCMInv);

                for (int j = 0; j < rTemp.Length; j++)
                {
                    // The pixel's three values are saved first so that all three outputs use the
                    // original inputs and not a channel already updated in this loop.
                    rIn = rTemp[j];
                    gIn = gTemp[j];
                    bIn = bTemp[j];

                    // Negative results are clamped to 0; there is no upper clamp at this stage.
                    rTemp[j] = Math.Max((rIn * CCMInv[rgbIdx.R, rgbIdx.R] + gIn * CCMInv[rgbIdx.R, rgbIdx.G] + bIn * CCMInv[rgbIdx.R, rgbIdx.B]), 0);
                    gTemp[j] = Math.Max((rIn * CCMInv[rgbIdx.G, rgbIdx.R] + gIn * CCMInv[rgbIdx.G, rgbIdx.G] + bIn * CCMInv[rgbIdx.G, rgbIdx.B]), 0);
                    bTemp[j] = Math.Max((rIn * CCMInv[rgbIdx.B, rgbIdx.R] + gIn * CCMInv[rgbIdx.B, rgbIdx.G] + bIn * CCMInv[rgbIdx.B, rgbIdx.B]), 0);
                }
                sTimer.Stop();
                ChromatixMain.Log(string.Format("finished Inversing CCM: {0}.\n", sTimer.ElapsedTimeString()));
                sTimer.Start();
            }

            /* Inverse WB gains */
            ColorUtils.RGBData lightData = new ColorUtils.RGBData();
            // lightData is shared by both WB stages and refilled by each before use.
            if (m_SimConfig.GetMoule(ISPBlockID.WB).bInverse && m_SimConfig.InverseWBGainsEnable)
            {
                lightData.R = loadWB_R;
                lightData.G = loadWB_G;
                lightData.B = loadWB_B;

                for (int j = 0; j < rTemp.Length; j++)
                {
                    // The final argument is true here for the inverse pass, with the source gains.
                    RalnoZa.ColorUtils.ApplyWB(ref rTemp[j], ref gTemp[j], ref bTemp[j], lightData, true);
                }
                sTimer.Stop();
                ChromatixMain.Log(string.Format("finished Inversing WB: {0}.\n", sTimer.ElapsedTimeString()));
                sTimer.Start();
            }

            /* Forward WB gains */
            if (m_SimConfig.GetMoule(ISPBlockID.WB).bForward && m_SimConfig.ApplyWBGainsEnable)
            {
                lightData.R = m_target_wb.R;
                lightData.G = m_target_wb.G;
                lightData.B = m_target_wb.B;

                for (int j = 0; j < rTemp.Length; j++)
                {
                    // The same call with false applies the target gains forward.
                    RalnoZa.ColorUtils.ApplyWB(ref rTemp[j], ref gTemp[j], ref bTemp[j], lightData, false);
                }
                sTimer.Stop();
                ChromatixMain.Log(string.Format("finished applying WB: {0}.\n", sTimer.ElapsedTimeString()));
                sTimer.Start();
            }

            /* Forward CCM */
            if (m_SimConfig.GetMoule(ISPBlockID.CC).bForward && m_SimConfig.ApplyCCMEnable)
            {
                SimulatorDumpParsers.CCMData configData = new SimulatorDumpParsers.CCMData();

                // The forward matrix comes from the project register dump, not from the JPG.
                pipelineParser.GetCCM(configData);
                for (int j = 0; j < rTemp.Length; j++)
                {
                    rIn = rTemp[j];
                    gIn = gTemp[j];
                    bIn = bTemp[j];
                    rTemp[j] = Math.Max((rIn * configData.ccm[rgbIdx.R, rgbIdx.R] + gIn * configData.ccm[rgbIdx.R, rgbIdx.G] + bIn * configData.ccm[rgbIdx.R, rgbIdx.B]), 0);
                    gTemp[j] = Math.Max((rIn * configData.ccm[rgbIdx.G, rgbIdx.R] + gIn * configData.ccm[rgbIdx.G, rgbIdx.G] + bIn * configData.ccm[rgbIdx.G, rgbIdx.B]), 0);
                    bTemp[j] = Math.Max((rIn * configData.ccm[rgbIdx.B, rgbIdx.R] + gIn * configData.ccm[rgbIdx.B, rgbIdx.G] + bIn * configData.ccm[rgbIdx.B, rgbIdx.B]), 0);
                }
                sTimer.Stop();
                ChromatixMain.Log(string.Format("finished applying CCM: {0}.\n", sTimer.ElapsedTimeString()));
                sTimer.Start();
            }

            /* Foward Gamma */
            if (m_SimConfig.GetMoule(ISPBlockID.Gamma).bForward && m_SimConfig.ApplyGammaEnable)
            {
                SimulatorDumpParsers.GammaData configData = new SimulatorDumpParsers.GammaData();

                pipelineParser.GetGammaTable(configData);

                for (int j = 0; j < rTemp.Length; j++)
                {
                    // Rounds before clamping, so 254.7 becomes 255 and indexes the last entry; the
                    // table value is then divided by 4.0.
                    rTemp[j] = (int)(rTemp[j] + 0.5);
                    gTemp[j] = (int)(gTemp[j] + 0.5);
                    bTemp[j] = (int)(bTemp[j] + 0.5);
                    rTemp[j] = rTemp[j] > 255 ? 255 : rTemp[j];
                    gTemp[j] = gTemp[j] > 255 ? 255 : gTemp[j];
                    bTemp[j] = bTemp[j] > 255 ? 255 : bTemp[j];
                    rTemp[j] = configData.gamma_table_r[(int)rTemp[j]] / 4.0;
                    gTemp[j] = configData.gamma_table_g[(int)gTemp[j]] / 4.0;
                    bTemp[j] = configData.gamma_table_b[(int)bTemp[j]] / 4.0;
                }
                sTimer.Stop();
                ChromatixMain.Log(string.Format("finished applying gamma: {0}.\n", sTimer.ElapsedTimeString()));
                sTimer.Start();
            }

            // Largest value at the output bit depth: for bpp 10 it is (int)(1024 - 1 + 0.5) =
            // 1023.
            int iRotoMaxValue = (int)(Math.Pow(2, bpp) - 1 + 0.5);
            // Ouput Raw file
            for (int j = 0; j < w * h; j++)
            {
                rs[j] = rTemp[j];
                gs[j] = gTemp[j];
                bs[j] = bTemp[j];
                // Only the upper bound is applied here; lower values pass through as they are.
                rs[j] = rs[j] > iRotoMaxValue ? iRotoMaxValue : rs[j];
                gs[j] = gs[j] > iRotoMaxValue ? iRotoMaxValue : gs[j];
                bs[j] = bs[j] > iRotoMaxValue ? iRotoMaxValue : bs[j];
            }

            return true;
        }

        /// <summary>
        /// Runs SimulateEx on the R, G and B planes of the image's first frame and returns a new
        /// image of the result at the frame's bit depth; null when the image has no RGB frame.
        /// </summary>
        public ChromatixImage Simulate(ChromatixImage image)
        {
            // Only the image's first frame is used.
            ChromatixImageData data = (image != null) ? image.First : null;
            if (data == null || !data.IsRGB)
            {
                Error = "no RGB image to simulate.";
                return null;
            }

            int w = data.ChannelCropWidth;
            int h = data.ChannelCropHeight;
            double[] rs, gs, bs, gammaR;
            // The planes are converted to double for SimulateEx, and the frame's BPP sets the
            // output clamp; gammaR is discarded.
            SimulateEx(Array.ConvertAll(data.Ch0Data, x => (double)x), Array.ConvertAll(data.Ch1Data, x => (double)x),
                       Array.ConvertAll(data.Ch2Data, x => (double)x), w, h, data.BPP, out rs, out gs, out bs, out gammaR);

            // Rounds to the nearest integer and lifts negatives to 0 before the ushort cast; for
            // example -3.2 becomes 0 and 511.6 becomes 512.
            Func<double[], ushort[]> toPlane = plane => Array.ConvertAll(plane, x => (ushort)Math.Max(0.0, Math.Round(x)));
            // The result keeps the source's file format and path but holds only the simulated
            // frame.
            ChromatixImage result = new ChromatixImage(image.FileFormat);
            result.FilePath = image.FilePath;
            result.AddImage(w, h, data.BPP, data.Format, toPlane(rs), toPlane(gs), toPlane(bs));
            return result;
        }

#region "Lut2D functions"

        /// <summary>
        /// A null table object or an empty hue table counts as valid. Otherwise each entry's
        /// integer part must be greater than the one before; 10.2 followed by 10.8 fails, since
        /// both truncate to 10. On failure the method logs but does not set Error.
        /// </summary>
        public bool ValidateLut2DTables(Lut2DData lutData)
        {
            if (lutData != null &&
                lutData.lut_1d_h.Length > 0)
            {
                for (int i = 1; i < lutData.lut_1d_h.Length; i++)
                {
                    if ((int)lutData.lut_1d_h[i] <= (int)lutData.lut_1d_h[i - 1])
                    {
                        ChromatixMain.Log(
                            "Error: 1D hue table should be always programmed in ascending order, no two entries for the LUT can be equal.");
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Copies the scalar settings one to one and always sets inverse_flag to 0. The fixed
        /// counts (25 hue entries, 16 saturation entries, 384 entries for each 2D table) mean both
        /// source and destination arrays must be at least that long.
        /// </summary>
        public void CopyLut2DConfig(Lut2DData lutData, TwoDLutHelper.Lut2DConfig config)
        {
            config.enabled = lutData.enable;
            config.hs_lut_bank_sel = lutData.bank_sel;
            config.h_shift = lutData.h_shift;
            config.s_shift = lutData.s_shift;
            config.l_boundary_start_a = lutData.l_boundary_start_A;
            config.l_boundary_start_b = lutData.l_boundary_start_B;
            config.l_boundary_end_a = lutData.l_boundary_end_A;
            config.l_boundary_end_b = lutData.l_boundary_end_B;
            // The destination field receives the integer form of the blend factor.
            config.y_blend_factor = lutData.y_blend_factor_integer;
            config.K_b_integer = lutData.K_b_integer;
            config.K_r_integer = lutData.K_r_integer;
            config.l_boundary_start_inv = lutData.l_boundary_start_inv;
            config.l_boundary_end_inv = lutData.l_boundary_end_inv;
            config.inverse_flag = (float)0;

            for (int i = 0; i < 25; i++)
            {
                config.lut_1d_h[i] = lutData.lut_1d_h[i];
            }

            for (int i = 0; i < 16; i++)
            {
                config.lut_1d_s[i] = lutData.lut_1d_s[i];
            }

            for (int i = 0; i < 384; i++)
            {
                config.lut_2d_h[i] = lutData.lut_2d_h[i];
                config.lut_2d_s[i] = lutData.lut_2d_s[i];
            }
        }
#endregion

        #endregion
    }

    /// <summary>
    /// Holds one ISP block's id together with a flag each for its inverse and forward stages.
    /// </summary>
    public class module
    {
        public ISPBlockID blockID;
        public string blockName;
        public bool bInverse;
        public bool bForward;

        /// <summary>
        /// Both flags start as true, so a new module allows both directions until a caller clears
        /// one; blockName starts as null.
        /// </summary>
        public module(ISPBlockID id)
        {
            blockID = id;
            blockName = null;
            bInverse = true;
            bForward = true;
        }
    }
}
