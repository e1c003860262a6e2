/*
 * Holds per-project options and raises PropertyChanged for several of them so bound views can
 * refresh. Construct it, then call Init once the application state is ready. In MFNR mode, Init
 * fetches the MF parameter of the blending scenario and of the post-filtering scenario and wires
 * their Modified events, so an edit to either is copied into the other. Several properties read or
 * write through other state rather than only their own field: the MF trigger region of the current
 * scenario, the simulator's config list, or a per-scenario list of scaler settings. The parser
 * version is computed on first read and cleared whenever the parser string changes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using RalnoZa;
using System.Linq;
using System.Windows;
using mf_1_0_0;
using System.Windows.Controls;

namespace ChromatixFramework.ChromatixProject
{

    public class ProjectSettings : INotifyPropertyChanged
    {
        public ProjectSettings()
        {
            // Defaults are 3 MFNR frames and 5 video frames; the two MF parameters stay null until
            // Init looks them up.
            m_MFNRNumFrames = 3;
            m_MFNRblendParameter = null;
            m_MFNRpostfilteringParameter = null;
            m_useCustomTriggers = false;
            m_videoNumFrames = 5;
            m_generateMeta = true;
            DisablePresetWarning = false;
            // Starts empty; the ScalarSettings getter adds one entry per scenario the first time
            // that scenario is read.
            m_ScalarSettingsList = new List<ScalarSetting>();
            DisableParameterOutOfSyncWarning = false;
            ROISettings = new ROISetting();
            OnTargetEnabled = false;
        }

        /// <summary>
        /// Both steps tolerate missing state: a null pipeline manager or a non-MFNR mode skips the
        /// MF wiring, and a null sensor skips the snapshot.
        /// </summary>
        public void Init()
        {
            PipelineManager pipelineManager = ChromatixMain.Instance.GetPipelineManager();

            if (pipelineManager != null && pipelineManager.IsMFNRMode())
            {
                ProjectScenario blendingProjectScenario = pipelineManager.GetBlendingScenario();
                ProjectScenario postfilteringProjectScenario = pipelineManager.GetPostFilteringScenario();

                m_MFNRblendParameter = GetMFParameter(blendingProjectScenario);
                m_MFNRpostfilteringParameter = GetMFParameter(postfilteringProjectScenario);

                // Runs after both lookups so each side can be wired; a side that came back null is
                // only logged and gets no handler.
                Init_MF_ParameterMonitor();
            }

            if (ChromatixMain.Instance.GetCurrentSensor() != null)
            {
                // If Init runs again with no current sensor, the earlier snapshot is kept rather
                // than cleared.
                m_OriginalSensorData = (SensorData)ChromatixMain.Instance.GetCurrentSensor().Clone();// store it for performance reason, cloning can be expensive on some platform
            }
        }

        /// <summary>
        /// Removing each handler before adding it leaves at most one subscription per parameter, so
        /// calling this more than once does not make a single edit copy twice.
        /// </summary>
        public void Init_MF_ParameterMonitor()
        {

            if (m_MFNRblendParameter != null)
            {
                m_MFNRblendParameter.Modified -= BlendFilerParamterChanged;
                m_MFNRblendParameter.Modified += BlendFilerParamterChanged;
            }
            else
            {
                ChromatixMain.Log("Warning: MFNR Blending obj is null.");
            }

            if (m_MFNRpostfilteringParameter != null)
            {
                m_MFNRpostfilteringParameter.Modified -= PostFilerParamterChanged;
                m_MFNRpostfilteringParameter.Modified += PostFilerParamterChanged;
            }
            else
            {
                ChromatixMain.Log("Warning: MFNR Post ptr is null.");
            }
        }
        /// <summary>
        /// Copies the blending parameter into the post-filtering one. Both handlers are detached
        /// around CopyFrom so that any Modified raised during the copy cannot start the reverse
        /// copy and bounce back and forth; they are reattached afterwards in the same pairing as
        /// Init_MF_ParameterMonitor.
        /// </summary>
        public void BlendFilerParamterChanged(object sender, EventArgs e)
        {
            // Only the copy target is checked here, since this handler is attached to the blending
            // parameter only when that parameter is non-null.
            if (m_MFNRpostfilteringParameter == null)
                return;
            m_MFNRblendParameter.Modified -= BlendFilerParamterChanged;
            m_MFNRpostfilteringParameter.Modified -= PostFilerParamterChanged;
            m_MFNRpostfilteringParameter.CopyFrom(m_MFNRblendParameter, true, false);
            m_MFNRblendParameter.Modified += BlendFilerParamterChanged;
            m_MFNRpostfilteringParameter.Modified += PostFilerParamterChanged;
        }

        /// <summary>
        /// Mirror of BlendFilerParamterChanged: copies post-filtering into blending, with both
        /// handlers detached during the copy for the same reason.
        /// </summary>
        public void PostFilerParamterChanged(object sender, EventArgs e)
        {
            if (m_MFNRblendParameter == null)
                return;
            m_MFNRpostfilteringParameter.Modified -= PostFilerParamterChanged;
            m_MFNRblendParameter.Modified -= BlendFilerParamterChanged;
            m_MFNRblendParameter.CopyFrom(m_MFNRpostfilteringParameter, true, false);
            m_MFNRblendParameter.Modified += BlendFilerParamterChanged;
            m_MFNRpostfilteringParameter.Modified += PostFilerParamterChanged;
        }
        #region Event Handling
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // Reading the event into a local first means a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region Properties
        public bool UseCustomTriggers
        {
            get
            {
                return m_useCustomTriggers;
            }
            set
            {
                m_useCustomTriggers = value;
                OnPropertyChanged("CustomTriggers");
            }
        }

        /// <summary>
        /// The getter refreshes the cached count from the simulator configs, and the setter pushes
        /// a new value to every config.
        /// </summary>
        public int VideoNumFrames
        {
            get
            {
                if (Simulator.Instance != null && Simulator.Instance.ConfigList != null)
                {
                    // Each config overwrites the cache, so the last config wins: configs holding 4
                    // and 6 make this return 6. With no simulator or config list, the last cached
                    // value is returned, 5 initially.
                    foreach (SimulationConfig config in Simulator.Instance.ConfigList)
                    {
                        m_videoNumFrames = config.ISPConfig.GetVideoNumFrames();
                    }

                }
                return m_videoNumFrames;
            }

            set
            {
                m_videoNumFrames = value;
                if (Simulator.Instance != null && Simulator.Instance.ConfigList != null)
                {
                    foreach (SimulationConfig config in Simulator.Instance.ConfigList)
                    {
                        config.ISPConfig.SetVideoNumFrames(value);
                    }
                }
                OnPropertyChanged("VideoNumFrames");

            }
        }

        public bool GenerateMeta
        {
            get
            {
                return m_generateMeta;
            }
            set
            {
                m_generateMeta = value;
                OnPropertyChanged("GenerateMeta");
            }
        }
        /// <summary>
        /// Read-only and fixed at "presetsconfiguration.xml"; nothing in this class changes it.
        /// </summary>
        public string PresetsConfigurationFileName
        {
            get
            {
                return m_PresetsConfigFileName;
            }
        }

        /// <summary>
        /// Backed by num_of_frames in the first trigger region of the current MF object, with
        /// m_MFNRNumFrames as a cache used when no MF object or region is available.
        /// </summary>
        public int MFNRNumFrames
        {
            get
            {
                // First check if valid MF parameter is available
                var mf = GetMFObject();
                if (mf != null && mf.Parameter != null)
                {
                    RalnoZa.Parameter[] triggerRegions = mf.Parameter.TriggerRegions;
                    if (triggerRegions != null && triggerRegions.Any())
                    {
                        mf10_rgn_dataTypeClass triggerObj = new mf10_rgn_dataTypeClass(triggerRegions[0]);
                        m_MFNRNumFrames = (int)triggerObj.top.num_of_frames;
                    }

                    // This dialog appears on every read while several regions exist, and the first
                    // region's value is still the one returned.
                    if (triggerRegions != null && triggerRegions.Length > 1)
                    {
                        RalnoZa.Message.Show("More than 1 region found for MF(SWControl), only 1 region is supported. \nPlease change to 1 Region.", "Warning", MessageButtonTypes.OK, MessageType.Warning);
                    }
                }
                return m_MFNRNumFrames;
            }

            // When no MF object or region exists, the value is dropped and the cache is left
            // unchanged, yet PropertyChanged is still raised.
            set
            {
                // First check if valid MF parameter is available
                var mf = GetMFObject();
                if (mf != null && mf.Parameter != null)
                {
                    RalnoZa.Parameter[] triggerRegions = mf.Parameter.TriggerRegions;
                    if (triggerRegions != null && triggerRegions.Any())
                    {
                        mf10_rgn_dataTypeClass triggerObj = new mf10_rgn_dataTypeClass(triggerRegions[0]);
                        // The int is cast to uint; in an unchecked context -1 becomes 4294967295,
                        // and the read-back cast on the next line turns it into -1 again.
                        triggerObj.top.num_of_frames = (uint)value;
                        // The cache takes what the field holds after the write, not the incoming
                        // value.
                        m_MFNRNumFrames = (int)triggerObj.top.num_of_frames;
                    }
                }
                OnPropertyChanged("MFNRNumFrames");
            }
        }

        public bool DisablePresetWarning { get; set; }

        // this is user choice from ParameterOutOf sync dialog.
        public bool DisableParameterOutOfSyncWarning { get; set; }

        #region "MFNR Utility function"
        /// <summary>
        /// Returns the cached count, which is refreshed only by reading or setting MFNRNumFrames.
        /// </summary>
        public int GetMFNumFrames(RalnoZa.Parameter triggerRegion)
        {
            return m_MFNRNumFrames;
        }

        /// <summary>
        /// Reads enable_mfnr from the current MF object and gives 0 when there is no object or
        /// enable section.
        /// </summary>
        public int MFNREnable
        {
            get
            {
                // First check if valid MF parameter is available
                var mf = GetMFObject();
                int _mfnrEnable = 0;
                if (mf != null && mf.enable_section != null)
                {
                    _mfnrEnable = mf.enable_section.enable_mfnr;
                }
                return _mfnrEnable;
            }

            set
            {
                // First check if valid MF parameter is available
                var mf = GetMFObject();
                // With no MF object the assignment is ignored and no change notification is
                // raised.
                if (mf != null && mf.enable_section != null)
                {
                    mf.enable_section.enable_mfnr = value;
                    this.OnPropertyChanged("MFNREnable");
                }

            }
        }
        #endregion
        /// <summary>
        /// Get current active MF system object. note: currently it is decoupled with preset selection but same preset scenario. i.e. Active mf can be BG, BB, FG, FF
        /// </summary>
        /// <returns></returns>
        public mf10_swClass GetMFObject()
        {
            // Returns null when the scenario has at most one parameter set, or when no
            // SW_CONTROL set holds mf10_sw.
            mf10_swClass _result = null;
            // The lookup runs on every call, so each access to MFNRNumFrames or MFNREnable builds
            // a fresh mf10_swClass view.
            ProjectScenario currentProjectScenario = ChromatixMain.Instance.GetCurrentProjectScenario();
            if (currentProjectScenario != null && currentProjectScenario.ParameterScenario != null)
            {
                ParameterScenario parameterScenario = currentProjectScenario.ParameterScenario;
                if (parameterScenario.Count > 1)
                {
                    foreach (RalnoZa.ParameterSet paramset in parameterScenario)
                    {
                        if (paramset.Selector.Group == RalnoZa.ParameterConfig.SelectorGroup.SW_CONTROL)
                        {
                            try
                            {
                                var test = paramset.FindAll("mf10_sw");
                                if (test != null)
                                {
                                    _result = new mf10_swClass(paramset);
                                }
                                // Only the first SW_CONTROL set is examined; the loop stops
                                // there even if mf10_sw was not found.
                                break;
                            }
                            catch (Exception e)
                            {
                                // Any lookup failure is shown to the user, and the method then
                                // returns null.
                                MessageBox.Show(e.Message);
                                break;
                            }
                        }
                    }
                }
            }

            return _result;
        }
        /// <summary>
        /// Get MF parameter from spected projectScenario in preset selection
        /// </summary>
        /// <param name="projectScenario"></param>
        /// <returns></returns>
        public Parameter GetMFParameter(ProjectScenario projectScenario)
        {
            // Same search rules as GetMFObject: the first SW_CONTROL set decides, and errors are
            // shown and give null.
            Parameter mfparam = null;
            // Unlike GetMFObject, the scenario comes from the caller, which lets Init fetch the
            // blending and post-filtering scenarios rather than the current one.
            if (projectScenario != null && projectScenario.ParameterScenario != null)
            {
                ParameterScenario parameterScenario = projectScenario.ParameterScenario;
                if (parameterScenario.Count > 1)
                {
                    foreach (RalnoZa.ParameterSet paramset in parameterScenario)
                    {
                        if (paramset.Selector.Group == RalnoZa.ParameterConfig.SelectorGroup.SW_CONTROL)
                        {
                            try
                            {
                                mfparam = paramset.FindByModuleName("MF");
                                break;
                            }
                            catch (Exception e)
                            {
                                MessageBox.Show(e.Message);
                                break;
                            }
                        }
                    }
                }
            }

            return mfparam;
        }

        /// <summary>
        /// Plain data holder with public fields and no change notification. The constructor creates
        /// one with every field false, zero or a default Rect.
        /// </summary>
        public class ROISetting
        {
            public bool m_Enable;
            public bool m_ISPCropEnabled;
            public double m_Width;
            public double m_Height;
            public Rect m_rect;
        }

        public ROISetting ROISettings { get; set; }

        /// <summary>
        /// The getter returns the entry whose ScenarioFullName equals the current scenario's
        /// FullName. If none matches and a sensor exists, it creates and stores one, so later reads
        /// for that scenario return the same instance.
        /// </summary>
        public ScalarSetting ScalarSettings
        {
            get
            {
                if (m_ScalarSettingsList != null && m_ScalarSettingsList.Any())
                {
                    if (ChromatixMain.Instance.GetCurrentProjectScenario() != null && ChromatixMain.Instance.GetCurrentProjectScenario().ParameterScenario != null)
                    {
                        foreach (ScalarSetting scale in m_ScalarSettingsList)
                        {
                            if (scale.ScenarioFullName == ChromatixMain.Instance.GetCurrentProjectScenario().FullName)
                                return scale;

                        }
                    }
                }
                SensorData _currentSensor = ChromatixMain.Instance.GetCurrentSensor();
                ScalarSetting scalarSetting;
                if (_currentSensor != null)
                {
                    // New entries take the sensor size as output size and zero everything else.
                    // For example, a 4000x3000 sensor on scenario "A" gives OutLumaWidth 4000,
                    // OutLumaHeight 3000 and ScenarioFullName "A".
                    scalarSetting = new ScalarSetting(0, _currentSensor.Width, _currentSensor.Height, 0, 0, 0, 0, ChromatixMain.Instance.GetCurrentProjectScenario()?.FullName);
                    m_ScalarSettingsList.Add(scalarSetting);
                    return scalarSetting;
                }
                else
                    return null;
            }

            // The setter copies fields into the matching stored entry instead of replacing it. A
            // value set before any entry exists for the current scenario is discarded, so read the
            // getter first. ImageScaled and ScenarioFullName are not copied, and no
            // PropertyChanged is raised.
            set
            {
                if (m_ScalarSettingsList != null && m_ScalarSettingsList.Any() && ChromatixMain.Instance.GetCurrentProjectScenario() != null)
                {
                    foreach (ScalarSetting scale in m_ScalarSettingsList)
                    {
                        if (scale.ScenarioFullName == ChromatixMain.Instance.GetCurrentProjectScenario().FullName)
                        {
                            scale.LumaImgSizeChange = value.LumaImgSizeChange;
                            scale.OutLumaWidth = value.OutLumaWidth;
                            scale.OutLumaHeight = value.OutLumaHeight;
                            scale.V_cnt_init = value.V_cnt_init;
                            scale.H_cnt_init = value.H_cnt_init;
                            scale.Rounding_option_v = value.Rounding_option_v;
                            scale.Rounding_option_h = value.Rounding_option_h;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One entry per scenario, matched by ScenarioFullName. ImageScaled always starts false and
        /// is set only from outside.
        /// </summary>
        public class ScalarSetting
        {
            public bool ImageScaled { get; set; }
            public int LumaImgSizeChange { get; set; }
            public int OutLumaWidth { get; set; }
            public int OutLumaHeight { get; set; }
            public int V_cnt_init { get; set; }
            public int H_cnt_init { get; set; }
            public int Rounding_option_h { get; set; }
            public int Rounding_option_v { get; set; }
            public string ScenarioFullName { get; set; }

            /// <summary>
            /// The horizontal rounding option comes before the vertical one in this parameter list,
            /// unlike the order used in the ScalarSettings setter.
            /// </summary>
            public ScalarSetting(int lumasizechange, int outlumaW, int outlumaH, int vcntinit,int hcntinit,int roundingH,int roundingV,string scenarioFullName)
            {
                this.ImageScaled = false;
                this.LumaImgSizeChange = lumasizechange;
                this.OutLumaWidth = outlumaW;
                this.OutLumaHeight = outlumaH;
                this.V_cnt_init = vcntinit;
                this.H_cnt_init = hcntinit;
                this.Rounding_option_h = roundingH;
                this.Rounding_option_v = roundingV;
                this.ScenarioFullName = scenarioFullName;
            }
        }

        /// <summary>
        /// Public, so code outside this class shares the same list that the ScalarSettings getter
        /// appends to.
        /// </summary>
        public List<ScalarSetting> m_ScalarSettingsList;
        private int m_MFNRNumFrames;
        private Parameter m_MFNRblendParameter;
        private Parameter m_MFNRpostfilteringParameter;
        private bool m_useCustomTriggers;
        private int m_videoNumFrames;
        private bool m_generateMeta;
        private List<string> m_output = new List<string>();
        private string m_PresetsConfigFileName = "presetsconfiguration.xml";

        private string m_parser;
        /// <summary>
        /// Computed once from ParameterParser through GlobalSettings.ParserTest and then cached. If
        /// the result is blank, the next read tries again, and a blank parser string returns the
        /// current value unchanged.
        /// </summary>
        public string ParameterParserVersion
        {
            get
            {
                if (string.IsNullOrWhiteSpace(m_parserVersion) && !string.IsNullOrWhiteSpace(m_parser))
                {
                    m_parserVersion = GlobalSettings.ParserTest(m_parser);
                }

                return m_parserVersion;
            }
        }
        private string m_parserVersion;

        public string ParameterParser
        {
            get { return m_parser; }

            set
            {
                m_parser = value;
                // Clearing the cached version forces ParameterParserVersion to recompute it from
                // the new parser string.
                m_parserVersion = null;
            }
        }

        /// <summary>
        /// Null until Init runs while a sensor is current.
        /// </summary>
        public SensorData OriginalSensorData
        {
            get { return m_OriginalSensorData; }
        }

        private SensorData m_OriginalSensorData;

        private bool m_OnTargetEnabled;

        /// <summary>
        /// Plain stored flag set to false by the constructor; setting it raises no change
        /// notification.
        /// </summary>
        public bool OnTargetEnabled
        {
            get { return m_OnTargetEnabled; }
            set { m_OnTargetEnabled = value; }
        }

        private bool m_moduleSimulation;

        /// <summary>
        /// Plain stored flag with no change notification, left at false by the constructor.
        /// </summary>
        public bool ModuleSimulation
        {
            get { return m_moduleSimulation; }
            set { m_moduleSimulation = value; }
        }
        #endregion

    }
}
