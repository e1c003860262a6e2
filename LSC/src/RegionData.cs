/*
 * Holds the calibration state for one LSC trigger region: the captured input image, user settings
 * for the gain computation, chart points and clip thresholds kept in the session, and a
 * version-specific LSCBase table object. SetCurrentTriggerParameter picks and creates that table
 * object once, from the chromatix major and minor version. The gain and threshold accessors then
 * forward to it, so it must exist before they are used. BaseOptimize turns the input image into
 * four 221-entry gain tables through one of two native libraries, and the table object copies them
 * in. RestoreSession and SaveSession read and write the same keys in an IValueStore, so settings
 * carry over between sessions.
 */
using System;
using RalnoZa;
using LSCCalibrationCPP;
using RolloffCPP;
using ChromatixFramework;

namespace LSC
{
    /// <summary>
    /// A derived class can override the CCT queries and the golden-gain accessors; all other
    /// members are fixed here.
    /// </summary>
    public class RegionData
    {
        #region private fields

        /// <summary>
        /// Version-specific table object; it is null until SetCurrentTriggerParameter or the Region
        /// setter assigns it, and every forwarding member dereferences it without a check.
        /// </summary>
        protected LSCBase m_Base = null;
        // uint unique id
        private UInt32 m_ID;

        // region index
        private int m_RegionIdx;

        // hardcoded
        public const uint TABLE_SIZE = 221;
     
        // Vignetting radius (Percentages)
        protected int m_RadiusPercentage;
        // Vignetting correction power (Percentages)
        protected int m_CorrectionPercentage;
        // ushort bpp - for use in PV 
        protected ushort m_bpp = 12;
        /// <summary>
        /// Image the gains are computed from; setting it through InputImage also records its file
        /// path.
        /// </summary>
        protected RalnoZa.ChromatixImage m_InputImage;
        protected RalnoZa.ChromatixImage m_OutputImage;
        // Current Parameter for the Trigger Point
        protected Parameter m_CurrentRegionParameter = null;
        // File Path 
        private string m_FilePath;         

        // R Channel Final Gain Value
        private System.Collections.Generic.List<float> m_R_OutputChartPoints;

        // Gr Channel Final Gain Value
        private System.Collections.Generic.List<float> m_GR_OutputChartPoints; 

        // Gb Channel Final Gain Value
        private System.Collections.Generic.List<float> m_GB_OutputChartPoints; 

        // B Channel Final Gain Value;
        private System.Collections.Generic.List<float> m_B_OutputChartPoints;

        /// <summary>
        /// Stored and returned only through RegionPath; nothing else in this class reads it.
        /// </summary>
        private string m_RegionPath = null;

        //Input Type fish eye or diamond
        private bool m_FishEye;

        //Threshold for R Channel Saturated Pixels Value
        private UInt16 m_th_r;

        //Threshold for Gr Channel Saturated Pixels Value 
        private UInt16 m_th_gr;

        //Threshold for Gb Channel Saturated Pixels Value 
        private UInt16 m_th_gb;

        //Threshold for B Channel Saturated Pixels Value 
        private UInt16 m_th_b;

        //Use of the pattern element in the clip detection algorithm
        private bool m_use_y;

        #endregion

        #region public methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public RegionData()
        {
            // Defaults are 90 for both percentages and 12 bits per pixel for the depth that
            // BaseOptimize converts the input image to.
            m_Base = null;
            m_ID = 0;
            m_RegionIdx = 0;
            RadiusPercentage = 90;
            CorrectionPercentage = 90;
            m_bpp = 12;
            m_RegionPath = null;
        }


        /// <summary>
        /// Creates the table object only on the first call that reaches a supported version. Later
        /// calls keep the existing m_Base and m_CurrentRegionParameter, and a null p or any version
        /// other than 3.4 or 4.0 changes nothing.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, Parameter goldenP, int major, int minor, int patch)
        {
            if (p != null)
            {
                if (major == 3 && minor == 4)
                {
                    // The custom variant is chosen when the golden parameter contains the named
                    // node or the project enables custom triggers. goldenP may be null, in which
                    // case only the project setting decides.
                    if (goldenP?.Find("mod_lsc34_custom_aec1_data") != null || ChromatixMain.Instance.Project.Settings.UseCustomTriggers)
                    {
                        if (m_Base == null)
                        {
                            m_Base = new LSC340_ss(this, p);
                            m_CurrentRegionParameter = p;
                        }
                    }
                    else
                    {
                        if (m_Base == null)
                        {
                            m_Base = new LSC340(this, p);
                            m_CurrentRegionParameter = p;
                        }
                    }
                }
                else if (major == 4 && minor == 0)
                {
                    // Under the same custom condition for 4.0, no table object is created, so
                    // m_Base stays null after this call.
                    if (goldenP?.Find("mod_lsc40_custom_aec1_data") != null || ChromatixMain.Instance.Project.Settings.UseCustomTriggers)
                    {

                    }
                    else
                    {
                        if (m_Base == null)
                        {
                            m_Base = new LSC400(this, p);
                            m_CurrentRegionParameter = p;
                        }
                    }
                } 
            }
        }
        /// <summary>
        /// RegionPath
        /// </summary>     
        public String RegionPath
        {
            get { return m_RegionPath; }
            set { m_RegionPath = value; }
        }

        /// <summary>
        /// Trigger Region Parameter
        /// </summary>
        public Parameter RegionParameter
        {
            // Set only together with m_Base in SetCurrentTriggerParameter, so it holds the
            // Parameter of whichever call created the table object.
            get { return m_CurrentRegionParameter; }
        }

        /// <summary>
        /// Restore private data from chromatix session xml file.
        /// <param name="session">underlying session store</param>
        /// <param name="pipelineName">pipeline name</param>
        /// <param name="moduleName">module name</param>
        /// <param name="setName">set name of this intance</param>
        /// </summary>
        public void RestoreSession(IValueStore session, string pipelineName, string moduleName, string setName)
        {
            // restore Settings
            m_RegionIdx = session.GetValue<int>(null, pipelineName, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            // Each read passes the current value as the default, so keys missing from the session
            // leave those fields unchanged.
            m_ID = session.GetValue<uint>(null, pipelineName, moduleName, setName, "m_ID", m_ID);
            RadiusPercentage = session.GetValue<int>(null, pipelineName, moduleName, setName, "RadiusPercentage", RadiusPercentage);
            CorrectionPercentage = session.GetValue<int>(null, pipelineName, moduleName, setName, "CorrectionPercentage", CorrectionPercentage);
            FilePath = session.GetValue<string>(null, pipelineName, moduleName, setName, "FilePath", FilePath);

            // Chart points are cleared first, so a channel whose session array is absent or empty
            // ends up null rather than keeping its previous list.
            m_R_OutputChartPoints = null;
            m_GR_OutputChartPoints = null;
            m_GB_OutputChartPoints = null;
            m_B_OutputChartPoints = null;

            float[] output;
            output = session.GetValueArray<float>(null, pipelineName, moduleName, setName, "m_R_OutputChartPoints");
            // Example: a stored R array of 221 floats becomes a new 221-entry list, while a
            // zero-length array leaves the field null.
            if ((output != null) && (output.Length > 0))
            {
                m_R_OutputChartPoints = new System.Collections.Generic.List<float>();
                m_R_OutputChartPoints.AddRange(output);                
            }

            output = session.GetValueArray<float>(null, pipelineName, moduleName, setName, "m_GR_OutputChartPoints");
            if ((output != null) && (output.Length > 0))
            {
                m_GR_OutputChartPoints = new System.Collections.Generic.List<float>();
                m_GR_OutputChartPoints.AddRange(output);
            }
            output = session.GetValueArray<float>(null, pipelineName, moduleName, setName, "m_GB_OutputChartPoints");
            if ((output != null) && (output.Length > 0))
            {
                m_GB_OutputChartPoints = new System.Collections.Generic.List<float>();
                m_GB_OutputChartPoints.AddRange(output);
            }
            output = session.GetValueArray<float>(null, pipelineName, moduleName, setName, "m_B_OutputChartPoints");
            if ((output != null) && (output.Length > 0))
            {
                m_B_OutputChartPoints = new System.Collections.Generic.List<float>();
                m_B_OutputChartPoints.AddRange(output);
            }
            // The fisheye choice and the clip thresholds feed the calibration-library branch of
            // BaseOptimize.
            m_FishEye = session.GetValue<bool>(null, pipelineName, moduleName, setName, "m_FishEye", m_FishEye);
            m_th_r = session.GetValue<UInt16>(null, pipelineName, moduleName, setName, "m_th_r", m_th_r);
            m_th_gr = session.GetValue<UInt16>(null, pipelineName, moduleName, setName, "m_th_gr", m_th_gr);
            m_th_gb = session.GetValue<UInt16>(null, pipelineName, moduleName, setName, "m_th_gb", m_th_gb);
            m_th_b = session.GetValue<UInt16>(null, pipelineName, moduleName, setName, "m_th_b", m_th_b);
            m_use_y = session.GetValue<bool>(null, pipelineName, moduleName, setName, "m_use_y", m_use_y);
        }

        /// <summary>
        /// Dump runtime states to log file for debugging.
        /// </summary>
        public void PrintDebugInfo()
        {
            // Logs only the two percentages and the file path, not the thresholds or chart points.
            ChromatixFramework.ChromatixMain.Log("TDL, PrintDebugInfo.");
            String DebugText = null;
            DebugText = String.Format("{0} = {1}, {2} = {3}", "m_RadiusPercentage", m_RadiusPercentage, "m_CorrectionPercentage", m_CorrectionPercentage);
            ChromatixFramework.ChromatixMain.Log(DebugText);
            DebugText = String.Format("{0} = {1}", "m_FilePath", m_FilePath);
            ChromatixFramework.ChromatixMain.Log(DebugText);
        }

        /// <summary>
        /// Save private data to chromatix session xml.
        /// <param name="session">underlying session store</param>
        /// <param name="pipelineName">pipeline name</param>
        /// <param name="moduleName">module name</param>
        /// <param name="setName">set name of this intance</param>
        /// </summary>
        public void SaveSession(IValueStore session, string pipelineName, string moduleName, string setName)
        {
            // save settings
            session.SetValue<int>(null, pipelineName, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            // Key names and types here mirror RestoreSession; renaming a key on one side loses
            // that value on the next restore.
            session.SetValue<uint>(null, pipelineName, moduleName, setName, "m_ID", m_ID);
            session.SetValue<int>(null, pipelineName, moduleName, setName, "RadiusPercentage", RadiusPercentage);
            session.SetValue<int>(null, pipelineName, moduleName, setName, "CorrectionPercentage", CorrectionPercentage);
            session.SetValue<string>(null, pipelineName, moduleName, setName, "FilePath", FilePath);

            // The lists are handed over as they are, including null; RestoreSession turns an
            // absent or empty array back into null.
            session.SetValueArray<float>(null, pipelineName, moduleName, setName, "m_R_OutputChartPoints", m_R_OutputChartPoints);
            session.SetValueArray<float>(null, pipelineName, moduleName, setName, "m_GR_OutputChartPoints", m_GR_OutputChartPoints);
            session.SetValueArray<float>(null, pipelineName, moduleName, setName, "m_GB_OutputChartPoints", m_GB_OutputChartPoints);
            session.SetValueArray<float>(null, pipelineName, moduleName, setName, "m_B_OutputChartPoints", m_B_OutputChartPoints);
            session.SetValue<bool>(null, pipelineName, moduleName, setName, "m_FishEye", m_FishEye);
            session.SetValue<UInt16>(null, pipelineName, moduleName, setName, "m_th_r", m_th_r);
            session.SetValue<UInt16>(null, pipelineName, moduleName, setName, "m_th_gr", m_th_gr);
            session.SetValue<UInt16>(null, pipelineName, moduleName, setName, "m_th_gb", m_th_gb);
            session.SetValue<UInt16>(null, pipelineName, moduleName, setName, "m_th_b", m_th_b);
            session.SetValue<bool>(null, pipelineName, moduleName, setName, "m_use_y", m_use_y);
        }


        /// <summary>
        /// These virtual defaults report no CCT data; a derived class overrides them to expose any.
        /// </summary>
        public virtual uint GetCCTDataCount()
        {
            return 0;
        }

        public virtual RalnoZa.Parameter GetCCTTriggerData()
        {
            return null;
        }
        
        // Get Golden Gain table size
        public virtual uint GetGoldenGainCount()
        {
            // Forwards to the table object's GetGainCount, so the value is the working table's
            // size; m_Base must be set.
            return m_Base.GetGainCount();

        }

        // Get Golden Gain values
        public virtual float Get_GoldenB_Gain(int index)
        {
            // The golden accessors forward unchanged, and the table object decides what an absent
            // golden table yields; for LSC400 that is gain 1 on reads and a dropped write.
            return m_Base.Get_GoldenB_Gain(index);
        }

        public virtual float Get_GoldenR_Gain(int index)
        {
            return m_Base.Get_GoldenR_Gain(index);
        }
        public virtual float Get_GoldenGR_Gain(int index)
        {
            return m_Base.Get_GoldenGR_Gain(index);
         }

        public virtual float Get_GoldenGB_Gain(int index)
        {
            return m_Base.Get_GoldenGB_Gain(index);
        }

        // Set Golden Gain values
        public virtual  void Set_GoldenB_Gain(int index, float fValue)
        {
            m_Base.Set_GoldenB_Gain(index, fValue);
        }

        public virtual void Set_GoldenR_Gain(int index, float fValue)
        {
            m_Base.Set_GoldenR_Gain(index, fValue);
        }

        public virtual  void Set_GoldenGR_Gain(int index, float fValue)
        {
            m_Base.Set_GoldenGR_Gain(index, fValue);
        }

        public virtual void Set_GoldenGB_Gain(int index, float fValue)
        {
            m_Base.Set_GoldenGB_Gain(index, fValue);
        }

        /// <summary>
        /// Computes fresh gains from m_InputImage. It returns false, with four zero-filled
        /// 221-entry arrays, when there is no input image, the depth conversion fails, the image
        /// has no data or the Bayer split fails. Exceptions are rethrown. The unsafe context is
        /// needed to pass the local calibration buffer by address.
        /// </summary>
        public unsafe bool BaseOptimize(out float[] r_gain, out float[] gr_gain, out float[] gb_gain, out float[] b_gain)
        {
            bool bRetVal = false;

            try
            {
                // Store float gains
                r_gain = new float[TABLE_SIZE];
                gr_gain = new float[TABLE_SIZE];
                gb_gain = new float[TABLE_SIZE];
                b_gain = new float[TABLE_SIZE];

                // The arrays are allocated before this check because out parameters must be
                // assigned on every return path.
                if (m_InputImage == null)
                {
                    return false;
                }

                // backup BPP
                ushort backupBPP = 14;
                // The depth to restore defaults to 14 when the image has no first image data.
                ChromatixImageData id0 = m_InputImage.GetFirstChromatixImageData();
                if (id0 != null)
                {
                    // Example: a 14-bit image is converted to m_bpp (12 by default) for the
                    // libraries and converted back to 14 once they finish. If the first conversion
                    // fails, nothing is restored.
                    backupBPP = (ushort)id0.BPP;
                }
                // ensure m_bpp data in input image
                if (m_InputImage.ConvertToBPP(m_bpp))
                {
                    ChromatixImageData id = m_InputImage.GetFirstChromatixImageData();
                    if (id != null)
                    {
                        //convert
                        ushort[] r_image, gr_image, gb_image, b_image;
                        // Splits the Bayer mosaic into four quarter-size per-channel planes; the
                        // libraries below take the frame's ChannelCropWidth by ChannelCropHeight.
                        if (id.BayerTo4Channels(out r_image, out gr_image, out gb_image, out b_image))
                        {
                            // Workaround to call with wrapper
                            CalibrationDataStruct g_inLiveCalibBuffer = new CalibrationDataStruct();

                            // Both libraries are constructed with TABLE_SIZE, which matches the
                            // length of the arrays filled below.
                            RolloffCPP.RolloffCPP lensOptimizer = new RolloffCPP.RolloffCPP(TABLE_SIZE);
                            // FishEye selects the calibration library, which uses the per-channel
                            // clip thresholds, the sensor's Bayer pattern and Use_y. Otherwise the
                            // rolloff optimizer uses RadiusPercentage and CorrectionPercentage.
                            if (FishEye)
                            {
                                LSCCalibrationCPP.LSCCalibrationCPP lensCorrect = new LSCCalibrationCPP.LSCCalibrationCPP(TABLE_SIZE);

                                // The thresholds are UInt16 but are cast to Int16 here, so a value
                                // above 32767 arrives negative.
                                lensCorrect.LensCorrectionLib(r_image, gr_image, gb_image, b_image,
                                    id.ChannelCropWidth, id.ChannelCropHeight, (int)id.SensorData.Pattern,
                                    (Int16)16, (Int16)16, (Int16)16, (Int16)16,
                                    (Int16)Th_r, (Int16)Th_gr, (Int16)Th_gb, (Int16)Th_b,
                                    Use_y, false, &g_inLiveCalibBuffer);

                                // Copying TABLE_SIZE entries fills each output
                                // table exactly.
                                System.Array.Copy(lensCorrect.r_gainf, r_gain, TABLE_SIZE);
                                System.Array.Copy(lensCorrect.gr_gainf, gr_gain, TABLE_SIZE);
                                System.Array.Copy(lensCorrect.gb_gainf, gb_gain, TABLE_SIZE);
                                System.Array.Copy(lensCorrect.b_gainf, b_gain, TABLE_SIZE);
                            }
                            else
                            {

                    // Example: with the constructor defaults, radius and correction are both 90
                    // percent here.
                    lensOptimizer.rollOffOptimization(r_image, gr_image, gb_image, b_image,
                                id.ChannelCropWidth, id.ChannelCropHeight, RadiusPercentage, CorrectionPercentage);

                                System.Array.Copy(lensOptimizer.r_gainf, r_gain, TABLE_SIZE);

                                System.Array.Copy(lensOptimizer.gr_gainf, gr_gain, TABLE_SIZE);
                                System.Array.Copy(lensOptimizer.gb_gainf, gb_gain, TABLE_SIZE);
                                System.Array.Copy(lensOptimizer.b_gainf, b_gain, TABLE_SIZE);
                            }
                            // Success is set only after one branch has copied all four tables.
                            bRetVal = true;
                        }
                    }

                    // convert back to the original bpp
                    m_InputImage.ConvertToBPP(backupBPP);
                }
            }
            catch (Exception exception)
            {
                // Exceptions from the conversion or the libraries reach the caller. The image may
                // then be left at m_bpp, since the restore step is skipped.
                bRetVal = false;
                throw exception;
            }

            return bRetVal;
        }
        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets verignetting radius (Percentages)
        /// </summary>
        public int RadiusPercentage
        {
            // Passed unchecked to the rolloff optimizer; no range is enforced here.
            get { return m_RadiusPercentage; }

            set
            {
                m_RadiusPercentage = value;
            }

        }

        /// <summary>
        /// Gets or sets verignetting power (Percentages)
        /// </summary>
        public int CorrectionPercentage
        {
            get { return m_CorrectionPercentage; }

            set
            {
                m_CorrectionPercentage = value;
            }
        }

        // chromatix image data references
        public ChromatixImage InputImage
        {
            get { return m_InputImage; }
            set
            {
                m_InputImage = value;

                // update to reference
                if (m_InputImage != null)
                {
                    // Assigning null keeps the previously recorded path.
                    m_FilePath = m_InputImage.FilePath;
                }
            }
        }

        public ChromatixImage OutputImage
        {
            get { return m_OutputImage; }
            set
            {
                m_OutputImage = value;
            }
        }

        /// <summary>
        /// Gets or sets FilePath.
        /// </summary>
        public string FilePath
        {
            get
            {
                return m_FilePath;
            }
            set
            {
                m_FilePath = value;
            }
        }

        /// <summary>
        /// Gets or sets R_OutputChartPoints.
        /// </summary>
        public System.Collections.Generic.List<float> R_OutputChartPoints
        {
            get
            {
                return m_R_OutputChartPoints;
            }
            set
            {
                m_R_OutputChartPoints = value;
            }
        }

        /// <summary>
        /// Gets or sets GR_OutputChartPoints.
        /// </summary>
        public System.Collections.Generic.List<float> GR_OutputChartPoints
        {
            get
            {
                return m_GR_OutputChartPoints;
            }
            set
            {
                m_GR_OutputChartPoints = value;
            }
        }

        /// <summary>
        /// Gets or sets GB_OutputChartPoints.
        /// </summary>
        public System.Collections.Generic.List<float> GB_OutputChartPoints
        {
            get
            {
                return m_GB_OutputChartPoints;
            }
            set
            {
                m_GB_OutputChartPoints = value;
            }
        }

        /// <summary>
        /// Gets or sets B_OutputChartPoints.
        /// </summary>
        public System.Collections.Generic.List<float> B_OutputChartPoints
        {
            get
            {
                return m_B_OutputChartPoints;
            }
            set
            {
                m_B_OutputChartPoints = value;
            }
        }

        /// <summary>
        /// Gets or sets Type of Input for LSC. Type1 Or Type2
        /// </summary>
        public bool FishEye
        {
            get
            {
                return m_FishEye;
            }
            set
            {
                m_FishEye = value;
            }
        }

        /// <summary>
        /// Gets or sets Threshold for R Channel Saturated Pixels Value 
        /// </summary>
        public UInt16 Th_r
        {
            get
            {
                return m_th_r;
            }
            set
            {
                m_th_r = value;
            }
        }

        /// <summary>
        /// Gets or sets Threshold for Gr Channel Saturated Pixels Value 
        /// </summary>
        public UInt16 Th_gr
        {
            get
            {
                return m_th_gr;
            }
            set
            {
                m_th_gr = value;
            }
        }

        /// <summary>
        /// Gets or sets Threshold for Gb Channel Saturated Pixels Value
        /// </summary>
        public UInt16 Th_gb
        {
            get
            {
                return m_th_gb;
            }
            set
            {
                m_th_gb = value;
            }
        }

        /// <summary>
        /// Gets or sets Threshold for B Channel Saturated Pixels Value 
        /// </summary>
        public UInt16 Th_b
        {
            get
            {
                return m_th_b;
            }
            set
            {
                m_th_b = value;
            }
        }

        /// <summary>
        /// Gets or sets use of the pattern element in the clip detection algorithm
        /// </summary>
        public bool Use_y
        {
            get
            {
                return m_use_y;
            }
            set
            {
                m_use_y = value;
            }
        } 

        public int ThresholdHighlight
        {
            get
            {
                // These six properties forward to the table object, so m_Base must be set; for
                // LSC400 they read and write the working table's scalar fields.
                return m_Base.GetThresholdHighlight();
            }
            set
            {
                m_Base.SetThresholdHighlight(value);
            }
        }

        public int ThresholdLowlight
        {
            get
            {
                return m_Base.GetThresholdLowlight();
            }
            set
            {
                m_Base.SetThresholdLowlight(value);
            }
        }


        public int AdaptiveGainHigh
        {
            get
            {
                return m_Base.GetAdaptiveGainHigh();
            }
            set
            {
                m_Base.SetAdaptiveGainHigh(value);
            }
        }

        public int AdaptiveGainLow
        {
            get
            {
                return m_Base.GetAdaptiveGainLow();
            }
            set
            {
                m_Base.SetAdaptiveGainLow(value);
            }
        }

        public int HighlightGainStrength
        {
            get
            {
                return m_Base.GetHighlightGainStrength();
            }
            set
            {
                m_Base.SetHighlightGainStrength(value);
            }
        }

        public int LowlightGainStrength
        {
            get
            {
                return m_Base.GetLowlightGainStrength();
            }
            set
            {
                m_Base.SetLowlightGainStrength(value);
            }
        }


        public LSCBase Region
        {
            get
            {
                // Setting Region replaces the table object directly, without updating
                // RegionParameter.
                return m_Base;
            }
            set
            {
                m_Base = value;
            }
        }
        /// <summary>
        /// Gets or sets ID
        /// </summary>
        public uint ID
        {
            // ID and RegionIdx are plain stored values that are saved and restored through the
            // session.
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        public int RegionIdx
        {
            get
            {
                return m_RegionIdx;
            }
            set
            {
                m_RegionIdx = value;
            }
        }
        #endregion
    }
}
