using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class HostCommandLineTests
    {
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
            string hostFolder = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(HostCommandLineTests).Assembly.Location),
                                                              "..", "..", "..", "..", "022_ChromatixHost", "bin", "Debug", "net48"));
            XDocument config = XDocument.Load(Path.Combine(hostFolder, "ChromatixConfig.xml"));
            string[] modules = config.Descendants("Module").Select(m => (string)m.Attribute("Name")).Distinct().ToArray();

            Assert.NotEmpty(modules);
            Assert.All(modules, module => Assert.True(File.Exists(Path.Combine(hostFolder, module)), module + " is not beside the host"));
            Assert.True(File.Exists(Path.Combine(hostFolder, "Simulator", "ChromatixSimulator.exe")));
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
