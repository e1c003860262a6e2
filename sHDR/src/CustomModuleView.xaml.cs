/*
 * Drives the sHDR module's panel. The user picks an input image, a module XML file, a folder of
 * XSD schemas and an output folder, and the buttons load, simulate, edit parameters and generate
 * XMLs through the module's block and the current scenario's simulator. The three path text boxes
 * are saved to the session store, keyed by scenario path, pipeline name, module name and a per-box
 * key, whenever they lose focus or are set from a dialog. LoadFromSession reads them back when the
 * session changes. Loading an XML or an XSD folder enables the Generate, Simulate and Edit
 * buttons, and most handlers get the block again by casting Module instead of reading m_block.
 */
using RalnoZa;
using ChromatixFramework;
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace sHDR
{
    /// <summary>
    /// View for sHDR module, provides the UI and associated functionality for this module
    /// </summary>
    public partial class CustomModuleView : ChromatixView
    {

        /// <summary>
        /// Set in the constructor and set again in LoadXML_Click and UpdateXSDPath, because
        /// UpdateModuleXML reads its Pipeline.
        /// </summary>
        private sHDRBlock m_block;
        private sHDRModel m_model;

        public CustomModuleView()
        {
            InitializeComponent();

            // setup the Model and Block events
            m_block = Module as sHDRBlock;
            // The as casts give null instead of throwing when Module or Model is not the sHDR
            // type.
            m_model = Model as sHDRModel;

            
        }

       


        public override void OnDestroy()
        {
            
        }

        public override void OnCreate()
        {
            // Runs only when both a project and a current scenario exist.
            if (ChromatixMain.Instance.Project != null && ChromatixMain.Instance.GetCurrentProjectScenario() != null)
            {
                string xsdFile = ChromatixMain.Instance.Project.XSDDirectory;
                // Path.Combine with a single element returns it unchanged, so the result is the
                // XSD directory joined to "\IOT\" by plain concatenation.
                xsdFile = Path.Combine(new string[] { xsdFile + "\\IOT\\" });
            }
        }

        private void ChromatixView_Loaded(object sender, RoutedEventArgs e)
        {
           
        }


        /// <summary>
        /// Do session related work when the session changes
        /// </summary>
        public override void OnSessionChanged(ISessionService session)
        {
            // Without a project or scenario nothing is loaded, and the text boxes keep their
            // current values.
            if (ChromatixMain.Instance.Project != null && ChromatixMain.Instance.GetCurrentProjectScenario() != null)
            {
                string xmlFile = ChromatixMain.Instance.Project.GetXMLDirectory(ChromatixMain.Instance.GetCurrentProjectScenario());
                string xmlFile_out = Path.Combine(new string[] { xmlFile + "\\Preproc\\" });
                // GetDirectoryName drops only the trailing separator, so "C:\xml\Preproc\" becomes
                // "C:\xml\Preproc". LoadFromSession then uses this as the fallback when the
                // session holds no output folder.
                OutputFolder.Text = Path.GetDirectoryName(xmlFile_out);
                LoadFromSession();

            }
        }

        /// <summary>
        /// Returns null when the dialog is cancelled. Any selected file is read as 16-bit Bayer
        /// data, whatever its extension.
        /// </summary>
        public ChromatixImage LoadImage()
        {
            ChromatixImage image = null;
            sHDRBlock block = (Module as sHDRBlock);
            OpenFileDialog dialog = new OpenFileDialog() { Filter = "File (*.*)|*.*" };
            if (dialog.ShowDialog() == true)
            {

                // Falls back to a SensorData built from fixed arguments when there is no main
                // instance or no current sensor.
                SensorData sensor = ChromatixMain.Instance?.GetCurrentSensor() ?? new SensorData(false, 0, 0, 0, false);
                image = ChromatixImage.Load(dialog.FileName, sensor, ImageDataFormat.Bayer_16bits);
            }
            return image;
        }

        private void ButtonLoadimage_Click(object sender, RoutedEventArgs e)
        {
            sHDRBlock block = (Module as sHDRBlock);
            ChromatixImage image = LoadImage();
            // A cancelled dialog shows nothing.
            if (image != null)
            {
                Service.ShowImage(block, image, ImageMarkerType.None, true, true);
            }
        }

        private void ButtonSimulate_Click(object sender, RoutedEventArgs e)
        {
            // Asks for a new image on every click, then runs the block's simulation on it. The
            // result is displayed only when the simulation returns an image.
            ChromatixImage image = LoadImage();
            sHDRBlock block = (Module as sHDRBlock);

            Simulator simulator = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator;
            ChromatixImage output = block.SetupAndRunSimulation(image, null);
            if (output != null) Service.ShowImage(block, output, ImageMarkerType.None, true, true);
        }

        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {

            sHDRBlock block = (Module as sHDRBlock);

            Window win = new Window();
            ParameterTreeDataGrid parameterGrid = new ParameterTreeDataGrid();
            // Without a module parameter the window is created but never shown. Otherwise the grid
            // opens in a separate 300x600 window that does not block the panel.
            if (block.ModuleParameter != null)
            {
                parameterGrid.Parameters = new Parameter[1] { block.ModuleParameter };
                win.Content = parameterGrid;
                win.Width = 300;
                win.Height = 600;
                win.Show();
            }
        }
        private void LoadXML_Click(object sender, RoutedEventArgs e)
        {
            // load
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "File (*.xml)|*.xml";


            if (dialog.ShowDialog() == true)
            {
                // Refreshed here because UpdateModuleXML reads m_block.Pipeline.
                m_block = Module as sHDRBlock;
                UpdateModuleXML(dialog.FileName);

                EnableUIElements();
                // The handler ignores its arguments, so calling it with nulls saves the new
                // XMLPath text to the session. Setting Text in code does not raise LostFocus.
                XMLPath_LostFocus(null, null);
            }
            
        }

        /// <summary>
        /// Shows the chosen path, stores it as ModuleXML in the simulator config for this pipeline,
        /// then asks the block to reload its parameters.
        /// </summary>
        private void UpdateModuleXML(String filePath)
        {
            string iotpath_file = Path.GetFileName(filePath);
            XMLPath.Text = filePath;
            Simulator simulator = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator;
            SimulationConfig config = simulator.GetConfig(m_block.Pipeline);
            config.ModuleXML = XMLPath.Text;
            sHDRBlock block = (Module as sHDRBlock);
            block.LoadXML();
        }

        private void LoadXSD_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowser folderDialog = new FolderBrowser();

            if (folderDialog.ShowDialog())
            {
                UpdateXSDPath(folderDialog.Directory);
                EnableUIElements();
                // Saves the XSD path to the session, which typing in the box would only do on
                // LostFocus.
                XSDPath_LostFocus(null, null);
            }
        }

        /// <summary>
        /// Copies every top-level .xsd file from the chosen folder into the project's "iot" schema
        /// folder, overwriting files of the same name. It then points the pipeline config at that
        /// copy and reloads the block's XML.
        /// </summary>
        private void UpdateXSDPath(String xsdPath)
        {
            String[] xsd_files = Directory.GetFiles(xsdPath, "*.xsd");

            string xsdpath_in = Path.Combine(ChromatixMain.Instance.Project.XSDDirectory, "iot");

            XSDPath.Text = xsdPath;
            // This is an exact string comparison, so the same folder spelled with different case
            // or a trailing separator still counts as different and is copied. Choosing the iot
            // folder itself only updates the text box.
            if (xsdPath != xsdpath_in)
            {
                if (!Directory.Exists(xsdpath_in))
                {
                    Directory.CreateDirectory(xsdpath_in);
                }
                foreach (string xsd_file in xsd_files)
                {
                    string local_xsd_file = Path.GetFileName(xsd_file);
                    string dest_xsd_file = Path.Combine(xsdpath_in, local_xsd_file);
                    File.Copy(xsd_file, dest_xsd_file, true);
                }

                m_block = Module as sHDRBlock;

                Simulator simulator = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator;
                SimulationConfig config = simulator.GetConfig(m_block.Pipeline);
                config.ModuleXSDPath = xsdpath_in;
                string xsdstats_path = Path.Combine(ChromatixMain.Instance.Project.XSDDirectory, "stats");
                // Both schema paths are set whether or not 3a.xsd and IOT.xsd are actually present
                // in those folders.
                config.TopConfig.SetParamValue("SpectraCamSimConfig.STATSSchemaFile", Path.Combine(xsdstats_path, "3a.xsd"));
                config.TopConfig.SetParamValue("SpectraCamSimConfig.PreprocSchemaFile", Path.Combine(xsdpath_in, "IOT.xsd"));

                sHDRBlock block = (Module as sHDRBlock);
                block.LoadXML();
            }
        }
        private void Generate_Click(object sender, RoutedEventArgs e)
        {
            // Creates the output folder path, then the pipeline's folder, then writes the
            // pipeline's XMLs, in that order, before confirming in a message box.
            Simulator simulator = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator;
            sHDRBlock block = (Module as sHDRBlock);

            simulator.GenerateOutFolderPath();
            simulator.GenerateSimulationPipelineFolder(block.Pipeline);
            simulator.GenerateXML(block.Pipeline);
            MessageBox.Show("XMLs generated.");
        }

        /// <summary>
        /// Only enables the buttons; nothing in this view disables them again.
        /// </summary>
        private void EnableUIElements()
        {

            ButtonGenerate.IsEnabled = true;
            ButtonSimulate.IsEnabled = true;
            ButtonEdit.IsEnabled = true;

        }

        private void ButtonOutputFolder_Click(object sender, RoutedEventArgs e)
        {

            FolderBrowser folderDialog = new FolderBrowser();

            if (folderDialog.ShowDialog())
            {
                OutputFolder.Text = folderDialog.Directory;
                // Called directly because setting Text from the dialog does not move focus, so the
                // new folder would otherwise never reach the session.
                OutputFolder_LostFocus(null, null);
            }

        }

        private void OutputFolder_LostFocus(object sender, RoutedEventArgs e)
        {
            sHDRBlock block = (Module as sHDRBlock);

            // The same five-part key is used by XMLPath_LostFocus, XSDPath_LostFocus and
            // LoadFromSession, with "OutputFolder", "XMLPath" or "XSDPath" as the fourth part. The
            // keys must stay identical for saved values to be found again.
            Service.Session.SetValue<string>(
                ChromatixMain.Instance.GetCurrentProjectScenario().FSPath,
                block.Pipeline.ToString(),
                block.ModuleName,
                "OutputFolder",
                "path",
                OutputFolder.Text);

            ChromatixMain.Log("Save session, OutputFolder " + OutputFolder.Text);
        }

        private void XMLPath_LostFocus(object sender, RoutedEventArgs e)
        {
            sHDRBlock block = (Module as sHDRBlock);

            Service.Session.SetValue<string>(
                ChromatixMain.Instance.GetCurrentProjectScenario().FSPath,
                block.Pipeline.ToString(),
                block.ModuleName,
                "XMLPath",
                "path",
                XMLPath.Text);

            ChromatixMain.Log("Save session, XMLPath: " + XMLPath.Text);
        }

        private void XSDPath_LostFocus(object sender, RoutedEventArgs e)
        {
            sHDRBlock block = (Module as sHDRBlock);

            Service.Session.SetValue<string>(
                ChromatixMain.Instance.GetCurrentProjectScenario().FSPath,
                block.Pipeline.ToString(),
                block.ModuleName,
                "XSDPath",
                "path",
                XSDPath.Text);
            ChromatixMain.Log("Save session, XSDPath: " + XSDPath.Text);
        }

        /// <summary>
        /// Each GetValue gets the box's current text as its default, so an entry missing from the
        /// session leaves the box unchanged. For example, OutputFolder keeps the Preproc folder
        /// that OnSessionChanged just set.
        /// </summary>
        public void LoadFromSession()
        {
            sHDRBlock block = (Module as sHDRBlock);

            this.OutputFolder.Text = Service.Session.GetValue<string>(
                ChromatixMain.Instance.GetCurrentProjectScenario().FSPath,
                block.Pipeline.ToString(),
                block.ModuleName,
                "OutputFolder",
                "path",
                this.OutputFolder.Text);

            this.XMLPath.Text = Service.Session.GetValue<string>(
                ChromatixMain.Instance.GetCurrentProjectScenario().FSPath,
                block.Pipeline.ToString(),
                block.ModuleName,
                "XMLPath",
                "path",
                this.XMLPath.Text);

            this.XSDPath.Text = Service.Session.GetValue<string>(
                ChromatixMain.Instance.GetCurrentProjectScenario().FSPath,
                block.Pipeline.ToString(),
                block.ModuleName,
                "XSDPath",
                "path",
                this.XSDPath.Text);

            ChromatixMain.Log("Load from session, module enabled: " + block.Enabled.ToString());
            ChromatixMain.Log("Load from session, OutputFolder: " + OutputFolder.Text);
            ChromatixMain.Log("Load from session: XMLPath: " + XMLPath.Text);
            ChromatixMain.Log("Load from session: XSDPath: " + XSDPath.Text);
        }
    }
}
