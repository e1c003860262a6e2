using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ChromatixFramework;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class HostCommandLineTests
    {
        static string HostFolder => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(HostCommandLineTests).Assembly.Location),
                                                                 "..", "..", "..", "..", "022_ChromatixHost", "bin", "Debug", "net48"));

        /// <summary>
        /// What the host's -GenSimXML switch runs: the project's parameter tree is loaded from the
        /// scenario's root and every parameter set of the default scenario is written as one combined XML file.
        /// </summary>
        [Fact]
        public void GenSimXmlWritesOneCombinedXmlPerParameterSet()
        {
            string root = TestData.CopyFolder("simproject");     // lower case: the switch lowers the scenario path
            string output = Path.Combine(root, "xmlout");
            try
            {
                string[] folderData = Path.Combine(root, "scenario.default").ToLower().Split(new[] { "scenario.default" }, StringSplitOptions.None);
                ParameterScenario tree = ParameterTreeStore.LoadParameterTree(folderData[0], null, "scenario.default" + folderData[1]);
                ParameterScenario scenario = tree.FindChildScenario("Default");
                Directory.CreateDirectory(output);
                foreach (Parameter parameter in scenario.Parameters)
                    parameter.WriteXML(Path.Combine(output, parameter.Name + ".xml"), false, 0, null);

                string written = Assert.Single(Directory.GetFiles(output));
                Assert.Equal("demo_bps.xml", Path.GetFileName(written));     // the combined XML of the BPS set
                ErrorList errors = new ErrorList();
                Parameter reloaded = Assert.Single(ParameterFile.LoadXML(null, written, null, errors, null));
                Assert.Equal(3.5f, Utilities.ConvertToFloat(reloaded.FromPath("demo_module").FromPath("gain").Value));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    
        /// <summary>
        /// The build puts every module the shipped configuration names into the host's folder,
        /// where PipelineManager loads it from.
        /// </summary>
        [Fact]
        public void ShippedConfigurationNamesModulesTheBuildPutsBesideTheHost()
        {
            string hostFolder = HostFolder;
            XDocument config = XDocument.Load(Path.Combine(hostFolder, "ChromatixConfig.xml"));
            string[] modules = config.Descendants("Module").Select(m => (string)m.Attribute("Name")).Distinct().ToArray();

            Assert.NotEmpty(modules);
            Assert.All(modules, module => Assert.True(File.Exists(Path.Combine(hostFolder, module)), module + " is not beside the host"));
            Assert.True(File.Exists(Path.Combine(hostFolder, "Simulator", "ChromatixSimulator.exe")));
        }
    
        /// <summary>
        /// The ISP modes a scenario's pipeline asks for (default scenario, new projects' use cases,
        /// added scenarios, pipeline files) are in the shipped configuration, and each group of
        /// them maps to a module list.
        /// </summary>
        [Fact]
        public void ShippedConfigurationHasTheModesScenariosAskFor()
        {
            // The targets part only: the module lists' simulator entries resolve through a WPF type
            XDocument shipped = XDocument.Load(Path.Combine(HostFolder, "ChromatixConfig.xml"));
            XElement[] lists = shipped.Descendants("pipelines").Elements("Pipeline").Where(p => p.Elements("Module").Any()).ToArray();
            shipped.Descendants("pipelines").Remove();
            string config = Path.GetTempFileName();
            shipped.Save(config);
            ConfigManager.Initialize(config, Path.Combine(HostFolder, "ChromatixOptions.xml"));
            File.Delete(config);
            SpectraTargetConfig target = ConfigManager.Instance.GetTargetCfg("kona", "Bayer");

            foreach (string mode in new[] { "Base", "Snapshot", "Preview", "Video" })
                foreach (string group in new[] { "IFE", "BPS", "NPS", "PPS", "OPE" })
                    Assert.Contains(lists, l => (string)l.Attribute("Name") == Assert.Single(target.GetISPMode(mode).GetPipleine(group)).Pipeline);
        }

        /// <summary>
        /// The build makes the exe under the name the command-line assistant's commands use, and
        /// puts beside it the splash picture and the help pages the topic mapping names.
        /// </summary>
        [Fact]
        public void BuildShipsTheExeSplashAndHelpPages()
        {
            Assert.True(File.Exists(Path.Combine(HostFolder, "Chromatix.exe")));
            Assert.True(File.Exists(Path.Combine(HostFolder, "ChromatixSplash.png")));
            string[][] topics = File.ReadAllLines(Path.Combine(HostFolder, "Help", "HelpDocMapping.csv")).Select(l => l.Split(',')).ToArray();
            Assert.Contains(topics, t => t[0] == "AWB");
            Assert.All(topics, t => Assert.True(File.Exists(Path.Combine(HostFolder, "Help",
                new[] { "AEC", "AF", "AWB" }.Contains(t[0]) ? "3A User Guide" : "ISP User Guide", t[1])), t[0]));
            Assert.Equal(6, Directory.GetFiles(Path.Combine(HostFolder, "Help", "CAFScanHelp"), "*.html").Length);
        }

        /// <summary>
        /// What the AutoTune cart's save does with each chosen XML: every parameter set of the
        /// current scenario is offered the file, and the set it belongs to takes its values.
        /// </summary>
        [Fact]
        public void CartXmlIsLoadedIntoTheScenariosParameterSet()
        {
            string root = TestData.CopyFolder("simproject");
            try
            {
                ParameterScenario scenario = ParameterTreeStore.LoadParameterTree(root, null, "scenario.default").FindChildScenario("Default");
                string chosen = Path.Combine(root, "chosen.xml");
                File.WriteAllText(chosen, File.ReadAllText(Path.Combine(root, "Scenario.Default", "XML", "BPS", "demo_module.xml"))
                    .Replace("../../../XSD/", "XSD/").Replace("<gain>3.5</gain>", "<gain>1.25</gain>"));

                bool loaded = false;
                foreach (ParameterSet set in scenario)
                    loaded |= scenario.LoadXMLData(set.Selector, chosen, new ErrorList(), false);

                Assert.True(loaded);
                Parameter bps = Assert.Single(scenario.Parameters);
                Assert.Equal(1.25f, Utilities.ConvertToFloat(bps.FromPath("demo_module").FromPath("gain").Value));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
