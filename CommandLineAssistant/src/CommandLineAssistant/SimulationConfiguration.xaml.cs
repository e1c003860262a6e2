/*
 * Lets the user view and edit the switches of a JPEG simulation config XML. On construction the
 * checkboxes and radio buttons are filled from either an existing output file or the embedded
 * default template, chosen by the paths in SimulationConfigArgs. When the hosting window closes, a
 * fresh copy of the default template is filled from the current control states and saved. The save
 * writes the chosen path back into the same SimulationConfigArgs instance the caller passed in, so
 * the caller can read where the file went.
 */
using RalnoZa;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using ChromatixExtension;
using ChromatixFramework;

namespace CommandLineAssistant
{
    /// <summary>
    /// Interaction logic for SimulationConfiguration.xaml
    /// </summary>
    public partial class SimulationConfiguration : UserControl
    {
        public SimulationConfiguration(SimulationConfigArgs args)
        {
            InitializeComponent();
            DataContext = this;
            Args = args;
            // The parent window cannot be found in the constructor because the control is not yet
            // in a visual tree; Window.GetWindow returns null until it is hosted, so the Closing
            // hook is attached once the control has loaded.
            Loaded += (s, e) =>
            {
                Window parentWindow = Window.GetWindow(this);
                if (parentWindow != null)
                {
                    parentWindow.Closing += ParentWindow_Closing;
                }
            };
            // Runs after InitializeComponent, so the checkboxes exist, and after Args is set,
            // because PopulateControls reads its paths.
            PopulateControls();
        }
        /// <summary>
        /// Stores different control values to be used for processing in other model classes
        /// </summary>
        private SimulationConfigArgs Args { get; set; }

        /// <summary>
        /// Event handler for the parent window close event - used to trigger generation of required xml
        /// </summary>
        /// <param name="sender"> object reference to "this" Simulation Configuration window</param>
        /// <param name="e"> Cancel event associated to the window.Close event</param>
        private void ParentWindow_Closing(object sender, CancelEventArgs e)
        {
            // Each save starts from the embedded template rather than the file that was loaded, so
            // template elements with no case below keep their template values.
            XmlDocument document = new XmlDocument();
            document.LoadXml(ChromatixExtension.Properties.Resources.JPEGSimulationConfig);
            foreach (XmlNode node in document.ChildNodes)
            {
                if (node.Name == "JPEGSimulationConfig")
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        switch (childNode.Name)
                        {
                            case "Inverse2DLUT":
                                // Writes the element's first child node, its text, so each of
                                // these elements must hold a text value.
                                childNode.FirstChild.Value = checkBoxInv2DLUT.IsChecked == true ? "1" : "0";
                                break;
                            case "Apply2DLUT":
                                childNode.FirstChild.Value = checkBox2DLUT.IsChecked == true ? "1" : "0";
                                break;
                            case "InverseGamma":
                                childNode.FirstChild.Value = checkBoxInvGamma.IsChecked == true ? "1" : "0";
                                break;
                            case "ApplyGamma":
                                childNode.FirstChild.Value = checkBoxGamma.IsChecked == true ? "1" : "0";
                                break;
                            case "InverseCCM":
                                childNode.FirstChild.Value = checkBoxInvCCM.IsChecked == true ? "1" : "0";
                                break;
                            case "ApplyCCM":
                                childNode.FirstChild.Value = checkBoxCCM.IsChecked == true ? "1" : "0";
                                break;
                            case "InverseWB":
                                childNode.FirstChild.Value = checkBoxInvWB.IsChecked == true ? "1" : "0";
                                break;
                            case "ApplyWB":
                                childNode.FirstChild.Value = checkBoxWB.IsChecked == true ? "1" : "0";
                                break;
                            case "CustomTriggers":
                                // Taken from the current project's settings rather than a control;
                                // a missing project or settings object gives "0".
                                childNode.FirstChild.Value = ChromatixMain.Instance.Project?.Settings?.UseCustomTriggers == true ? "1" : "0";
                                break;
                            case "AWBRichAPIExtension":
                                childNode.SelectSingleNode("Enable").InnerText = checkBoxRichAPI.IsChecked == true ? "1" : "0";
                                // "0" selects the EXIF source and "1" the XML source, matching how
                                // PopulateControls reads Source back.
                                childNode.SelectSingleNode("Source").InnerText = radioEXIF.IsChecked == true ? "0" : "1";
                                break;
                            default:
                                break;
                        }
                    }
                    // Stops after the first JPEGSimulationConfig node.
                    break;
                }
            }
            // A folder path takes precedence over an existing output path. For example, FolderPath
            // "C:\out" with OutputFilePath "C:\a.xml" saves to "C:\out\JPEGSimulationConfig.xml".
            // The existing output path is only kept when FolderPath is null.
            if (Args.FolderPath != null || Args.OutputFilePath == null)
                Args.OutputFilePath = Args.FolderPath + @"\" + "JPEGSimulationConfig.xml";
            document.Save(Args.OutputFilePath);
            // Logs the final path, which may differ from the one the control was opened with.
            ChromatixMain.Log("JPEG Simulation Config File updated - " + Args.OutputFilePath);
        }

        /// <summary>
        /// Populates controls from the existing output config file or from the default simulation config
        /// </summary>
        private void PopulateControls()
        {
            // If neither path is set, the document stays empty, the loop below finds no nodes, and
            // the controls keep their XAML defaults.
            XmlDocument document = new XmlDocument();
            // Check if an output file path is provided
            if (Args.OutputFilePath != null)
                document.Load(Args.OutputFilePath);
            // Check if a folder path is provided
            else if (Args.FolderPath != null)
                document.LoadXml(ChromatixExtension.Properties.Resources.JPEGSimulationConfig);
            foreach (XmlNode node in document.ChildNodes)
            {
                if (node.Name == "JPEGSimulationConfig")
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        switch (childNode.Name)
                        {
                            case "Inverse2DLUT":
                                // int.TryParse assigns 0 to the out value when the text is not an
                                // integer, so the initial 1 is always overwritten. Non-numeric
                                // text unchecks the box, while any nonzero number such as "2" or
                                // "-1" checks it. The same holds for each flag below.
                                int invertLUT = 1;
                                int.TryParse(childNode.FirstChild.Value, out invertLUT);
                                checkBoxInv2DLUT.IsChecked = invertLUT == 0 ? false : true;
                                break;
                            case "Apply2DLUT":
                                int applyLUT = 1;
                                int.TryParse(childNode.FirstChild.Value, out applyLUT);
                                checkBox2DLUT.IsChecked = applyLUT == 0 ? false : true;
                                break;
                            case "InverseGamma":
                                int invertGamma = 1;
                                int.TryParse(childNode.FirstChild.Value, out invertGamma);
                                checkBoxInvGamma.IsChecked = invertGamma == 0 ? false : true;
                                break;
                            case "ApplyGamma":
                                int applyGamma = 1;
                                int.TryParse(childNode.FirstChild.Value, out applyGamma);
                                checkBoxGamma.IsChecked = applyGamma == 0 ? false : true;
                                break;
                            case "InverseCCM":
                                int invertCCM = 1;
                                int.TryParse(childNode.FirstChild.Value, out invertCCM);
                                checkBoxInvCCM.IsChecked = invertCCM == 0 ? false : true;
                                break;
                            case "ApplyCCM":
                                int applyCCM = 1;
                                int.TryParse(childNode.FirstChild.Value, out applyCCM);
                                checkBoxCCM.IsChecked = applyCCM == 0 ? false : true;
                                break;
                            case "InverseWB":
                                int invertWB = 1;
                                int.TryParse(childNode.FirstChild.Value, out invertWB);
                                checkBoxInvWB.IsChecked = invertWB == 0 ? false : true;
                                break;
                            case "ApplyWB":
                                int applyWB = 1;
                                int.TryParse(childNode.FirstChild.Value, out applyWB);
                                checkBoxWB.IsChecked = applyWB == 0 ? false : true;
                                break;
                            // Enable and Source are child elements rather than text, so both are
                            // read through SelectSingleNode; each must exist, or InnerText is read
                            // from null.
                            case "AWBRichAPIExtension":
                                int useRichAPI = 0;
                                int.TryParse(childNode.SelectSingleNode("Enable").InnerText, out useRichAPI);
                                checkBoxRichAPI.IsChecked = useRichAPI == 0 ? false : true;
                                // Reset before reusing the variable for Source, although TryParse
                                // assigns it either way.
                                useRichAPI = 0;
                                int.TryParse(childNode.SelectSingleNode("Source").InnerText, out useRichAPI);
                                // Only 0 selects EXIF; any other number, such as "1" or "5",
                                // selects XML. Non-numeric text parses to 0 and therefore selects
                                // EXIF.
                                if (useRichAPI == 0)
                                    radioEXIF.IsChecked = true;
                                else
                                    radioXML.IsChecked = true;
                                break;
                            // CustomTriggers has no case here, so no control reflects it; on save
                            // it is taken from project settings instead.
                            default:
                                break;
                        }
                    }
                    // The document has one root element, so the scan ends once it is handled.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Stores folder path and output file path
    /// </summary>
    public class SimulationConfigArgs
    {
        /// <summary>
        /// Desired folder path
        /// </summary>
        public string FolderPath { get; set; }
        /// <summary>
        /// Existing output file path
        /// </summary>
        public string OutputFilePath { get; set; }
    }
}
