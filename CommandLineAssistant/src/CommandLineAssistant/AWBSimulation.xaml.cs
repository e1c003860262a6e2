using RalnoZa;
using ChromatixExtension;
using ChromatixFramework;
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace CommandLineAssistant
{
    /// <summary>
    /// Interaction logic for AWBSimulation.xaml
    /// </summary>
    public partial class AWBSimulation : UserControl, ICommandLineAssistant
    {
        private ParameterConfig m_parameterConfig;

        public AWBSimulation()
        {
            InitializeComponent();
            DataContext = this;
            ParameterConfig = null;
        }
        /// <summary>
        /// Contains the command line arguments to be used for running awb simulation
        /// </summary>
        public string CommandLineArgs { get; private set; }

        public ParameterConfig ParameterConfig
        {
            get
            {
                return m_parameterConfig;
            }
            set
            {
                m_parameterConfig = value;
            }
        }

        /// <summary>
        /// Event trigger to raise an event the command line arguments after cleaning up appropriately
        /// </summary>
        public event EventHandler CommandLineArgsGenerated;

        /// <summary>
        /// Event handler for AWB DLL button click
        /// </summary>
        private void buttonAWBDLL_Click(object sender, RoutedEventArgs e)
        {
            string path = CreateAWBDLLOpenFileDialog();
            if (path != null)
            {
                textBoxAWBDLL.Text = path;
            }
        }

        /// <summary>
        /// Event handler for Bin file button click
        /// </summary>
        private void buttonBinFile_Click(object sender, RoutedEventArgs e)
        {
            string path = CreateTuningDataOpenFileDialog();
            if (path != null)
            {
                textBoxBinFile.Text = path;
            }
        }

        /// <summary>
        /// Event handler for JPEG button click
        /// </summary>
        private void buttonJPEG_Click(object sender, RoutedEventArgs e)
        {
            string path = CreateImageOpenFileDialog();
            if (path != null)
            {
                textBoxJPEG.Text = path;
            }
        }

        /// <summary>
        /// Event handler for Meta Config Template button click
        /// </summary>
        private void buttonMetaTemplate_Click(object sender, RoutedEventArgs e)
        {
            string path = CreateMetaConfigTemplateFileDialog();
            if (path != null)
            {
                textBoxMetaTemplate.Text = path;
            }
        }

        /// <summary>
        /// Event handler of Output Meta button click
        /// </summary>
        private void buttonOutputMeta_Click(object sender, RoutedEventArgs e)
        {
            string path = CreateOutputMetaFileDialog();
            if (path != null)
            {
                textBoxOutputMeta.Text = path;
            }
        }

        /// <summary>
        /// Event handler for Generate button click
        /// </summary>
        private void buttonGenerate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxAWBDLL.Text, "AWB DLL", "dll", "Enter a valid location for the AWB dll"));
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxBinFile.Text, "BIN File", "bin", "Enter a valid location for the .BIN file"));
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxJPEG.Text, "JPEG Image", "jpg", "Enter a valid location for the JPEG image"));
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxMetaTemplate.Text, "Meta Config Template File", "xml", "Enter a valid location for the meta config template file"));
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxOutputMeta.Text, "Output Meta File", "xml", "Enter a valid location for the output meta file"));

                // Falls back to ParameterConfig.Default when no config was set. A binary is
                // accepted only if ReadModuleInfo returns modules and at least one has the type
                // name "refPtV1".
                ParameterBinaryFileFormat.ModuleSymbolInfo[] modules = new ParameterBinaryFileFormat(ParameterConfig == null ? ParameterConfig.Default : ParameterConfig).ReadModuleInfo(textBoxBinFile.Text);
                // The inner exception's message becomes the message box caption, so "BIN File" is
                // shown as the title.
                if(modules == null || Array.FindIndex(modules, x => x.TypeName=="refPtV1") < 0)
                    throw new Exception("The .bin file specified is not a valid tuning binary", new Exception("BIN File"));

                // Runs only after every path passes validation. Any failure above skips generation
                // and no event is raised.
                GenerateCommandLineArgs();
            }
            catch (Exception ex)
            {
                // The inner message is used as the caption. A null caption gives an untitled box.
                MessageBox.Show(ex.Message, ex.InnerException?.Message);
            }
        }

        #region methods
        /// <summary>
        /// Opens an open file dialog to allow users to select a .dll file for creating AWB DLL path
        /// </summary>
        /// <returns>Path to the file selected or null</returns>
        private string CreateAWBDLLOpenFileDialog()
        {
            string path = null;
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Multiselect = false;
            openDlg.Filter = "DLL files (*.dll)|*.dll";
            openDlg.Title = "Select the AWB DLL to be used for simulation (x64 only)";
            if (openDlg.ShowDialog() == true)
            {
                path = Path.GetFullPath((openDlg.FileNames[0]));
            }
            return path;
        }

        /// <summary>
        /// Opens an open file dialog to allow users to select a .bin file for creating -bin path
        /// </summary>
        /// <returns>Path to the file selected or null</returns>
        private string CreateTuningDataOpenFileDialog()
        {
            string path = null;
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Multiselect = false;
            openDlg.Filter = "BIN files (*.bin)|*.bin";
            openDlg.Title = "Select the .bin file containing the tuning information";
            if (openDlg.ShowDialog() == true)
            {
                path = Path.GetFullPath((openDlg.FileNames[0]));
            }
            return path;
        }

        /// <summary>
        /// Opens an open file dialog to allow users to select a .jpg file for creating a simulation image path
        /// </summary>
        /// <returns>Path to the file selected or null</returns>
        private string CreateImageOpenFileDialog()
        {
            string path = null;
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Multiselect = false;
            openDlg.Filter = "Image files (*.jpg, *.jpeg)|*.jpg;*.jpeg";
            openDlg.Title = "Select the JPEG file containing metadata information";
            if (openDlg.ShowDialog() == true)
            {
                path = Path.GetFullPath((openDlg.FileNames[0]));
                // Both branches assign the same full path, so the extension check does not filter
                // anything. A non-JPEG name typed into the dialog is still returned.
                string extension = Path.GetExtension(openDlg.FileNames[0]).ToLower();
                if (".jpg" == extension || ".jpeg" == extension)
                {
                path = Path.GetFullPath((openDlg.FileNames[0]));
                }
            }
            return path;
        }

        /// <summary>
        /// Opens an open file dialog to allow users to select a .xml file for creating a meta config template path
        /// </summary>
        /// <returns>Path to the file selected or null</returns>
        private string CreateMetaConfigTemplateFileDialog()
        {
            string path = null;
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Multiselect = false;
            openDlg.Filter = "XML files (*.xml)|*.xml";
            openDlg.Title = "Select the meta config template file";
            if (openDlg.ShowDialog() == true)
            {
                path = Path.GetFullPath((openDlg.FileNames[0]));
            }
            return path;
        }

        /// <summary>
        /// Opens a save file dialog to allow users to select a .xml file for creating output meta path
        /// </summary>
        /// <returns>Path to the file selected or null</returns>
        private string CreateOutputMetaFileDialog()
        {
            string path = null;
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = "XML files (*.xml)|*.xml";
            saveDlg.Title = "Select the output meta file";
            if (saveDlg.ShowDialog() == true)
            {
                path = Path.GetFullPath((saveDlg.FileNames[0]));
            }
            return path;
        }

        /// <summary>
        /// Generates the Command Line Assistant specific config file to simulate the JPEG
        /// </summary>
        /// <param name="folderPath"> the output file path</param>
        /// <returns> Path to the file generated</returns>
        private string GenerateSimulationConfigFile(string folderPath)
        {
            string path = null;
            XmlDocument document = new XmlDocument();
            // Only the Rich API settings are written here. Every other element keeps the template
            // default, unlike the file saved by SimulationConfiguration.
            document.LoadXml(ChromatixExtension.Properties.Resources.JPEGSimulationConfig);
            foreach (XmlNode node in document.ChildNodes)
            {
                if (node.Name == "JPEGSimulationConfig")
                {
                    // Throws if the template lacks AWBRichAPIExtension, Enable or Source, because
                    // SelectSingleNode then returns null.
                    node.SelectSingleNode("AWBRichAPIExtension").SelectSingleNode("Enable").InnerText = checkBoxRichAPI.IsChecked == true ? "1" : "0";
                    node.SelectSingleNode("AWBRichAPIExtension").SelectSingleNode("Source").InnerText = radioEXIF.IsChecked == true ? "0" : "1";
                    break;
                }
            }
            // Overwrites any JPEGSimulationConfig.xml already in the output meta folder, including
            // one saved from the configuration panel.
            path = folderPath + @"\" + "JPEGSimulationConfig.xml";
            document.Save(path);
            return path;
        }
        
        /// <summary>
        /// Generates command line arguments based on the passed control widget info
        /// </summary>
        private void GenerateCommandLineArgs()
        {
            string awbDLL = TextBoxUserInputVerifier.CheckForSpaces(textBoxAWBDLL.Text);
            string binFile = TextBoxUserInputVerifier.CheckForSpaces(textBoxBinFile.Text);
            string jpeg = TextBoxUserInputVerifier.CheckForSpaces(textBoxJPEG.Text);
            // The meta paths and the config file are quoted where the command is put together, as
            // the output folder is taken from the unquoted output path.
            string metaTemplate = textBoxMetaTemplate.Text;
            string metaOutput = textBoxOutputMeta.Text;
            // The config file is written before the arguments are assembled, so it exists on disk
            // even if no one runs the command.
            string simulationCfg = GenerateSimulationConfigFile(Path.GetDirectoryName(metaOutput));
            // The flag order is fixed. Each value follows its flag separated by a single space.
            CommandLineArgs = TextBoxUserInputVerifier.CheckForSpaces(ChromatixMain.GetAppPath() + "\\" + "Chromatix.exe")
                + " " + "-AWBSim"
                + " " + "-awbdll" + " " + awbDLL
                + " " + "-bin" + " " + binFile
                + " " + "-jpg" + " " + jpeg
                + " " + "-inputMeta" + " " + TextBoxUserInputVerifier.CheckForSpaces(metaTemplate)
                + " " + "-outputMeta" + " " + TextBoxUserInputVerifier.CheckForSpaces(metaOutput)
                + " " + "-simCfg" + " " + TextBoxUserInputVerifier.CheckForSpaces(simulationCfg);
            // Subscribers read CommandLineArgs from the sender. The event args passed are null.
            CommandLineArgsGenerated?.Invoke(this, null);
        }
        #endregion methods
    }

    /// <summary>
    /// Class to store path and relative information for text box
    /// </summary>
    public class TextBoxArgs
    {
        /// <summary>
        /// Class constructor to initialize the text box path, module, expected extension and error message
        /// </summary>
        public TextBoxArgs(string itemPath, string module, string endsWith, string errorMessage)
        {
            ItemPath = itemPath;
            Module = module;
            ErrorMessage = errorMessage;
            EndsWith = endsWith;
        }
        /// <summary>
        /// Contains the path to the output location
        /// </summary>
        public string ItemPath { get; set; }
        public string Module { get; set; }
        public string ErrorMessage { get; set; }
        public string EndsWith { get; set; }
    }

    public static class TextBoxUserInputVerifier
    {
        /// <summary>
        /// Verifies user input for path and extension
        /// </summary>
        /// <param name="args">Input argument for textbox containing path, extension and error message</param>
        public static void Verify(TextBoxArgs args)
        {
            // A null args is ignored and raises no error.
            if (args != null)
            {
                if (string.IsNullOrEmpty(args.ItemPath))
                    throw new Exception(args.ErrorMessage, new Exception("Error"));
                // Check to see if ends with the extension expected
                if (args.EndsWith!= null && !args.ItemPath.ToLower().EndsWith(args.EndsWith))
                {
                    // For "jpg", a path ending in "jpeg" is also accepted.
                    if ("jpg" == args.EndsWith)
                    {
                        if(!args.ItemPath.ToLower().EndsWith("jpeg"))
                            throw new Exception("The file specified is not a ." + args.EndsWith + " file", new Exception(args.Module));
                    }
                    else
                    {
                        throw new Exception("The file specified is not a ." + args.EndsWith + " file", new Exception(args.Module));
                    }
                }
            }
        }

        /// <summary>
        /// Updates path with quotes if it contains space and trims it
        /// </summary>
        /// <param name="path">path original</param>
        /// <returns>path updated</returns>
        public static string CheckForSpaces(string path)
        {
            // Throws on a null path. Only a plain space triggers quoting, so tabs do not. A path
            // that already has quotes gets a second pair.
            string output = path.Trim();
            if (output.Contains(" "))
            {
                output = "\"" + output + "\"";
            }
            return output;
        }
    }
}
