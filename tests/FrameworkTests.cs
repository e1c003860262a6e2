/*
 * Tests for the framework's configuration manager, image pool, simulator result reader and
 * simulation configuration classes. Several of these classes need the framework's main WPF object
 * in their constructor or Init, so the tests build them bare and set their private fields,
 * m_streamParam and m_metaParam, through reflection. The JPG host's private
 * GetRichAPIConfiguration is also invoked through reflection, so these names must change together
 * with the classes. Each test works under a GUID-named temporary path that a finally block
 * removes, and the culture test restores the thread's culture.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using ChromatixFramework;
using ChromatixFramework.AWBSimulation;
using ChromatixFramework.ImagePool;
using ChromatixFramework.Simulation;
using ChromatixFrameworkIPE.SimulatorResults;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void ConfigManagerReadsTargetsModesAndTopLevelSchemas()
        {
            // Instance is read only after Initialize has loaded both the configuration file and
            // the options file.
            ConfigManager.Initialize(TestData.Path("Config/ChromatixConfig.xml"), TestData.Path("Config/ChromatixOptions.xml"));
            ConfigManager config = ConfigManager.Instance;

            Assert.Equal("Spectra480", config.GetSpectraName("kona"));
            // The test configuration defines exactly two targets.
            Assert.Equal(2, config.GetTargets().Length);
            SpectraTargetConfig target = config.GetTargetCfg("kona", "Bayer");
            // Two pipelines are defined for the snapshot mode of the kona Bayer target.
            Assert.Equal(2, target.GetISPMode("snapshot").Pipelines.Count);
            Assert.Equal("ipe_pipeline.xsd", target.GetTopLevelXSDFile("IPE"));
            // A mode that the target does not define gives null rather than an exception.
            Assert.Null(target.GetISPMode("Video"));
        }
    
        [Fact]
        public void ImagePoolKeepsTheSavedOrderWhenTheProjectIsOpened()
        {
            string root = Path.Combine(Path.GetTempPath(), "FrameworkTests_" + Guid.NewGuid().ToString("N"));
            // The manager names the file project folder, backslash, file name; under Mono it checks
            // that name but reads the file through a URI, where the backslash separates folders.
            string poolFile = root + "\\" + ImagePoolManager.ImagePoolFileName;
            try
            {
                Directory.CreateDirectory(root);
                // As the pool saves a region: the most recently used image first.
                XElement saved = new XElement("ImagePool",
                    new XElement("Usage_0",
                        new XElement("ScenarioName", "Default"),
                        new XElement("BlockName", "LSC"),
                        new XElement("RegionIdx_0",
                            new XElement("Image_0", "c.raw"),
                            new XElement("Image_1", "b.raw"),
                            new XElement("Image_2", "a.raw"))));
                // On Windows this line and the next write the same file; on other systems this one
                // is a single file whose name contains a backslash, and the next one is the file
                // inside the folder.
                saved.Save(poolFile);
                saved.Save(Path.Combine(root, ImagePoolManager.ImagePoolFileName));

                // GetInstance reads the pool file from the project folder given as root.
                IImagePool pool = ImagePoolManager.GetInstance(root);

                // The images come back as c, b, a, the order of Image_0 to Image_2 in the saved
                // file, so loading does not re-sort them.
                Assert.Equal(new[] { "c.raw", "b.raw", "a.raw" }, pool.GetImages("Default", "LSC", 0));
            }
            finally
            {
                // Deleted on its own because on other systems this path is a separate file beside
                // the root folder, not inside it.
                File.Delete(poolFile);
                Directory.Delete(root, true);
            }
        }

        /// <summary>
        /// The simulator output files of a module are read through the protected reader of the
        /// results classes, as the IPE modules read them.
        /// </summary>
        class SimulatorOutputReader : SimulatorResultItemOutput
        {
            /// <summary>
            /// Only forwards its arguments to the protected ProcessResult, which the test could not
            /// call otherwise.
            /// </summary>
            public SimulatorData Read(string module, string folder, string prefix, DirectoryInfo target, YCbCrDCImageReaderInfo info, int passes, int frames)
            {
                return ProcessResult(module, folder, prefix, target, info, passes, frames);
            }
        }

        /// <summary>
        /// Writes one 4:2:0 semi-planar frame of 16-bit words: first width*height luma samples,
        /// then one pair of chroma words for each 2x2 block; for 64x48 that is 3072 luma words and
        /// 768 pairs.
        /// </summary>
        static void WriteNv12Frame(string path, int width, int height, int seed)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                // Luma values stay below 1024, which is within 10 bits; with seed 1, sample 5 is
                // (5 + 1) % 1024 = 6, the value checked below.
                for (int i = 0; i < width * height; i++)
                    writer.Write((ushort)((i + seed) % 1024));
                for (int i = 0; i < width / 2 * (height / 2); i++)
                {
                    // The first word of each pair is always 512, and the second is 300 + seed, so
                    // frame 1 writes 301.
                    writer.Write((ushort)512);
                    writer.Write((ushort)(300 + seed));
                }
            }
        }

        [Fact]
        public void SimulatorResultIsReadBackAndSavedForTheProject()
        {
            string root = Path.Combine(Path.GetTempPath(), "FrameworkTests_" + Guid.NewGuid().ToString("N"));
            try
            {
                DirectoryInfo simulator = Directory.CreateDirectory(Path.Combine(root, "sim"));
                DirectoryInfo target = Directory.CreateDirectory(Path.Combine(root, "target"));
                // The file names carry the prefix img, the module ANR, the size 64x48 and pass 0,
                // the same values that Read is given below; the seed is the frame number.
                for (int frame = 0; frame < 2; frame++)
                    WriteNv12Frame(Path.Combine(simulator.FullName, "img" + frame + "_IPE_ANR_Output_64_48_PASS0.yuv"), 64, 48, frame);
                // 10-bit, semi-planar 4:2:0 at 64x48, matching what WriteNv12Frame writes.
                YCbCrDCImageReaderInfo info = new YCbCrDCImageReaderInfo(ImageDataFormat.YCbCr420, YCbCrImageReaderInfo.LayoutFormat.Semi_Planar, 64, 48, 10);

                // One pass and two frames, the number of files written above.
                SimulatorData data = new SimulatorOutputReader().Read("ANR", simulator.FullName, "img", target, info, 1, 2);

                ChromatixYuvImage image = data.GetImage(0);
                Assert.Equal(2, image.Length);
                // Frame 1 is read back with luma sample 5 equal to 6 and with 301, its
                // seed-dependent chroma word, as the first Ch2 value.
                Assert.Equal(6, image[1].Ch0Data[5]);
                Assert.Equal(301, image[1].Ch2Data[0]);

                XElement saved = new XElement("Result");
                // Save adds a SimulatorData element under the given element, which ProcessedData
                // then reads back with the same root folder.
                data.Save(saved, root);
                ChromatixYuvImage reloaded = new ProcessedData(saved.Element("SimulatorData"), root).GetImage(0);
                Assert.Equal(image[1].Ch0Data, reloaded[1].Ch0Data);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        /// <summary>
        /// One configuration of the simulator stand-in's default parameters, as the framework loads
        /// them for a run.
        /// </summary>
        static Parameter SimulatorConfig(string name)
        {
            // Climbs four folders up from the test assembly's folder to reach the simulator
            // configuration; if the build output moves to a different depth, this path breaks.
            string file = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(FrameworkTests).Assembly.Location),
                                           "..", "..", "..", "..", "stubs", "ChromatixSimulator", "Config", "XML", "simulator_config.xml"));
            // Array.Find gives null when no top-level parameter has the requested name.
            return Array.Find(ParameterFile.LoadXML(null, file, null, new ErrorList(), null), param => param.Name == name);
        }

        /// <summary>
        /// A semi-planar frame tells the simulator its chroma order: NV12 holds Cb before Cr (1),
        /// NV21 Cr before Cb (2).
        /// </summary>
        [Theory]
        [InlineData(".nv12", 1)]
        [InlineData(".nv21", 2)]
        public void StreamConfigNamesTheChromaOrderOfASemiPlanarFrame(string extension, int yuvFormatType)
        {
            // The extension is what tells the two cases apart, since the image is loaded with
            // ImageDataFormat.Auto.
            string file = Path.Combine(Path.GetTempPath(), "FrameworkTests_" + Guid.NewGuid().ToString("N") + extension);
            try
            {
                // A 4x2 frame at 8 bits needs 4*2 = 8 luma bytes plus half as many chroma bytes,
                // 12 in all.
                File.WriteAllBytes(file, new byte[4 * 2 * 3 / 2]);
                ChromatixImage image = ChromatixImage.Load(file, new SensorData(false, 4, 2, 8), ImageDataFormat.Auto, false);
                Parameter stream = SimulatorConfig("StreamConfig");
                // Built without its sensor defaults, which need the framework's main object (WPF).
                SimulationStreamConfig config = new SimulationStreamConfig(null);
                // With the private m_streamParam set, UpdateYUVFormatType writes into this tree,
                // which the assert below reads.
                typeof(SimulationStreamConfig).GetField("m_streamParam", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(config, stream);

                config.UpdateYUVFormatType(image);

                // The value is converted with Convert.ToInt32, so the comparison does not depend
                // on the numeric type stored in the parameter.
                Assert.Equal(yuvFormatType, Convert.ToInt32(stream.Find("yuvformattype").Value));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The JPG simulation reads a sim config that has no AWB rich API setting, or an Enable
        /// that is not a number, as the extension being off.
        /// </summary>
        [Theory]
        [InlineData("<JPEGSimulationConfig><ApplyWB>1</ApplyWB></JPEGSimulationConfig>")]
        [InlineData("<JPEGSimulationConfig><AWBRichAPIExtension><Enable>on</Enable><Source>1</Source></AWBRichAPIExtension></JPEGSimulationConfig>")]
        public void JpgSimulationReadsASimConfigWithoutARichApiSetting(string simConfig)
        {
            string file = Path.Combine(Path.GetTempPath(), "FrameworkTests_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                File.WriteAllText(file, simConfig);
                // The private method is looked up by name; renaming it in JPGSimulationHost makes
                // read null and the Invoke call fail.
                MethodInfo read = typeof(JPGSimulationHost).GetMethod("GetRichAPIConfiguration", BindingFlags.NonPublic | BindingFlags.Instance);

                // The arguments are the sim config path and an image name; the first case has no
                // AWBRichAPIExtension element, and the second has an Enable that is not a number.
                AWBRichAPIConfiguration config = (AWBRichAPIConfiguration)read.Invoke(new JPGSimulationHost("kona", "Bayer", null), new object[] { file, "a.jpg" });

                Assert.False(config.Enable);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The AWB rich API file is written with point decimals; a machine whose culture writes
        /// decimals with a comma reads the same values.
        /// </summary>
        [Fact]
        public void AwbRichApiFileIsReadAlikeUnderACommaDecimalCulture()
        {
            string file = Path.Combine(Path.GetTempPath(), "FrameworkTests_" + Guid.NewGuid().ToString("N") + ".xml");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The values 0.25, 0.5, 0.75, 0.625 and 1.5 all have an exact float form, so the
                // exact Assert.Equal checks below are sound.
                File.WriteAllText(file, "<AWBExtensionParamData><ExternalInfo><ExternalTriggerData><input>0.25</input></ExternalTriggerData></ExternalInfo>" +
                    "<CustomizedSAInfo><SACount>1</SACount><SAData><confidence>0.5</confidence><weight>0.75</weight>" +
                    "<SAID><moduleID>1</moduleID><subModuleID>2</subModuleID></SAID><decisionPoint><rg>0.625</rg><bg>1.5</bg></decisionPoint></SAData></CustomizedSAInfo></AWBExtensionParamData>");
                // The culture is switched only after the file is written, so only the reading runs
                // under the comma culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

                AWBRichAPIWrapper data = new AWBRichAPIWrapper(file);

                // Each value arrives as the first element of its array in the wrapper.
                Assert.Equal(0.25f, data.ExternalTriggerData.inputData[0]);
                Assert.Equal(0.5f, data.CustomizedSAData.confidence[0]);
                Assert.Equal(0.75f, data.CustomizedSAData.weight[0]);
                Assert.Equal(0.625f, data.CustomizedSAData.decisionPoint[0].rg);
                Assert.Equal(1.5f, data.CustomizedSAData.decisionPoint[0].bg);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
            }
        }

        /// <summary>
        /// A metadata configuration loaded from files written to a temporary folder: the given
        /// schema fields and their values, and no other names.
        /// </summary>
        static Parameter LoadMetaConfig(string fields, string values)
        {
            // The XSD and XML subfolders let the relative schema location ../XSD/meta.xsd in the
            // XML resolve.
            string folder = Path.Combine(Path.GetTempPath(), "FrameworkTests_" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(Path.Combine(folder, "XSD"));
                Directory.CreateDirectory(Path.Combine(folder, "XML"));
                // The schema always declares module_version with an int major_revision, followed
                // in sequence by the fields passed in.
                File.WriteAllText(Path.Combine(folder, "XSD", "meta.xsd"), "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='MetaConfig'><xs:complexType><xs:sequence>" +
                    "<xs:element name='module_version'><xs:complexType><xs:attribute name='major_revision' type='xs:int'/></xs:complexType></xs:element>" +
                    fields + "</xs:sequence></xs:complexType></xs:element></xs:schema>");
                File.WriteAllText(Path.Combine(folder, "XML", "meta.xml"), "<MetaConfig xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xsi:noNamespaceSchemaLocation='../XSD/meta.xsd'>" +
                    "<module_version major_revision='1'/>" + values + "</MetaConfig>");
                ErrorList errors = new ErrorList();
                Parameter[] modules = ParameterFile.LoadXML(null, Path.Combine(folder, "XML", "meta.xml"), null, errors, null);
                Assert.Empty(errors);
                // The folder is removed in finally once loading returns, and the callers use the
                // returned tree afterwards.
                return modules[0];
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A metadata configuration over the given tree, built without its Init, which needs the
        /// framework's main object (WPF).
        /// </summary>
        static SimulationMetadataConfig MetaConfigOver(Parameter meta)
        {
            // GetUninitializedObject runs no constructor, so every field keeps its default and
            // only m_metaParam is set next.
            SimulationMetadataConfig config = (SimulationMetadataConfig)FormatterServices.GetUninitializedObject(typeof(SimulationMetadataConfig));
            typeof(SimulationMetadataConfig).GetField("m_metaParam", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(config, meta);
            return config;
        }

        /// <summary>
        /// A metadata configuration whose tree lacks the HDR mode and the other whole-number entries
        /// reads those entries as 0.
        /// </summary>
        [Fact]
        public void MetaConfigWithoutTheWholeNumberEntriesReadsThemAsZero()
        {
            // The tree holds only CCT, so HDRMode, the HDR Zrec entries and NumOfLed are all
            // missing from it.
            SimulationMetadataConfig config = MetaConfigOver(LoadMetaConfig("<xs:element name='CCT' type='xs:float'/>", "<CCT>4000</CCT>"));

            Assert.Equal(4000f, config.CCT);
            Assert.Equal(0u, config.HDRMode);
            Assert.Equal(0u, config.HDRZrecSel);
            Assert.Equal(0u, config.HDRZrecPattern);
            Assert.Equal(0u, config.HDRZrecFirstRBExp);
            Assert.Equal(0u, config.NumOfLed);
        }

        /// <summary>
        /// The LED sensitivity and index ratios, held as fractions, read back as they were set.
        /// </summary>
        [Fact]
        public void MetaConfigReadsTheLedValuesWithTheirFractions()
        {
            SimulationMetadataConfig config = MetaConfigOver(LoadMetaConfig(
                "<xs:element name='LEDSensitivity' type='xs:float'/><xs:element name='Led1IdxRatio' type='xs:float'/><xs:element name='Led2IdxRatio' type='xs:float'/>",
                "<LEDSensitivity>1</LEDSensitivity><Led1IdxRatio>1</Led1IdxRatio><Led2IdxRatio>1</Led2IdxRatio>"));

            // 0.25 and 0.75 would read back as whole numbers if they were rounded, so these values
            // show that the fractions survive a set and a get.
            config.LEDSensitivity = 1.5f;
            config.Led1IdxRatio = 0.25f;
            config.Led2IdxRatio = 0.75f;

            Assert.Equal(1.5f, config.LEDSensitivity);
            Assert.Equal(0.25f, config.Led1IdxRatio);
            Assert.Equal(0.75f, config.Led2IdxRatio);
        }

        /// <summary>
        /// A JPEG whose AEC metadata holds the exposure gains gives the sensitivity and gain ratios
        /// to the short exposure when it also holds the exposure times, and leaves them as they
        /// were, with the DRC gain, when it does not.
        /// </summary>
        [Theory]
        [InlineData("", 2f, 3f)]
        [InlineData("<Field Name=\"Exposure Times\"><Item Value=\"50\"/><Item Value=\"200\"/><Item Value=\"400\"/></Field>", 8f, 32f)]
        public void MetaFromAJpegTakesTheExposureRatiosOnlyWithTheirTimes(string times, float sensitivityRatio, float gainRatio)
        {
            string file = Path.Combine(Path.GetTempPath(), "FrameworkTests_" + Guid.NewGuid().ToString("N") + ".jpg");
            try
            {
                // An 8x8 blank bitmap saved as JPEG gives a real JPEG file for ChromatixImage to
                // load.
                using (Bitmap bitmap = new Bitmap(8, 8))
                    bitmap.Save(file, ImageFormat.Jpeg);
                ChromatixImage image = ChromatixImage.Load(file, null, ImageDataFormat.Auto, false);
                // The AEC Arbitration section always holds the gains 2, 4 and 8, and holds the
                // exposure times only in the second case.
                image.GetFirstChromatixImageData().SetMetadata(Encoding.UTF8.GetBytes("<XMLMetadata><Section Name=\"AEC Arbitration\">" + times +
                    "<Field Name=\"Exposure Gains\"><Item Value=\"2\"/><Item Value=\"4\"/><Item Value=\"8\"/></Field></Section></XMLMetadata>"));
                SimulationMetadataConfig config = MetaConfigOver(LoadMetaConfig(
                    "<xs:element name='ExpSensitivityRatio' type='xs:float'/><xs:element name='ExpGainRatio' type='xs:float'/><xs:element name='DrcGain' type='xs:float'/>",
                    "<ExpSensitivityRatio>2</ExpSensitivityRatio><ExpGainRatio>3</ExpGainRatio><DrcGain>1</DrcGain>"));

                config.SetMetaFromJpeg(image);

                // In the second case the expected 8 and 32 equal 200*4 and 400*8 divided by 50*2;
                // in the first case the loaded 2 and 3 are kept.
                Assert.Equal(sensitivityRatio, config.ExpSensitivityRatio);
                Assert.Equal(gainRatio, config.ExpGainRatio);
                // The DRC gain stays at the loaded 1 in both cases.
                Assert.Equal(1f, config.DRCGain);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
