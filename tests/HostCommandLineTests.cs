using System.IO;
using System.Linq;
using System.Xml.Linq;
using ChromatixFramework;
using Xunit;

namespace Tests
{
    public class HostCommandLineTests
    {
        static string HostFolder => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(HostCommandLineTests).Assembly.Location),
                                                                 "..", "..", "..", "..", "ChromatixHost", "bin", "Debug", "net48"));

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
        /// puts beside it the splash picture and the help pages the topic mapping names, which maps
        /// the topic the EIS tab asks for.
        /// </summary>
        [Fact]
        public void BuildShipsTheExeSplashAndHelpPages()
        {
            Assert.True(File.Exists(Path.Combine(HostFolder, "Chromatix.exe")));
            Assert.True(File.Exists(Path.Combine(HostFolder, "ChromatixSplash.png")));
            string[][] topics = File.ReadAllLines(Path.Combine(HostFolder, "Help", "HelpDocMapping.csv")).Select(l => l.Split(',')).ToArray();
            Assert.Contains(topics, t => t[0] == "AWB");
            Assert.Contains(topics, t => t[0] == ISPBlockID.EIS + ".html");   // as ISPBlockModule names its view's topic
            Assert.All(topics, t => Assert.True(File.Exists(Path.Combine(HostFolder, "Help",
                new[] { "AEC", "AF", "AWB" }.Contains(t[0]) ? "3A User Guide" : "ISP User Guide", t[1])), t[0]));
            Assert.Equal(6, Directory.GetFiles(Path.Combine(HostFolder, "Help", "CAFScanHelp"), "*.html").Length);
        }
    }
}
