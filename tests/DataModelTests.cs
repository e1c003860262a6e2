/*
 * Opens sample ISP projects through the static ModelManager and checks the data model built from
 * them. It covers range checks on leaves, splitting and deleting regions, average edits on arrays,
 * culture-independent decimals, and how the MFNR blend, ANR and ICA models link to one another and
 * read their files. Each test works on its own copied or freshly written project folder and
 * deletes it afterwards, reaching module data through ModelManager.Root. Tests that need the MF,
 * TF, ANR or ICA loaders first point ModelManager's program path at the test assembly's folder
 * through reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DataModel;
using DataModel.ISPCode;
using DataModel.Xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets a fresh copy of
    /// DataModelProject in m_project, and Dispose deletes it whether the test passes or fails.
    /// </summary>
    public class DataModelTests : IDisposable
    {
        readonly string m_project = TestData.CopyFolder("DataModelProject");

        public void Dispose()
        {
            Directory.Delete(m_project, true);
        }

        [Fact]
        public void OpenedProjectReadsItsModuleAndKeepsValuesInRange()
        {
            ModelManager.OpenProject(new FileInfo(Path.Combine(m_project, "project.txt")));

            var scenario = ModelManager.Root.FindScenario();
            // The sample project holds one module across its pipelines, and Single throws if that
            // ever changes.
            var module = scenario.GetPipelines().SelectMany(p => p.GetModules()).Single();
            var data = module.GetModuleData();
            Assert.Equal(2, data.Core.GetRegions().Length);

            var bls = (XmlWrapperFix)data.Core.Region["minmax_bls"];
            Assert.Equal("10", bls.Value.ToString());
            bls.ValueString = "300";    // outside the schema's range [0, 255]
            // The out-of-range write is refused without an exception and the old 10 is kept, while
            // the in-range write below takes effect.
            Assert.Equal("10", bls.Value.ToString());
            bls.ValueString = "42";
            Assert.Equal("42", bls.Value.ToString());
        }

        /// <summary>
        /// Splitting a region copies its mod right after it, with typed leaves, and deleting one
        /// removes it: the name lookups follow, and the selection points at the rebuilt region.
        /// </summary>
        [Fact]
        public void SplitAndDeleteOfARegionKeepLookupsAndSelectionLive()
        {
            ModelManager.OpenProject(new FileInfo(Path.Combine(m_project, "project.txt")));
            var core = ModelManager.Root.FindScenario().GetPipelines().SelectMany(p => p.GetModules()).Single().GetModuleData().Core;

            // Splitting region 0 inserts its copy at index 1, so the two mods become three and the
            // copy carries region 0's bls of 10.
            core[0].Split();

            var mods = core.Node.Elements("mod_abf34_aec_data");
            Assert.Equal(3, mods.Length);
            Assert.Equal("10", ((XmlWrapperFix)mods[1]["abf34_rgn_data"]["minmax_bls"]).Value.ToString());
            // Assert.Same checks identity, so RegionData must be the rebuilt first region's own
            // object, not a copy.
            Assert.Same(core[0].Data, core.RegionData);

            // Deleting the copy at index 1 leaves the original two regions, traced as bls 10 then
            // 20.
            core[1].Delete();

            Assert.Equal(new long[] { 10, 20 }, core.Node.Elements("mod_abf34_aec_data").Select(m => ((XmlWrapperFix)m["abf34_rgn_data"]["minmax_bls"]).Value));
        }

        /// <summary>
        /// Setting an array's average scales it by the true mean of its elements and keeps a
        /// fractional target; writing back the average shown changes nothing. A boolean leaf
        /// toggles on a step.
        /// </summary>
        [Fact]
        public void AverageEditsScaleArraysAndStepsToggleBooleans()
        {
            ModelManager.OpenProject(new FileInfo(Path.Combine(m_project, "project.txt")));
            var data = ModelManager.Root.FindScenario().GetPipelines().SelectMany(p => p.GetModules()).Single().GetModuleData();

            var gains = (XmlWrapperArrFix)data.Reserve["gain_lut"];
            // gain_lut starts as 1 2, mean 1.5, and writing that mean back changes nothing. A
            // target of 3 then scales by 3/1.5 = 2, giving 2 4.
            gains.SetValueFractionAvg(gains.GetValueFractionAvg());
            Assert.Equal("1 2", gains.ValueString);
            gains.SetValueAvg(3);
            Assert.Equal("2 4", gains.ValueString);

            var lut = (XmlWrapperArrFloat)data.Core.Region["noise_std_lut_tab"]["noise_std_lut"];
            // The lut starts as 1 2 3 4, mean 2.5, so the fractional 3.75 scales by 1.5 to 1.5 3
            // 4.5 6, whose mean is 3.75.
            lut.SetValueFractionAvg("3.75");
            Assert.Equal("1.5 3 4.5 6", lut.ValueString);

            var dither = (XmlWrapperBool)data.Reserve["dither_en"];
            // dither_en starts false, and one step up flips it. ValueTree gives the leaf back as
            // its XML element.
            dither.StepUp();
            Assert.Equal("<dither_en>true</dither_en>", dither.ValueTree);
        }

        /// <summary>
        /// Under a culture that writes a decimal comma, decimal leaves still read and write the
        /// XML's decimal point.
        /// </summary>
        [Fact]
        public void DecimalValuesKeepTheXmlFormUnderACommaCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, yet the leaves must still read 0.75
            // from the XML and take 0.5 as typed.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                ModelManager.OpenProject(new FileInfo(Path.Combine(m_project, "project.txt")));
                var data = ModelManager.Root.FindScenario().GetPipelines().SelectMany(p => p.GetModules()).Single().GetModuleData();

                var strength = (XmlWrapperFloat)data.Reserve["strength"];
                Assert.Equal(0.75f, strength.Value);
                strength.ValueString = "0.5";
                Assert.Equal(0.5f, strength.Value);

                var lut = (XmlWrapperArrFloat)data.Core.Region["noise_std_lut_tab"]["noise_std_lut"];
                // An entry typed with the culture's comma is accepted too, and the array is
                // written back with points.
                lut.SetValueString(0, "1,5");
                Assert.Equal("1.5 2 3 4", lut.ValueString);
            }
            finally
            {
                // The culture belongs to the thread, so it is restored here so that later tests on
                // the same thread are unaffected.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// In an MFNR blend scenario the TF model links the MF model of the SW_CONTROL pipeline,
        /// made by the MF loader, and reads its frame count. The loaders' assemblies are looked
        /// for in the program's folder, which for the tests is the test assembly's.
        /// </summary>
        [Fact]
        public void MfnrBlendTfModelReadsTheFrameCountOfTheSwControlMfModel()
        {
            // The program path is static, so this write outlasts the test. Each loader test
            // therefore sets it itself rather than relying on test order.
            typeof(ModelManager).GetField("<AppPath>k__BackingField", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, Path.GetDirectoryName(typeof(DataModelTests).Assembly.Location));
            string project = TestData.CopyFolder("MfnrProject");
            try
            {
                ModelManager.OpenProject(new FileInfo(Path.Combine(project, "project.txt")));
                var scenario = ModelManager.Root.FindScenario();

                // The module's model is cast to the TF model type to reach its MF link and frame
                // count.
                var tf = (TfCore.TFISPModel)scenario.GetPipeline(IspPipelines.IPE).GetModule(IspModules.TF).Model;

                // Identity is checked, so the TF model must hold the SW_CONTROL pipeline's MF
                // model itself; 3 is the frame count in the copied project.
                Assert.Same(scenario.GetPipeline(IspPipelines.SW_CONTROL).GetModule(IspModules.MF).Model, tf.MfModel);
                Assert.Equal(3, tf.MfNumOfFrames);
            }
            finally
            {
                Directory.Delete(project, true);
            }
        }

        /// <summary>
        /// An MFNR blend scenario of a target without a SW_CONTROL pipeline, or whose SW_CONTROL
        /// pipeline has no MF module, has no MF model to link: the TF model is still made, with no
        /// multi-frame link.
        /// </summary>
        [Theory]
        [InlineData("XSD/SW_CONTROL")]
        [InlineData("XSD/SW_CONTROL/sw_control_pipeline.xsd")]
        public void MfnrBlendTfModelWithoutAnMfModuleHasNoMfModel(string removed)
        {
            typeof(ModelManager).GetField("<AppPath>k__BackingField", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, Path.GetDirectoryName(typeof(DataModelTests).Assembly.Location));
            string project = TestData.CopyFolder("MfnrProject");
            try
            {
                // The folder case removes the SW_CONTROL schemas, so that pipeline is absent. The
                // file case strips the MF include, so the pipeline exists with no MF module. The
                // Replace needs the include text exactly as written; otherwise the file is
                // unchanged and the null check below fails.
                string path = Path.Combine(project, removed);
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
                else
                    File.WriteAllText(path, File.ReadAllText(path).Replace("<xs:include schemaLocation=\"mf_1_1_0.xsd\" />", ""));
                ModelManager.OpenProject(new FileInfo(Path.Combine(project, "project.txt")));
                var scenario = ModelManager.Root.FindScenario();
                // The null-conditional covers the case where the scenario has no SW_CONTROL
                // pipeline at all.
                Assert.Null(scenario.GetPipeline(IspPipelines.SW_CONTROL)?.GetModule(IspModules.MF));

                var tf = (TfCore.TFISPModel)scenario.GetPipeline(IspPipelines.IPE).GetModule(IspModules.TF).Model;

                Assert.Null(tf.MfModel);
            }
            finally
            {
                Directory.Delete(project, true);
            }
        }

        /// <summary>
        /// In an MFNR blend the ANR model allows up to the top of the MF frame count's range,
        /// [1, 8] in the schema, whatever the count set now.
        /// </summary>
        [Fact]
        public void MfnrBlendAnrModelAllowsTheTopOfTheMfFrameCountRange()
        {
            typeof(ModelManager).GetField("<AppPath>k__BackingField", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, Path.GetDirectoryName(typeof(DataModelTests).Assembly.Location));
            string project = TestData.CopyFolder("MfnrProject");
            try
            {
                // An ANR module beside TF: one AEC region of four passes, each with the grey and
                // colour thresholds the model ties together.
                string xsd = Path.Combine(project, "XSD", "IPE");
                // The IPE pipeline schema is rewritten to include ANR and TF, so those are the IPE
                // modules the scenario gets.
                File.WriteAllText(Path.Combine(xsd, "ipe_pipeline.xsd"), @"<xs:schema xmlns:xs=""http://www.w3.org/2001/XMLSchema"">
                    <xs:include schemaLocation=""anr_1_0_0.xsd"" /><xs:include schemaLocation=""tf_1_0_0.xsd"" /></xs:schema>");
                // Template for a group element {0} holding four int children {1} to {4}, from
                // which the two Format calls build grey_treatment and cnr.
                string group = @"<xs:element name=""{0}""><xs:complexType><xs:sequence><xs:element name=""{1}"" type=""xs:int"" /><xs:element name=""{2}"" type=""xs:int"" />
                    <xs:element name=""{3}"" type=""xs:int"" /><xs:element name=""{4}"" type=""xs:int"" /></xs:sequence></xs:complexType></xs:element>";
                string thresholds = string.Format(group, "grey_treatment", "detect_grey_condition_chromaticity_thr_low", "detect_grey_condition_chromaticity_thr_high",
                    "detect_grey_condition_y_max_derivative_thr_low", "detect_grey_condition_y_max_derivative_thr_high")
                    + string.Format(group, "cnr", "detect_color0_skin_saturation_min_y_max", "detect_color0_skin_saturation_max_y_max",
                    "detect_color0_skin_saturation_min_y_min", "detect_color0_skin_saturation_max_y_min");
                // The schema fixes exactly four pass entries in both reserve and core (minOccurs
                // and maxOccurs of 4) and allows any number of AEC regions.
                File.WriteAllText(Path.Combine(xsd, "anr_1_0_0.xsd"), @"<xs:schema xmlns:xs=""http://www.w3.org/2001/XMLSchema""><xs:element name=""anr10_ipe""><xs:complexType><xs:sequence>
                    <xs:element name=""module_version""><xs:complexType><xs:attribute name=""major_revision"" type=""xs:int"" />
                      <xs:attribute name=""minor_revision"" type=""xs:int"" /><xs:attribute name=""incr_revision"" type=""xs:int"" /></xs:complexType></xs:element>
                    <xs:element name=""chromatix_anr10_reserve""><xs:complexType><xs:sequence><xs:element name=""mod_anr10_pass_reserve_data"" minOccurs=""4"" maxOccurs=""4""><xs:complexType><xs:sequence>
                      <xs:element name=""pass_trigger"" type=""xs:string"" /><xs:element name=""pass_data""><xs:complexType /></xs:element></xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element>
                    <xs:element name=""chromatix_anr10_core""><xs:complexType><xs:sequence><xs:element name=""mod_anr10_aec_data"" maxOccurs=""unbounded""><xs:complexType><xs:sequence>
                      <xs:element name=""aec_trigger""><xs:complexType><xs:sequence><xs:element name=""gain_start"" type=""xs:float"" /><xs:element name=""gain_end"" type=""xs:float"" /></xs:sequence></xs:complexType></xs:element>
                      <xs:element name=""aec_data""><xs:complexType><xs:sequence><xs:element name=""mod_anr10_pass_data"" minOccurs=""4"" maxOccurs=""4""><xs:complexType><xs:sequence>
                        <xs:element name=""pass_trigger"" type=""xs:string"" /><xs:element name=""anr10_rgn_data""><xs:complexType><xs:sequence>" + thresholds + @"</xs:sequence></xs:complexType></xs:element>
                      </xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element>
                    </xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element></xs:schema>");
                // Both strings are built in the same pass order, so reserve and core entries line
                // up. Each core pass gets grey thresholds 1 and 2 and colour thresholds 1 to 4.
                string reserves = "", passes = "";
                foreach (string pass in new[] { "PASS_FULL", "PASS_DC4", "PASS_DC16", "PASS_DC64" })
                {
                    reserves += "<mod_anr10_pass_reserve_data><pass_trigger>" + pass + "</pass_trigger><pass_data /></mod_anr10_pass_reserve_data>";
                    passes += "<mod_anr10_pass_data><pass_trigger>" + pass + "</pass_trigger><anr10_rgn_data><grey_treatment>"
                        + "<detect_grey_condition_chromaticity_thr_low>1</detect_grey_condition_chromaticity_thr_low><detect_grey_condition_chromaticity_thr_high>2</detect_grey_condition_chromaticity_thr_high>"
                        + "<detect_grey_condition_y_max_derivative_thr_low>1</detect_grey_condition_y_max_derivative_thr_low><detect_grey_condition_y_max_derivative_thr_high>2</detect_grey_condition_y_max_derivative_thr_high>"
                        + "</grey_treatment><cnr><detect_color0_skin_saturation_min_y_max>1</detect_color0_skin_saturation_min_y_max><detect_color0_skin_saturation_max_y_max>2</detect_color0_skin_saturation_max_y_max>"
                        + "<detect_color0_skin_saturation_min_y_min>3</detect_color0_skin_saturation_min_y_min><detect_color0_skin_saturation_max_y_min>4</detect_color0_skin_saturation_max_y_min></cnr></anr10_rgn_data></mod_anr10_pass_data>";
                }
                // The XML is placed in the MFNRBlend scenario of the default sensor, with one AEC
                // region spanning gains 1 to 8.
                File.WriteAllText(Path.Combine(project, "Scenario.Default", "Sensor.0", "Scenario.MFNRBlend", "XML", "IPE", "anr10_ipe.xml"), @"<anr10_ipe>
                    <module_version major_revision=""1"" minor_revision=""0"" incr_revision=""0"" />
                    <chromatix_anr10_reserve>" + reserves + @"</chromatix_anr10_reserve><chromatix_anr10_core><mod_anr10_aec_data>
                    <aec_trigger><gain_start>1</gain_start><gain_end>8</gain_end></aec_trigger><aec_data>" + passes + "</aec_data></mod_anr10_aec_data></chromatix_anr10_core></anr10_ipe>");
                ModelManager.OpenProject(new FileInfo(Path.Combine(project, "project.txt")));

                var anr = (AnrCore.ANRISPModel)ModelManager.Root.FindScenario().GetPipeline(IspPipelines.IPE).GetModule(IspModules.ANR).Model;

                // Expected 8 differs from the 3 frames the copied project sets, so the maximum
                // must come from the range rather than the current count.
                Assert.Equal(8, anr.NumOfFramesMax);
            }
            finally
            {
                Directory.Delete(project, true);
            }
        }

        /// <summary>
        /// ICA's file in a scenario is named as the framework exports it, by the module's version:
        /// "ica30_ipe_module1.xml" for ICA 3.0; the model the ICA loader makes reads its grid-valid
        /// flags from that file.
        /// </summary>
        [Fact]
        public void IcaModelReadsTheModule1FileOfItsVersion()
        {
            typeof(ModelManager).GetField("<AppPath>k__BackingField", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, Path.GetDirectoryName(typeof(DataModelTests).Assembly.Location));
            // This project is written from scratch in a GUID-named temp folder. project.txt names
            // the ISP and the Default|Sensor.0 scenario, and the sensor data is copied from
            // DataModelProject.
            string project = Path.Combine(Path.GetTempPath(), "IcaProject_" + Guid.NewGuid().ToString("N"));
            string xsd = Path.Combine(project, "XSD", "IPE"), sensor = Path.Combine(project, "Scenario.Default", "Sensor.0");
            Directory.CreateDirectory(xsd);
            Directory.CreateDirectory(Path.Combine(project, "XML"));
            Directory.CreateDirectory(Path.Combine(sensor, "XML", "IPE"));
            File.Copy(TestData.Path("DataModelProject/Scenario.Default/Sensor.0/sensorData.xml"), Path.Combine(sensor, "sensorData.xml"));
            File.WriteAllText(Path.Combine(project, "project.txt"), "ISPName=Spectra480\nCurrentProjectScenarioName=Default|Sensor.0\n");
            const string schema = @"<xs:schema xmlns:xs=""http://www.w3.org/2001/XMLSchema"">";
            // The schema file takes the version name ica_3_0_0.xsd, while its root element and the
            // XML file carry the module1 name under test.
            File.WriteAllText(Path.Combine(xsd, "ipe_pipeline.xsd"), schema + @"<xs:include schemaLocation=""ica_3_0_0.xsd"" /></xs:schema>");
            File.WriteAllText(Path.Combine(xsd, "ica_3_0_0.xsd"), schema + @"<xs:element name=""ica30_ipe_module1""><xs:complexType><xs:sequence>
                <xs:element name=""module_version""><xs:complexType><xs:attribute name=""major_revision"" type=""xs:int"" />
                  <xs:attribute name=""minor_revision"" type=""xs:int"" /><xs:attribute name=""incr_revision"" type=""xs:int"" /></xs:complexType></xs:element>
                <xs:element name=""chromatix_ica30_reserve""><xs:complexType><xs:sequence>
                  <xs:element name=""ld_i2u_grid_valid"" type=""xs:int"" /><xs:element name=""ld_u2i_grid_valid"" type=""xs:int"" />
                </xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element></xs:schema>");
            // Both grid-valid flags are set to 1 in the reserve.
            File.WriteAllText(Path.Combine(sensor, "XML", "IPE", "ica30_ipe_module1.xml"), @"<ica30_ipe_module1>
                <module_version major_revision=""3"" minor_revision=""0"" incr_revision=""0"" /><chromatix_ica30_reserve>
                <ld_i2u_grid_valid>1</ld_i2u_grid_valid><ld_u2i_grid_valid>1</ld_u2i_grid_valid>
                </chromatix_ica30_reserve></ica30_ipe_module1>");
            try
            {
                ModelManager.OpenProject(new FileInfo(Path.Combine(project, "project.txt")));
                var ica = ModelManager.Root.FindScenario().GetPipeline(IspPipelines.IPE).GetModule(IspModules.ICA);

                // ICAValid comes out true from the flags read in the module1 file.
                Assert.True(((IcaCore.ICAISPModel)ica.Model).ICAValid);
            }
            finally
            {
                Directory.Delete(project, true);
            }
        }
    }
}
