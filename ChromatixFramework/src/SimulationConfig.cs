/*
 * Builds the simulator settings for one pipeline. It finds the simulator's XML folder for the
 * target and sensor type, loads every XML file there as parameters, and turns the parameters with
 * known names into stream, metadata, top and ISP config objects. GenerateXML later writes each of
 * those into the simulator's pipeline folder, along with a batch file that runs the simulator on
 * the top config. Both constructors do the loading during construction, and PipelineEnabled raises
 * PropertyChanged so bound views update.
 */
using RalnoZa;
using ChromatixFramework.Simulation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;

namespace ChromatixFramework
{
    public class SimulationConfig : CloneBase<SimulationConfig>, INotifyPropertyChanged
    {
        public ParameterConfig.SelectorGroup                Pipeline;
        public Simulator                                    Sim;
        public SimulationStreamConfig                       StreamConfig;
        public SimulationMetadataConfig                     MetaConfig;
        public SimulationISPConfig                          ISPConfig;
        public SimulationTopConfig                          TopConfig;
        public List<Parameter>                              ConfigParams;
        public string                                       Target;
        public string                                       SensorType;
        public string                                       ModuleXML;
        public string                                       ModuleXSDPath;

        private bool                                        m_pipelineEnabled;

        public SimulationConfig(Simulator sim, ParameterConfig.SelectorGroup pipeline)
        {
            Sim = sim;
            Pipeline = pipeline;
            // With no open project, loading is skipped: ConfigParams and the four sub-configs stay
            // null and PipelineEnabled stays false.
            if( ChromatixMain.Instance.Project != null )
            {
                Target = ChromatixMain.Instance.Project.ISPName;
                SensorType = ChromatixMain.Instance.Project.SensorType;           
                // The list must exist before ConfigSimulator runs, because OpenParameterFiles
                // appends the loaded parameters to it.
                ConfigParams = new List<Parameter>();
                ConfigSimulator( Pipeline );
                ModuleXML = null;
                ModuleXSDPath = null;
                PipelineEnabled = true;
            }
        }

        public SimulationConfig(Simulator sim, ParameterConfig.SelectorGroup pipeline, string target, string sensorType)
        {
            Sim = sim;
            Pipeline = pipeline;
            Target = target;
            SensorType = sensorType;
            ConfigParams = new List<Parameter>();
            ConfigSimulator( Pipeline );
            ModuleXML = null;
            ModuleXSDPath = null;
            PipelineEnabled = true;
        }

                        public void ConfigSimulator( ParameterConfig.SelectorGroup pipeline )
        {
            ConfigManager cfgMgr = ConfigManager.Instance;

            // The folder is chosen by the SensorType field, or "Bayer" when it is not set.
            string xmlPath = cfgMgr.GetSimultorConfigPath( Target, SensorType ?? "Bayer", pipeline.ToString("") );
            if( xmlPath != null )
            {
                // Only *.xml files in the XML subfolder are loaded; their schema folder is found
                // as a sibling of this folder in OpenParameterFiles.
                string[] xmlFileNames = Directory.GetFiles(Path.Combine(xmlPath, "XML"), "*.xml");
                OpenParameterFiles( xmlFileNames);
            } 
            else
            {
                MessageBox.Show("failed to retrieve simulator info.");
            }
        }

        /// <summary>
        /// The schema location comes from the first file's folder. For example, for
        /// .../pipe/XML/a.xml the XSD folder is .../pipe/XSD. For any other extension resLoc stays
        /// null.
        /// </summary>
        private void OpenParameterFiles(object names)
        {
            string[] xmlFileNames = (string[])names;
            string rootPath = Path.GetDirectoryName(xmlFileNames[0]);
            string xmlExt = Path.GetExtension(xmlFileNames[0]).ToLower();

            // Check if xml or bin
            string resLoc = null;
            if (xmlExt == ".xml" )
            {
                resLoc = Path.Combine(Directory.GetParent(rootPath).FullName, "XSD");
            }

            // The files load into the default parameter set of a new root scenario built on the
            // simulator's parameter config.
            ParameterScenario mainScenario = new ParameterScenarioNode(Sim.ParameterConfig, null);

            bool importResource = false;

            Parameter[] loadedParams = ParameterScenario.LoadFiles(xmlFileNames, mainScenario.GetSet(ParameterSelector.GetDefault(Sim.ParameterConfig), true, false), false, resLoc, importResource, ModuleManager.Instance, true);
            foreach (Parameter param in loadedParams)
            {
                ConfigParams.Add(param);
            }
            // SetupConfig gets the same array that was just appended to ConfigParams.
            SetupConfig( loadedParams );
        }

        /// <summary>
        /// Names are matched case-insensitively through ToLower, and parameters with other names
        /// are ignored. If two parameters share a name, the later one replaces the earlier config.
        /// A null list leaves every config unchanged.
        /// </summary>
        private void SetupConfig( Parameter[] paramList )
        {
            if( paramList != null )
            {
                foreach( Parameter param in paramList ) 
                {
                    switch( param.Name.ToLower() )
                    {
                        case "streamconfig":
                            {
                                StreamConfig = new SimulationStreamConfig(param);
                                break;
                            }
                        case "metaconfig":
                            {
                                MetaConfig = new SimulationMetadataConfig(param);
                                break;
                            }
                        case "spectracamsimconfig":
                            {
                                TopConfig = new SimulationTopConfig(param);
                                // The top config is given this object's pipeline selector.
                                TopConfig.SetPipeline(Pipeline);
                                break;
                            }
                        case "ispconfig":
                            {
                                // The ISP config is built with a reference to this whole
                                // configuration.
                                ISPConfig = new SimulationISPConfig(param, this);
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the four configs and the shared dump config into sim.PipelineFolder. Only the
        /// path returned by the top config is placed in the batch file.
        /// </summary>
        public void GenerateXML( Simulator sim )
        {
            StreamConfig.WriteXML(sim.PipelineFolder);
            MetaConfig.WriteXML(sim.PipelineFolder);
            ISPConfig.WriteXML(sim.PipelineFolder);
            string configFile = TopConfig.WriteXML(sim.PipelineFolder);
            SimulationDumpConfig.Instance.WriteXML(sim.PipelineFolder, true);

            // For example, if GetSimulator returns "sim.exe" and configFile is "top.xml", the
            // batch file holds "sim.exe top.xml" followed by a line "pause", which keeps the
            // console window open after the run.
            string dataCmd = string.Format("{0} {1}{2}pause", sim.GetSimulator(), configFile,
                                                Environment.NewLine);

            File.WriteAllText(Path.Combine(sim.PipelineFolder, "runsimulator.bat"), dataCmd);
        }

        public bool PipelineEnabled
        {
            get
            {
                return m_pipelineEnabled;
            }
            set
            {
                // The event fires on every assignment, even when the value is unchanged.
                m_pipelineEnabled = value;
                OnPropertyChanged("PipelineEnabled");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised only when a subscriber is attached.
        /// </summary>
        private void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

    }
}
