/*
 * Opens whole tuning projects through ParameterTreeStore.LoadParameterTree, using a temporary copy
 * of the simproject data and the configuration file from the host's build output. The constructor
 * adds a default/sensor/use case scenario folder chain and copies that configuration, so every
 * fact loads a three-level tree. Dispose removes the copy. Gain reads demo_module's gain from one
 * scenario, so tests can compare values between levels. The MFNR test uses its own data copy and
 * deletes it itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ChromatixFramework;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class ProjectTests : IDisposable
    {
        /// <summary>
        /// Climbs four folders from the test assembly to reach the host's Debug net48 output. If
        /// the host was not built there, the File.Copy calls below throw and the test fails.
        /// </summary>
        static string HostFolder => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ProjectTests).Assembly.Location),
                                                                 "..", "..", "..", "..", "ChromatixHost", "bin", "Debug", "net48"));

        /// <summary>
        /// A fresh copy per instance, deleted in Dispose.
        /// </summary>
        readonly string m_root = TestData.CopyFolder("simproject");

        /// <summary>
        /// A project whose XSD folder holds no mode schema, given the one the host ships, with a
        /// sensor scenario and a use case below it.
        /// </summary>
        public ProjectTests()
        {
            // CreateDirectory makes every missing folder in the path. The names after the
            // "Scenario." prefix are the steps FindChildScenario takes below.
            Directory.CreateDirectory(Path.Combine(m_root, "Scenario.Default", "Scenario.Sensor.1", "Scenario.Usecase.Preview"));
            File.Copy(Path.Combine(HostFolder, ParameterConfig.CONFIG_NAME), Path.Combine(m_root, ParameterConfig.CONFIG_NAME));
        }

        public void Dispose()
        {
            Directory.Delete(m_root, true);
        }

        static float Gain(ParameterScenario scenario)
        {
            // SelectMany gathers modules across every parameter set. First throws when no module
            // is named demo_module, failing the test instead of returning a default.
            Parameter module = scenario.Parameters.SelectMany(p => p.Modules).First(m => m.Name == "demo_module");
            return Utilities.ConvertToFloat(module.FromPath("gain").Value);
        }

        [Fact]
        public void ShippedModeSchemaOpensTheSensorAndUsecaseScenarios()
        {
            ParameterScenario tree = ParameterTreeStore.LoadParameterTree(m_root, null, null, false);

            // Steps are separated by '|', each a folder name without its "Scenario." prefix.
            ParameterScenario preview = tree.FindChildScenario("Sensor.1|Usecase.Preview");
            Assert.NotNull(preview);
            // FullName holds only the last step's folder name, not the whole path.
            Assert.Equal("Usecase.Preview", preview.Selector.FullName);
            Assert.Equal(3.5f, Gain(preview));      // inherited from the default scenario
        }

        [Fact]
        public void XmlImportedIntoAScenarioNotYetLoadedKeepsItsValues()
        {
            string import = Path.Combine(m_root, "import.xml");
            // A minimal module file: a version element and a gain of 7.25.
            File.WriteAllText(import, "<demo_module><module_version major_revision=\"1\" minor_revision=\"0\" incr_revision=\"0\"/><gain>7.25</gain></demo_module>");
            ParameterScenario tree = ParameterTreeStore.LoadParameterTree(m_root, null, null, false);
            ParameterScenario sensor = tree.FindChildScenario("Sensor.1");

            // ORed over every set, so the test passes when any set of the sensor scenario accepts
            // the file.
            bool read = false;
            foreach (ParameterSet set in sensor)
                read |= sensor.LoadXMLData(set.Selector, import, new ErrorList(), false);

            Assert.True(read);
            // The sensor takes the imported 7.25.
            Assert.Equal(7.25f, Gain(sensor));
            // The default scenario keeps 3.5, so the import did not write upward.
            Assert.Equal(3.5f, Gain(tree));
        }

        /// <summary>
        /// New Project takes each group's top-level schema by the name the shipped configuration
        /// gives it; Open finds the same files (STATS in its 3A schema).
        /// </summary>
        [Fact]
        public void ProjectLaidOutAsTheShippedConfigurationNamesOpensWithItsGroups()
        {
            XDocument shipped = XDocument.Load(Path.Combine(HostFolder, "ChromatixConfig.xml"));
            shipped.Descendants("pipelines").Remove();     // its module lists resolve through a WPF type
            shipped.Save(Path.Combine(m_root, "config.xml"));
            // Must come before ConfigManager.Instance is used below.
            ConfigManager.Initialize(Path.Combine(m_root, "config.xml"), Path.Combine(HostFolder, "ChromatixOptions.xml"));
            // The pipeline schema's text is kept, then its file deleted, so only the renamed
            // copies written below can supply the groups.
            string xsd = Path.Combine(m_root, "XSD"), pipeline = File.ReadAllText(Path.Combine(xsd, "demo_bps.xsd"));
            File.Delete(Path.Combine(xsd, "demo_bps.xsd"));
            ParameterConfig.SelectorGroup[] groups = { ParameterConfig.SelectorGroup.BPS, ParameterConfig.SelectorGroup.STATS };
            foreach (ParameterConfig.SelectorGroup group in groups)
            {
                // The configured top-level schema path for each group may include a subfolder,
                // hence the CreateDirectory.
                string file = Path.Combine(xsd, ConfigManager.Instance.GetTargetCfg("kona", "Bayer").GetTopLevelXSDFile(group.ToString()));
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // Renames the pipeline per group, e.g. top_BPS, and prefixes the module schema
                // reference with "../" because the copy is expected one folder below XSD.
                File.WriteAllText(file, pipeline.Replace("demo_bps", "top_" + group).Replace("\"demo_module.xsd", "\"../demo_module.xsd"));
            }

            ParameterScenario tree = ParameterTreeStore.LoadParameterTree(m_root, null, null, false);
            // Assert.All checks each group and reports any that loaded no modules.
            Assert.All(groups, group => Assert.NotEmpty(tree.GetSet(group).AllModules));
        }

        /// <summary>
        /// The multi-frame use cases are tuning modes of the shipped mode schema.
        /// </summary>
        [Fact]
        public void MfnrProjectOpensWithItsMfnrBlendScenario()
        {
            string project = TestData.CopyFolder("MfnrProject");
            try
            {
                File.Copy(Path.Combine(HostFolder, ParameterConfig.CONFIG_NAME), Path.Combine(project, ParameterConfig.CONFIG_NAME));
                ParameterScenario tree = ParameterTreeStore.LoadParameterTree(project, null, null, false);

                // Name drops the "Usecase." prefix, unlike Selector.FullName above.
                Assert.Equal("MFNRBlend", tree.FindChildScenario("Sensor.0|Usecase.MFNRBlend").Name);
            }
            finally
            {
                // In finally, so the copy is removed even when loading throws.
                Directory.Delete(project, true);
            }
        }
    }
}
