/*
 * Registers the sHDR module with the framework. The constructor passes Setup its model, one view
 * and 16-bit inline YCbCr input and output formats, sets the bit depths and subscribes to
 * EnabledChanged. Init and Save restore and persist the Enabled flag in the session store under
 * the pipeline name and "sHDR". OnGetView builds the panel view, and LoadXML reads the scenario's
 * Preproc XMLs into a parameter model and exports it back. EntryPoint.GetModule creates the block.
 */
using RalnoZa;
using ChromatixFramework;
using ChromatixFramework.ChromatixProject;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sHDR
{
    public class sHDRBlock : ISPBlockModule
    {
        /// <summary>
        /// Holds the result of the last LoadXML call and stays null until a load produces one.
        /// </summary>
        private Parameter[] m_moduleXMLParameter = null;

        public sHDRBlock()
        {
            ChromatixModel model = new sHDRModel();
            ImageSource icon = null;
            ViewInfo[] views = new ViewInfo[] { new ViewInfo("sHDR", "sHDR", default(ViewType), icon, true, false, "sHDR.html", true) };

            Setup(default(ModuleType), "sHDR", "sHDR", default(ISPBlockID), default(ISPBlockFunction), 
                  ImageDataFormat.YCbCr_16bits_inline, ImageDataFormat.YCbCr_16bits_inline, false, false, true,
                   model, views, "sHDR");

            // Output depth defaults to 14 bits but follows the current sensor when there is one. A
            // 12-bit sensor, for example, gives OutputBpp 12 while InputBpp stays 10.
            InputBpp = 10;
            OutputBpp = 14;
            

            SensorData sensorData = ChromatixMain.Instance.GetCurrentSensor();
            if (sensorData != null)
            {
                OutputBpp = sensorData.BPP;
            }

            this.EnabledChanged += Module_EnabledChanged;
        }

        /// <summary>
        /// The subscribed handler does nothing, so toggling Enabled reaches the session only
        /// through Save.
        /// </summary>
        void Module_EnabledChanged(object sender, EventArgs e)
        {

        }

        public override void Init()
        {
           
            RestoreSession(Service.Session);
         
        }

        public override void Save()
        {
            SaveSession(Service.Session);
        }

        /// <summary>
        /// Writes only when a scenario exists and the simulator has a config for this pipeline;
        /// otherwise any earlier stored value stays. Enabled is stored as "True" or "False".
        /// </summary>
        private void SaveSession(IValueStore store)
        {
            if (ChromatixMain.Instance.GetCurrentProjectScenario() != null)
            {
                ProjectScenario ps = ChromatixMain.Instance.GetCurrentProjectScenario();
                Simulator simulator = ps.Simulator;
                var config = simulator.GetConfig(Pipeline);
                if (config != null)
                {
                    store.SetValue<string>(null, Pipeline.ToString(), "sHDR", null, "Enabled", Enabled.ToString());
                }
            }
        }

        /// <summary>
        /// Any index other than 0 returns null.
        /// </summary>
        public override ChromatixView OnGetView(int index)
        {
            CustomModuleView view = null;
            switch (index)
            {
                case 0:
                    view = new CustomModuleView();
                    break;
            }
            return view;
        }

        private void RestoreSession(IValueStore store)
        {
            // Missing entries default to "false". Convert.ToBoolean accepts "True" or "False" in
            // any case and throws FormatException for other non-empty text.
            var val = store.GetValue<string>(null, Pipeline.ToString(), "sHDR", null, "Enabled", "false");
            if (!string.IsNullOrEmpty(val)) Enabled = Convert.ToBoolean(val);
        }

        /// <summary>
        /// Load the current working XML into this modules parameter object model
        /// </summary>
        /// <returns></returns>
        public Parameter LoadXML()
        {
            ProjectScenario ps = ChromatixMain.Instance.GetCurrentProjectScenario();
            Simulator simulator = ps.Simulator;
            // Builds the default parameter set from the session's parameter configuration as the
            // target for the loaded files.
            ParameterScenarioNode parameterConfig = new ParameterScenarioNode(Service.Session.ParameterConfig, null);
            ParameterSet ps1 = parameterConfig.GetSet(ParameterSelector.GetDefault(Service.Session.ParameterConfig), true, false);
            string xsdFile = ChromatixMain.Instance.Project.XSDDirectory;
            string xmlFile = ChromatixMain.Instance.Project.GetXMLDirectory(ChromatixMain.Instance.GetCurrentProjectScenario());
            xmlFile = Path.Combine(new string[] { xmlFile + "\\Preproc\\" });
            // Reads every .xml file in the scenario's Preproc folder rather than a single chosen
            // file. GetFiles throws if that folder does not exist.
            string[] files = Directory.GetFiles(xmlFile, "*.xml");
            m_moduleXMLParameter = ParameterScenario.LoadFiles(files, ps1, false, xsdFile, false, ModuleManager.Instance, true, 15);

            // Exporting and returning happen only when a project and scenario exist and the load
            // returned parameters. The export writes back into the same Preproc folder.
            if (ChromatixMain.Instance.Project != null && ChromatixMain.Instance.GetCurrentProjectScenario() != null)
            {
                if (m_moduleXMLParameter != null)
                {
                    // Export the XML
                    bool success = ParameterFileExporter.ExportXML(m_moduleXMLParameter, xmlFile, GlobalSettings.XMLAttributesInline, GlobalSettings.XMLAttributesFlags, null, ModuleManager.Instance);
                    // Only the first loaded parameter is returned, though every one is exported.
                    return m_moduleXMLParameter[0];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Module entry point class
    /// </summary>
    public class EntryPoint
    {
        /// <summary>
        /// Each call creates a new block, and with it a new model and view registration.
        /// </summary>
        public IChromatixModule GetModule()
        {
            return new sHDRBlock();
        }
    }
}
