using System;
using System.IO;
using System.Linq;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class ProjectTests : IDisposable
    {
        static string HostFolder => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ProjectTests).Assembly.Location),
                                                                 "..", "..", "..", "..", "022_ChromatixHost", "bin", "Debug", "net48"));

        readonly string m_root = TestData.CopyFolder("simproject");

        /// <summary>
        /// A project whose XSD folder holds no mode schema, given the one the host ships, with a
        /// sensor scenario and a use case below it.
        /// </summary>
        public ProjectTests()
        {
            Directory.CreateDirectory(Path.Combine(m_root, "Scenario.Default", "Scenario.Sensor.1", "Scenario.Usecase.Preview"));
            File.Copy(Path.Combine(HostFolder, ParameterConfig.CONFIG_NAME), Path.Combine(m_root, ParameterConfig.CONFIG_NAME));
        }

        public void Dispose()
        {
            Directory.Delete(m_root, true);
        }

        static float Gain(ParameterScenario scenario)
        {
            Parameter module = scenario.Parameters.SelectMany(p => p.Modules).First(m => m.Name == "demo_module");
            return Utilities.ConvertToFloat(module.FromPath("gain").Value);
        }

        [Fact]
        public void ShippedModeSchemaOpensTheSensorAndUsecaseScenarios()
        {
            ParameterScenario tree = ParameterTreeStore.LoadParameterTree(m_root, null, null, false);

            ParameterScenario preview = tree.FindChildScenario("Sensor.1|Usecase.Preview");
            Assert.NotNull(preview);
            Assert.Equal("Usecase.Preview", preview.Selector.FullName);
            Assert.Equal(3.5f, Gain(preview));      // inherited from the default scenario
        }

        [Fact]
        public void XmlImportedIntoAScenarioNotYetLoadedKeepsItsValues()
        {
            string import = Path.Combine(m_root, "import.xml");
            File.WriteAllText(import, "<demo_module><module_version major_revision=\"1\" minor_revision=\"0\" incr_revision=\"0\"/><gain>7.25</gain></demo_module>");
            ParameterScenario tree = ParameterTreeStore.LoadParameterTree(m_root, null, null, false);
            ParameterScenario sensor = tree.FindChildScenario("Sensor.1");

            bool read = false;
            foreach (ParameterSet set in sensor)
                read |= sensor.LoadXMLData(set.Selector, import, new ErrorList(), false);

            Assert.True(read);
            Assert.Equal(7.25f, Gain(sensor));
            Assert.Equal(3.5f, Gain(tree));
        }
    }
}
