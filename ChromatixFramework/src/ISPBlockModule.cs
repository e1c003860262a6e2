using AWBSimulationWrapper;
using RalnoZa;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace ChromatixFramework
{
    /// <summary>
    /// Fixed description of a block: its ID, its function, whether it uses regions, and whether it
    /// changes bit depth.
    /// </summary>
    public class ISPBlockProperty
    {
        public ISPBlockID ID;
        public ISPBlockFunction Function;
        public bool UseRegions;
        public bool BitChange;

        public ISPBlockProperty(ISPBlockID eID, ISPBlockFunction eFunction, bool useRegions, bool bitChange)
        {
            ID = eID;
            Function = eFunction;
            UseRegions = useRegions;
            BitChange = bitChange;
        }
    }


    /// <summary>
    /// ISP Block Module for 3a UI. should be derived by all ISP module UI 
    /// to specify information to 3a Framework
    /// </summary>
    public abstract class ISPBlockModule : ChromatixModule, IISPBlockModule
    {
        // ISP block properties
        protected ISPBlockProperty m_property = null;

        // Input image format
        protected ImageDataFormat m_inputFormat;

        // Output image format
        protected ImageDataFormat m_outputFormat;

        //Output format YUV bitstream layout format
        protected YCbCrImageReaderInfo.LayoutFormat m_outputYUVLayoutFormat;

        //Output format YUV pack format
        protected int m_outputPackFormat = 0;

        // Input image BPP
        protected int m_InputBpp;

        // Define the default bpp for encoder/decoder used to allocate memory
        protected int m_OutputBpp;

        // Module Enable Flag
        protected bool? m_enabled;

        // Module Enable Flag read only
        protected bool? m_enabledIsReadOnly = null;

        // Flag indicating if the module can be disabled
        protected bool m_disable = false;

        // Module tuning state
        protected TuningState m_state;

        // Whether or not this module should appear in the UI
        protected bool m_hidden = false;

        private RalnoZa.ParameterConfig.SelectorGroup m_Pipeline;

        /// <summary>
        /// Default constructor for serialization
        /// </summary>
        protected ISPBlockModule()
        {
        }

        /// <summary>
        /// ISP module constructor, initialize module parameter and setup UI
        /// for general ISP module
        /// </summary>
        /// <param name="blockID">ISP module type ID</param>
        /// <param name="model">Chromatix model</param>
        protected ISPBlockModule(ISPBlockID blockID, ChromatixModel model,String description = null)
        {
            m_moduleName = blockID.ToString();
            if (description == null)
            {
                description = blockID.ToString();
            }
            // Both depths default to 10 bits until a subclass changes them; OutputBpp is used when
            // a simulation result is read back.
            m_InputBpp = 10;
            m_OutputBpp = 10;

            // The base module starts with no function, undefined input and output formats, no
            // regions and no bit change, and it can be disabled; subclasses that need more call
            // one of the Setup overloads themselves.
            Setup(ModuleType.PipelineExtension, blockID.ToString(), blockID.ToString(),
                  blockID, ISPBlockFunction.None, ImageDataFormat.UndefinedFormat,
                  ImageDataFormat.UndefinedFormat, false, false, true,
                  model, new ViewInfo[] {
                      // General module MainView UI
                      new ViewInfo(
                          blockID.ToString(),              // Name
                          blockID.ToString(),              // Display Name
                          ViewType.Main,                   // Main view
                          null,                            // No Parent view
                          true,                            // Indicates that the module has data to save when initialized (this is just the default value)
                          false,                           // Mark this view's parameters as IsMigrated=true (this is just the default value)
                          String.Format("{0}.html", blockID.ToString()),               // Help file
                          true)                            // This is online help
                  },
                  description);
        }

        /// <summary>
        /// ISP module constructor for a module that gives its whole setup at construction: the
        /// arguments are those of Setup.
        /// </summary>
        protected ISPBlockModule(ModuleType type, string name, string moduleName,
                                 ISPBlockID blockID, ISPBlockFunction blockFunction,
                                 ImageDataFormat inputDataFormat, ImageDataFormat outputDataFormat,
                                 bool useRegions, bool bitChange, bool canDisable,
                                 ChromatixModel model, ViewInfo[] views, string description = null)
        {
            m_InputBpp = 10;
            m_OutputBpp = 10;
            Setup(type, name, moduleName, blockID, blockFunction, inputDataFormat, outputDataFormat,
                  useRegions, bitChange, canDisable, model, views, description);
        }

        /// <summary>
        /// Setup the ISP module information
        /// </summary>
        protected void Setup(ModuleType type, string name, string moduleName,
                             ISPBlockID blockID, ISPBlockFunction blockFunction,
                             ImageDataFormat inputDataFormat, ImageDataFormat outputDataFormat,
                             bool useRegions, bool bitChange, bool canDisable,
                             ChromatixModel model, ViewInfo[] views, string description = null)
        {

            // Every Setup resets the enable state, read-only override, pack format 0 and two-plane
            // YUV layout before the shared setup runs, so calling Setup again wipes these
            // settings.
            m_enabled = true;
            m_enabledIsReadOnly = null;
            m_disable = canDisable;
            m_inputFormat = inputDataFormat;
            m_outputFormat = outputDataFormat;
            m_outputPackFormat = 0;
            m_outputYUVLayoutFormat = YCbCrImageReaderInfo.LayoutFormat.Semi_Planar;
            m_property = new ISPBlockProperty(blockID, blockFunction, useRegions, bitChange);

            Setup(type, name, moduleName, model, views, description);

            // Each Setup call adds the handler again, so calling Setup twice raises the
            // parameter-changed handling twice.
            this.ModuleParameterChanged += new EventHandler(ISPBlockModule_ModuleParameterChanged);
        }

        /// <summary>
        /// Setup the ISP module information
        /// </summary>
        protected void Setup(ModuleType type, string name, string[] moduleName,
                             ISPBlockID blockID, ISPBlockFunction blockFunction,
                             ImageDataFormat inputDataFormat, ImageDataFormat outputDataFormat,
                             bool useRegions, bool bitChange, bool canDisable,
                             ChromatixModel model, ViewInfo[] views, string description = null)
        {

            m_enabled = true;
            m_enabledIsReadOnly = null;
            m_disable = canDisable;
            m_inputFormat = inputDataFormat;
            m_outputFormat = outputDataFormat;
            m_outputPackFormat = 0;
            m_outputYUVLayoutFormat = YCbCrImageReaderInfo.LayoutFormat.Semi_Planar;
            m_property = new ISPBlockProperty(blockID, blockFunction, useRegions, bitChange);

            Setup(type, name, moduleName,model, views, description);

            this.ModuleParameterChanged += new EventHandler(ISPBlockModule_ModuleParameterChanged);
        }

        /// <summary>
        /// Init method called when Chromatix is loaded
        /// </summary>
        public override void Init()
        {
            base.Init();
            // The model is initialised after the base, so the base's setup has run before the
            // model is touched.
            m_model.Init();
        }

        /// <summary>
        /// Each parameter change makes sure every enable parameter carries exactly one subscription
        /// of the enable handler, so a single edit raises EnabledChanged once per subscription.
        /// </summary>
        private void ISPBlockModule_ModuleParameterChanged(object sender, EventArgs e)
        {
            if (this.EnabledParameters != null)
            {
                foreach (Parameter p in this.EnabledParameters)
                {
                    p.ValueChanged -= new Parameter.ParameterEventHandler(EnabledParameter_ValueChanged);
                    p.ValueChanged += new Parameter.ParameterEventHandler(EnabledParameter_ValueChanged);
                }
            }

            m_enabled = GetEnabled();
            if (EnabledChanged != null)
            {
                EnabledChanged(this, new EventArgs());
            }
        }

        private void EnabledParameter_ValueChanged(object sender, Parameter parameter)
        {
            m_enabled = GetEnabled();
            if (EnabledChanged != null)
            {
                EnabledChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Method to get the ISPBlock
        /// </summary>
        /// <param name="myModule">the calling module</param>
        /// <param name="blockID">the desired block identifier</param>
        /// <returns>the ISPBlockModule for the desired block identifier within the same pipeline</returns>
        public ISPBlockModule GetISPBlock(ISPBlockModule myModule, ISPBlockID blockID)
        {
            ISPBlockModule foundModule = null;
            ChromatixMain main = ChromatixMain.Instance;
            ChromatixProject.ProjectScenario myScenario = myModule.GetModuleScenario();

            // Scenarios whose name ends in "Filter" search the Pipeline1 module list; all others
            // search the regular pipeline list. If several blocks share the ID, the last one in
            // the list is returned; if none matches, null is returned.
            if (myScenario != null && foundModule == null && myScenario.Name.EndsWith("Filter"))
            {
                foreach (ISPBlockModule blockModule in main.GetPipelineManager().GetPipeline1Modules(myModule.Pipeline))
                {
                    if (null != blockModule.Property && blockModule.Property.ID == blockID)
                    {
                        foundModule = blockModule;
                    }
                }
            }
            else
            {
                foreach (ISPBlockModule blockModule in main.GetPipelineManager().GetPipelineModules(myModule.Pipeline))
                {
                    if (null != blockModule.Property && blockModule.Property.ID == blockID)
                    {
                        foundModule = blockModule;
                    }
                }
            }
            return foundModule;
        }

        /// <summary>
        /// Method to get the ISPBlock
        /// </summary>
        /// <param name="pipeline">the desired pipeline</param>
        /// <param name="blockID">the desired block identifier</param>
        /// <returns>the ISPBlockModule for the desired block identifier within the same pipeline</returns>
        public ISPBlockModule GetISPBlock(RalnoZa.ParameterConfig.SelectorGroup pipeline, ISPBlockID blockID)
        {
            ISPBlockModule foundModule = null;
            ChromatixMain main = ChromatixMain.Instance;
            ChromatixProject.ProjectScenario myScenario = this.GetModuleScenario();

            // Same lookup as the overload above, but the scenario is taken from this module and
            // the pipeline is passed in, so a caller can search a pipeline other than its own.
            if (myScenario != null && foundModule == null && myScenario.Name.EndsWith("Filter"))
            {
                foreach (ISPBlockModule blockModule in main.GetPipelineManager().GetPipeline1Modules(pipeline))
                {
                    if (null != blockModule.Property && blockModule.Property.ID == blockID)
                    {
                        foundModule = blockModule;
                    }
                }
            }
            else
            {
                foreach (ISPBlockModule blockModule in main.GetPipelineManager().GetPipelineModules(pipeline))
                {
                    if (null != blockModule.Property && blockModule.Property.ID == blockID)
                    {
                        foundModule = blockModule;
                    }
                }
            }
            return foundModule;
        }

        /// <summary>
        /// Common calling function for Simulation
        /// </summary>
        /// <param name="inputImage">input image</param>
        /// <param name="triggerParam">trigger parameter</param>
        /// <param name="showImage">show or not</param>
        /// <returns> the output image </returns>
        public ChromatixImage SetupAndRunSimulation(ChromatixImage inputImage, Parameter triggerParam, bool showImage = true)
        {
            // Unless a new file is picked, the given image is passed to the simulator unchanged.
            ChromatixImage outputImage = inputImage;
            string fileExtension = (inputImage != null) ? Path.GetExtension(inputImage.FilePath) : null;
            SensorData sensorData = null;
            ISPBlockModule inputModule = null;

            ChromatixMain.Log("Request simulation.");

            // Only .raw and .yuv inputs are accepted as they are; a null image or any other
            // extension asks the user for a file. fileExtension is only read when inputImage is
            // not null, because the null test comes first.
            if (inputImage == null || (fileExtension.ToLower() != ".raw" && fileExtension.ToLower() != ".yuv"))
            {
                //load input image
                ChromatixMain.Log("no valid input image info, show popup.");
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "RawYUV Image Files  (*.raw;*.yuv)|*.raw;*.yuv|All Files (*.*)|*.*";

                if (openFileDialog1.ShowDialog() == true)
                {
                    ChromatixMain main = ChromatixMain.Instance;
                    if (main != null)
                    {
                        sensorData = main.GetCurrentSensor();
                        if (sensorData == null)
                        {
                            // With no current sensor, a SensorData built from zeros is used so the
                            // load below still receives width, height and bpp values rather than
                            // failing on null.
                            sensorData = new SensorData(false, 0, 0, 0, false);
                        }
                    }

                    // The chosen file is always read as BayerQcom10bit with the sensor size, bpp
                    // and pack, whatever its extension.
                    outputImage = ((ISPService)Service.ISP).LoadFromRawBuffer(openFileDialog1.FileName, sensorData.Width, sensorData.Height, sensorData.BPP, ImageDataFormat.BayerQcom10bit, (int)sensorData.Pack, YUVOutputLayoutFormat);

                    if (outputImage == null)
                    {
                        MessageBox.Show("failed to load image.");
                        return null;
                    }
                    else
                    {
                        ChromatixMain.Log("Imput image loaded.");
                    }
                }
                else
                {
                    return null;
                }
            }

            inputModule = this;

            ChromatixImage output = null;
            ModuleUtilities utility = new ModuleUtilities(this.ScenarioName);

            // An IFE CC block is simulated through the Gamma block of the same pipeline,
            // so the run, the output format, bpp and pack format, and the displayed result all
            // come from Gamma; without Gamma the simulation is abandoned.
            if (this.Property.ID == ISPBlockID.CC && this.Pipeline == RalnoZa.ParameterConfig.SelectorGroup.IFE)
            {
                inputModule = GetISPBlock(this.Pipeline, ISPBlockID.Gamma);
                if (inputModule != null)
                {
                    ChromatixMain.Log("retrieved gamma module.");
                }
                else
                {
                    ChromatixMain.Log("failed to retrieve gamma module.");
                    return null;
                }
            }

            // Blocks after the simulated one are disabled so the simulator stops at this block;
            // the enables are restored right after the run, and the restore must stay paired with
            // this call so the pipeline is not left partly disabled.
            utility.DisableModulesAfter(inputModule);

            // Call Simulator wrapper
            Simulator simulator = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator;
            String output_file = "";
            simulator.RunModule(outputImage, triggerParam, inputModule);
            output_file = simulator.GetOutputImage(inputModule);

            // Restores the enables for the scenario of the block that ran, which differs from this
            // block's scenario when CC runs through Gamma.
            utility.RestorePipelineEnables(inputModule.ScenarioName);

            // A null output file means the simulator gave no result; then nothing is shown and
            // null is returned.
            if (output_file != null)
            {
                ChromatixMain main = ChromatixMain.Instance;
                ImageDataFormat format = inputModule.OutputFormat;

                sensorData = main.GetCurrentSensor();
                if (sensorData == null)
                {
                    sensorData = new SensorData(false, 0, 0, 0, false);
                }

                int image_width = sensorData.Width;
                int image_height = sensorData.Height;
                int image_bpp = inputModule.OutputBpp;
                int outputPackFormat = inputModule.m_outputPackFormat;

                ChromatixProject.ProjectSettings.ScalarSetting setting = ChromatixMain.Instance.Project.Settings.ScalarSettings;
                // Formats ordered after BayerGRBG are treated as non-Bayer output; when the
                // project scales luma, the result is read with the scaled luma size instead of the
                // sensor size. For example, a 4000x3000 sensor with OutLumaWidth 1920 and
                // OutLumaHeight 1080 is read as 1920x1080.
                if (format > ImageDataFormat.BayerGRBG && setting.LumaImgSizeChange > 0)
                {
                    image_width = setting.OutLumaWidth;
                    image_height = setting.OutLumaHeight;
                }

                ((SensorData)sensorData.Clone()).BPP = inputModule.OutputBpp;
                // The result is read with the running block's output format, bpp and pack format,
                // but with this module's YUV layout.
                output = ((ISPService)Service.ISP).LoadFromRawBuffer(output_file, image_width, image_height, image_bpp, format, outputPackFormat, YUVOutputLayoutFormat);
                if (output == null)
                {
                    MessageBox.Show("failed to load image.");
                    return null;
                }

                output.OutImages = new String[] { output_file };
                // Every plane of the loaded result is stamped with the block's output bpp so later
                // display and processing use that depth and not the value the loader assumed.
                foreach (ChromatixImageData imageData in output)
                {
                    imageData.BPP = inputModule.OutputBpp;
                }
                Service.ShowImage(inputModule, output, ImageMarkerType.NONE, true, true);
            }

            return output;
        }

        /// <summary>
        /// Property method to return the ISP block property include block information of output image format
        /// </summary>
        public virtual ISPBlockProperty Property
        {
            get { return m_property; }
        }

        /// <summary>
        /// Property method to get input image format
        /// </summary>
        public virtual ImageDataFormat InputFormat
        {
            get { return m_inputFormat; }
        }

        /// <summary>
        /// property method to get output image format
        /// </summary>
        public virtual ImageDataFormat OutputFormat
        {
            get { return m_outputFormat; }
        }

        /// <summary>
        /// property method to get/set output YUV bitstream layout
        /// </summary>
        public virtual YCbCrImageReaderInfo.LayoutFormat YUVOutputLayoutFormat
        {
            get { return m_outputYUVLayoutFormat; }
            set { m_outputYUVLayoutFormat = value; }
        }

        /// <summary>
        /// property method to get/set output YUV bitstream pack format
        /// </summary>
        public virtual int OutputPackFormat
        {
            get { return m_outputPackFormat; }
            set { m_outputPackFormat = value; }
        }

        /// <summary>
        /// Method to perform module tune command. should be derived by
        /// sub-class
        /// </summary>
        /// <returns>True - tune success. False - failed to tune </returns>
        public virtual bool Tune()
        {
            return false;
        }

        /// <summary>
        /// Virtual method to perform module image process command.
        /// should be derived by subclass
        /// </summary>
        /// <param name="image">input/output image. will be updated after image
        /// processed. output image will be chromatix image format(bayer/raw/yuv).</param>
        /// <param name="level">light condition image captured.</param>
        /// <param name="temp">Color Temperature image captured. </param>
        /// <returns>True - process image success. False - failed to process image.</returns>
        public virtual bool ProcessImage(ref ChromatixImage image, ImageLightLevel level, ColorTemperature temp)
        {
            return false;
        }

        /// <summary>
        /// Property method to get/set module tune state 
        /// </summary>
        public virtual TuningState State { get { return m_state; } set { m_state = value; } }

        /// <summary>
        /// Read only property method returns whether this module is can disable
        /// </summary>
        public virtual bool CanDisable { get { return m_disable; } }

        /// <summary>
        /// With no module parameter, the cached flag is returned. With a module parameter, only the
        /// first child of "enable_section" decides the result, and null is returned when that
        /// section is missing or empty.
        /// </summary>
        protected bool? GetEnabled()
        {
            bool? result = m_enabled;

            if (this.ModuleParameter != null)
            {
                result = null;
                RalnoZa.Parameter[] parameters = this.EnabledParameters;
                if (parameters != null && parameters.Length > 0)
                {
                    if (RalnoZa.Utilities.ConvertToBool(parameters[0].Value))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        public void SetEnabled(Boolean value, Boolean setByUser)
        {
            // When a module parameter exists but has no enable section, nothing is stored and no
            // event is raised, so the module's enabled state stays unchanged.
            if (this.ModuleParameter != null)
            {
                RalnoZa.Parameter[] parameters = this.EnabledParameters;
                if (parameters != null && parameters.Length > 0)
                {
                    // A change that did not come from the user sets BlockACCEvent around the write
                    // and clears it afterwards, so the value is written without that event; the
                    // flag is set and cleared in this exact order on the same parameter.
                    if (!setByUser)
                    {
                        parameters[0].BlockACCEvent = true;
                    }
                    parameters[0].Value = value;
                    if (!setByUser)
                    {
                        parameters[0].BlockACCEvent = false;
                    }

                    m_enabled = value;
                    if (EnabledChanged != null)
                    {
                        EnabledChanged(this, new EventArgs());
                    }
                }
            }
            else
            {
                m_enabled = value;
                if (EnabledChanged != null)
                {
                    EnabledChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Indicator for whether the ISP block is enabled or not.
        /// Used to determine whether the ISP should be displayed in the list of ISPs.
        /// </summary>
        public virtual Boolean? Enabled
        {
            get { return GetEnabled(); }
            // Assigning null throws, because Value is read without a check; only true or false can
            // be set through this property.
            set { this.SetEnabled(value.Value, false); }
        }

        /// <summary>
        /// Indicator for whether the enabled value is read-only.
        /// </summary>
        public virtual Boolean EnabledIsReadOnly
        {
            get
            {
                bool result = false;
                // An explicit override wins; otherwise the flag is read-only when any enable
                // parameter is read-only, not only the first one.
                if (m_enabledIsReadOnly != null)
                {
                    result = m_enabledIsReadOnly.Value;
                }
                else if (this.ModuleParameter != null)
                {
                    RalnoZa.Parameter[] parameters = this.EnabledParameters;
                    if (parameters != null && parameters.Length > 0)
                    {
                        foreach (Parameter p in parameters)
                        {
                            if (p.IsReadOnly)
                            {
                                result = true;
                            }
                        }
                    }
                }
                return result;
            }
            set
            {
                m_enabledIsReadOnly = value;
                if (EnabledChanged != null)
                {
                    EnabledChanged(this, new EventArgs());
                }
            }
        }

        public event EventHandler EnabledChanged;

        /// <summary>
        /// Indicator as to whether or not this module should appear in the UI
        /// </summary>
        public virtual Boolean Hidden
        {
            get { return m_hidden; }
            set { m_hidden = value; }
        }

        /// <summary>
        /// Property method to return pipeline info for this ISP block.
        /// </summary>
        public virtual RalnoZa.ParameterConfig.SelectorGroup Pipeline
        {
            get { return m_Pipeline; }
            set { m_Pipeline = value; }
        }

        /// <summary>
        /// Method to return this implementing module's reason(s) for
        /// requesting SAT mode.
        /// </summary>
        public virtual ISATRequirements SATRequirements
        {
            get { return null; }
        }

        /// <summary>
        /// Method to allow this module to perform SAT on its behalf.
        /// </summary>
        /// <param name="wSorkerervice">
        /// IWorkerService instance to use to perform reverse commands / queueing.
        /// </param>
        /// <param name="satInfo">
        /// Additional info passed to the module to perform SAT with.
        /// </param>
        public virtual String PerformSAT(IWorkerService wSorkerervice, ISATInformation satInfo)
        {
            return "Not implemented";
        }

        /// <summary>
        /// Commit a set of tunings
        /// </summary>
        /// <param name="setName">Name of the set to commit</param>
        /// <returns>true - committed successfully; false - failed to commit</returns>
        public virtual Boolean CommitSet(String setName)
        {
            return false;
        }

        /// <summary>
        /// Delete a set of tunings
        /// </summary>
        /// <param name="setName">Name of the set to delete</param>
        /// <returns>true - deleted successfully; false - failed to delete</returns>
        public virtual Boolean DeleteSet(String setName)
        {
            return false;
        }

        /// <summary>
        /// Input Bpp of the module
        /// </summary>
        public virtual int InputBpp
        {
            get { return m_InputBpp; }
            set { m_InputBpp = value; }
        }

        /// <summary>
        /// Output Bpp of the module
        /// </summary>
        public virtual int OutputBpp
        {
            get { return m_OutputBpp; }
            set { m_OutputBpp = value; }
        }
            
        /// <summary>
        /// The module's scenario is looked up by ScenarioName, first in the current scenario and,
        /// in MFNR or MFSR mode, also among the siblings under the current scenario's parent. When
        /// no name matches, the current scenario is returned.
        /// </summary>
        public ChromatixProject.ProjectScenario GetModuleScenario()
        {
            ChromatixMain main = ChromatixMain.Instance;

            //Get the ProjectScenario based on module's switch-master.
            ChromatixProject.ProjectScenario scenario = main.Project.CurrentProjectScenario;
            ChromatixProject.ProjectScenario curScenario = main.Project.CurrentProjectScenario;
            List<ChromatixProject.ProjectScenario> hfrScenarioList = new List<ChromatixProject.ProjectScenario>();
            hfrScenarioList.Add(curScenario);

            if (main.GetPipelineManager().IsMFNRMode() || main.GetPipelineManager().IsMFSRMode())
            {
                foreach (ChromatixProject.ProjectScenario childScenario in main.Project.CurrentProjectScenario.Parent.Children)
                {
                    hfrScenarioList.Add(childScenario);
                }
            }

            foreach (ChromatixProject.ProjectScenario Scenario in hfrScenarioList)
            {
                if (ScenarioName.Equals(Scenario.Name))
                {
                    scenario = Scenario;
                    break;
                }
            }            
            return scenario;
        }

        /// <summary>
        /// Children of "enable_section" under the module parameter, or null when either one is
        /// absent or the section has no children.
        /// </summary>
        protected RalnoZa.Parameter[] EnabledParameters
        {
            get
            {
                Parameter module_parameter = ModuleParameter;
                Parameter enableParameter = null;
                Parameter[] result = null;

                if (module_parameter != null)
                {
                    enableParameter = module_parameter.Find("enable_section");
                    if (enableParameter != null && enableParameter.Count > 0)
                    {
                        result = enableParameter.Children;
                    }
                }
                return result;
            }
        }
    }
}
