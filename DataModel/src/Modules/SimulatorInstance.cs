#region Using Directives

using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Schema;
using DataModel.ISPCode;
using DataModel.Xml;
using DataModel.Xsd;

#endregion

namespace DataModel.Modules
{
    #region Class SimulatorInstance

    /// <summary>
    /// Builds one simulator session for a model: resolves schemas, creates the session folders,
    /// optionally seeds the default XML files and launcher, then loads, adjusts and saves the four
    /// configuration files.
    /// </summary>
    public class SimulatorInstance
    {
        #region Private Fields

        private readonly ISPBaseModel m_model;

        private readonly Simulators.Simulator m_data;

        #endregion

        #region Construction

        /// <summary>
        /// Throws KeyNotFoundException when the scenario's ISP name has no entry in the simulators
        /// map, before any folder is created.
        /// </summary>
        internal SimulatorInstance(ISPBaseModel model, bool copyConfigFiles)
        {
            m_model = model; 

            // Get data from ModelManager.
            m_data = ModelManager.Simulators.SimulatorsMap[model.Scenario.Root.ISPName];
            
            // Get some folder infos.
            var configPath = new DirectoryInfo(Path.Combine(ModelManager.AppPath, m_data.ConfigPath));
            // Schemas are read from the simulator's own configuration folder, not from the session
            // folder exposed as XSD.
            var xsdFolder = new DirectoryInfo(Path.Combine(configPath.FullName, @"XSD"));

            // Create XSD files.
            m_isp_configXsd = new XsdSchema(new FileInfo(Path.Combine(xsdFolder.FullName, @"isp_config.xsd")), null);
            m_meta_configXsd = new XsdSchema(new FileInfo(Path.Combine(xsdFolder.FullName, @"meta_config.xsd")), null);
            m_spectracamsim_configXsd = new XsdSchema(new FileInfo(Path.Combine(xsdFolder.FullName, @"spectracamsim_config.xsd")), null);
            m_stream_configXsd = new XsdSchema(new FileInfo(Path.Combine(xsdFolder.FullName, @"stream_config.xsd")), null);

            // Create paths for this session.
            BaseFolder = model.CreateSimulationFolder();
            XSD = new DirectoryInfo(model.Module.ParentData.Root.XSD.FullPath);
            // Only the XML subfolder is created here; PipelineFolder is assumed to exist once
            // XML.Create() has made it as a parent, and Output is never created in this
            // constructor.
            PipelineFolder = new DirectoryInfo(Path.Combine(BaseFolder.FullName, model.Module.Pipeline.Key));
            XML = new DirectoryInfo(Path.Combine(PipelineFolder.FullName, @"XML"));
            XML.Create();
            Output = new DirectoryInfo(Path.Combine(PipelineFolder.FullName, @"Output"));

            // Create data structures for this session.
            Isp = isp_config.Get(m_model, null, m_data.Version);
            Meta = meta_config.Get(m_model, null, m_data.Version);
            Spectracamsim = spectracamsim_config.Get(m_model, null, m_data.Version);
            Stream = stream_config.Get(m_model, null, m_data.Version);

            // Create files for this session.
            Isp_configFile = new FileInfo(Path.Combine(PipelineFolder.FullName, "isp_config.xml"));
            Meta_configFile = new FileInfo(Path.Combine(PipelineFolder.FullName, "meta_config.xml"));
            Spectracamsim_configFile = new FileInfo(Path.Combine(PipelineFolder.FullName, "spectracamsim_config.xml"));
            Stream_configFile = new FileInfo(Path.Combine(PipelineFolder.FullName, "stream_config.xml"));

            // Start defaults.
            if (copyConfigFiles)
            {
                // Copy all XML files over to this session.
                DirectoryInfo configXmlDir = new DirectoryInfo(Path.Combine(configPath.FullName, @"XML"));
                // Each default file is copied flat into PipelineFolder, not into the XML
                // subfolder. CopyTo without overwrite throws if a file of the same name is already
                // there, so a repeated copy into the same folder fails.
                foreach (var file in configXmlDir.GetFiles())
                    file.CopyTo(Path.Combine(PipelineFolder.FullName, file.Name));

                // NOTE: We cannot control the working directory from the UI app.
                // That means that the configs and schemas must be in the same folder as the simulator.
                // Or rather: the schemas (XSD) folder must be in there.
                // To do this we must copy the simulator folder on the first session, which may be wasteful.
                // Instead, we create the bat for calling the simulator, from the module folder.

                // Create the bat for calling the simulator.

                // NOTE: CD to workingfolder, as we cannot control this from the UI app.

                var simExe = new FileInfo(Path.Combine(ModelManager.AppPath, m_data.SimulatorPath, m_data.SimulatorFile));
                // Cmd placeholders: {0} simulator folder, {1} and {4} line breaks, {2} executable
                // name, {3} spectracamsim config path. For example, "C:\Sim\bin", "sim.exe" and
                // "D:\S\P\spectracamsim_config.xml" give: CD /d "C:\Sim\bin", then "sim.exe"
                // "D:\S\P\spectracamsim_config.xml", then pause.
                var simBat = string.Format(Cmd, simExe.DirectoryName, Environment.NewLine, simExe.Name, Spectracamsim_configFile.FullName, Environment.NewLine);
                File.WriteAllText(Path.Combine(PipelineFolder.FullName, @"runsimulator.bat"), simBat);
            }
            // End defaults.
        }
        /// <summary>
        /// /d also switches the drive, so the CD still works when the simulator and the session are
        /// on different drives. Every path is quoted so that spaces are allowed.
        /// </summary>
        private const string Cmd = @"CD /d ""{0}""{1}""{2}"" ""{3}""{4}pause";

        #endregion

        #region Public Properties

        public Version Version => m_data.Version;

        /// <summary>
        /// Session folder, root of all session files and folders. 
        /// </summary>
        public DirectoryInfo BaseFolder { get; }

        /// <summary>
        /// Pipeline folder in session folder.
        /// </summary>
        public DirectoryInfo PipelineFolder { get; }

        /// <summary>
        /// Xsd folder in session folder.
        /// </summary>
        public DirectoryInfo XSD { get; }
        
        /// <summary>
        /// Xml folder in session folder.
        /// </summary>
        public DirectoryInfo XML { get; }
        
        /// <summary>
        /// Output folder in session folder.
        /// </summary>
        public DirectoryInfo Output { get; }

        /// <summary>
        /// ISP data structure.
        /// </summary>
        public isp_config Isp { get; }

        /// <summary>
        /// Meta data structure.
        /// </summary>
        public meta_config Meta { get; }

        /// <summary>
        /// Simulator data structure.
        /// </summary>
        public spectracamsim_config Spectracamsim { get; }

        /// <summary>
        /// Stream data structure.
        /// </summary>
        public stream_config Stream { get; }

        /// <summary>
        /// ISP Xml file.
        /// </summary>
        public FileInfo Isp_configFile { get; }

        /// <summary>
        /// Meta Xml file.
        /// </summary>
        public FileInfo Meta_configFile { get; }

        /// <summary>
        /// Spectracamsim Xml file.
        /// </summary>
        public FileInfo Spectracamsim_configFile { get; }

        /// <summary>
        /// Stream Xml file.
        /// </summary>
        public FileInfo Stream_configFile { get; }

        /// <summary>
        /// Session creation time.
        /// </summary>
        public DateTime CreationTime { get; } = DateTime.UtcNow;

        #endregion

        #region Public Methods

        /// <summary>
        /// Expects all four XML files to be present in PipelineFolder; XDocument.Load throws on a
        /// missing or malformed file, and a wrapper created earlier in the same call stays
        /// assigned.
        /// </summary>
        public void Load(bool invokeChanges)
        {
            // Create Xml wrappers from files.
            m_isp_configXml = new XmlDataWrapperRoot(XDocument.Load(Isp_configFile.FullName), PipelineFolder.FullName, Isp_configFile.Name, false, m_isp_configXsd);
            m_meta_configXml = new XmlDataWrapperRoot(XDocument.Load(Meta_configFile.FullName), PipelineFolder.FullName, Meta_configFile.Name, false, m_meta_configXsd);
            m_spectracamsim_configXml = new XmlDataWrapperRoot(XDocument.Load(Spectracamsim_configFile.FullName), PipelineFolder.FullName, Spectracamsim_configFile.Name, false, m_spectracamsim_configXsd);
            m_stream_configXml = new XmlDataWrapperRoot(XDocument.Load(Stream_configFile.FullName), PipelineFolder.FullName, Stream_configFile.Name, false, m_stream_configXsd);

            // Update simulation.
            Isp.UpdateData(m_isp_configXml.Node, false);
            Meta.UpdateData(m_meta_configXml.Node, false);
            Spectracamsim.UpdateData(m_spectracamsim_configXml.Node, false);
            Stream.UpdateData(m_stream_configXml.Node, false);

            // Make sure module updates...
            if (invokeChanges)
                m_model.OnDataChanged();
        }

        /// <summary>
        /// Call after Load. Spectracamsim.Node is read here and is populated only by UpdateData.
        /// </summary>
        public void Verify(ISPBaseModel model)
        {
            // Set various simulator values.
            XmlWrapper itunerModeSelectorNode = Spectracamsim.Node["TuningModeSelector", 0];
            if (itunerModeSelectorNode != null)
            {
                (itunerModeSelectorNode["SubModeValue1", 0] as XmlWrapperFix).Value = model.Scenario?.Sensor?.SensorIndex ?? 0;

                var usecase = itunerModeSelectorNode["ModeUsecaseSubModeType", 0] as XmlWrapperEnum;
                var feature1 = itunerModeSelectorNode["ModeFeature1SubModeType", 0] as XmlWrapperEnum;
                var feature2 = itunerModeSelectorNode["ModeFeature2SubModeType", 0] as XmlWrapperEnum;
                // Scenario types not listed leave all three values unchanged. Only the two MFNR
                // cases set the feature values; the other cases leave them as they are.
                switch (model.Scenario.ScenarioType)
                {
                    case ProjectItems.ProjectItemData.ScenarioTypes.Preview:
                        usecase.Value = "0";
                        break;
                    case ProjectItems.ProjectItemData.ScenarioTypes.Snapshot:
                        usecase.Value = "1";
                        break;
                    case ProjectItems.ProjectItemData.ScenarioTypes.Video:
                        usecase.Value = "2";
                        break;
                    case ProjectItems.ProjectItemData.ScenarioTypes.ZSL:
                        usecase.Value = "3";
                        break;
                    case ProjectItems.ProjectItemData.ScenarioTypes.Liveshot:
                        usecase.Value = "4";
                        break;
                    case ProjectItems.ProjectItemData.ScenarioTypes.MFNRBlend: 
                        usecase.Value = "1";
                        feature1.Value = "0";
                        feature2.Value = "4";
                        break;
                    case ProjectItems.ProjectItemData.ScenarioTypes.MFNRPostFilter:
                        usecase.Value = "1";
                        feature1.Value = "0";
                        feature2.Value = "5";
                        break;
                }
            }

            // Special IPE scaling for MFSR.
            if (model.IsMfsrBlend && model.Configuration.HasPreScale)
            {
                // Applies only when both conditions hold; otherwise the upscaler values loaded
                // from the file are kept.
                Isp.IPE_0_IPEUpscalerCfg_1_Enable.Value = 1;
                Isp.IPE_0_IPEUpscalerCfg_1_OutputWidth.Value = model.Configuration.WidthOut;
                Isp.IPE_0_IPEUpscalerCfg_1_OutputHeight.Value = model.Configuration.HeightOut;
            }
        }

        /// <summary>
        /// Before Load, the wrappers are null and Save does nothing.
        /// </summary>
        public void Save()
        {
            m_isp_configXml?.Save(false);
            m_meta_configXml?.Save(false);
            m_spectracamsim_configXml?.Save(false);
            m_stream_configXml?.Save(false);
        }

        #endregion

        #region Private Data

        private readonly XsdSchema m_isp_configXsd;
        private readonly XsdSchema m_meta_configXsd;
        private readonly XsdSchema m_spectracamsim_configXsd;
        private readonly XsdSchema m_stream_configXsd;

        private XmlDataWrapperRoot m_isp_configXml;
        private XmlDataWrapperRoot m_meta_configXml;
        private XmlDataWrapperRoot m_spectracamsim_configXml;
        private XmlDataWrapperRoot m_stream_configXml;

        #endregion
    }

    #endregion
}
