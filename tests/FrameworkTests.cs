using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using ChromatixFramework;
using ChromatixFramework.AWBSimulation;
using ChromatixFramework.ImagePool;
using ChromatixFrameworkIPE.SimulatorResults;
using RalnoZa;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests that build on ConfigManager, the image pool, the simulator result reader and the AWB
    /// rich API file, each through its public entry point.
    /// </summary>
    public class FrameworkTests
    {
        [Fact]
        public void ConfigManagerReadsTargetsModesAndTopLevelSchemas()
        {
            // Initialize sets the instance that every later ConfigManager.Instance call reads.
            ConfigManager.Initialize(TestData.Path("Config/ChromatixConfig.xml"), TestData.Path("Config/ChromatixOptions.xml"));
            ConfigManager config = ConfigManager.Instance;

            Assert.Equal("Spectra480", config.GetSpectraName("kona"));
            Assert.Equal(2, config.GetTargets().Length);
            SpectraTargetConfig target = config.GetTargetCfg("kona", "Bayer");
            Assert.Equal(2, target.GetISPMode("snapshot").Pipelines.Count);
            Assert.Equal("ipe_pipeline.xsd", target.GetTopLevelXSDFile("IPE"));
            // Mode names are matched as written, so "Video" finds no mode here.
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
                // On Windows this writes the same file as the next line. Elsewhere it writes a
                // separate file beside root whose name holds a backslash, the one the manager
                // checks for.
                saved.Save(poolFile);
                // This copy inside the project folder is the one read through the URI.
                saved.Save(Path.Combine(root, ImagePoolManager.ImagePoolFileName));

                IImagePool pool = ImagePoolManager.GetInstance(root);

                // The images come back in the saved order, most recent first, and are not
                // re-sorted.
                Assert.Equal(new[] { "c.raw", "b.raw", "a.raw" }, pool.GetImages("Default", "LSC", 0));
            }
            finally
            {
                // Off Windows this file lies outside root, so the folder delete below does not
                // remove it.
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
            public SimulatorData Read(string module, string folder, string prefix, DirectoryInfo target, YCbCrDCImageReaderInfo info, int passes, int frames)
            {
                // ProcessResult is protected, so this subclass only passes the arguments through.
                return ProcessResult(module, folder, prefix, target, info, passes, frames);
            }
        }

        /// <summary>
        /// Writes one frame as 16-bit words: a luma plane of (i + seed) % 1024, then one
        /// interleaved Cb/Cr pair for each 2 x 2 block. For 64 x 48 that is 3072 luma words and 768
        /// pairs, 9216 bytes.
        /// </summary>
        static void WriteNv12Frame(string path, int width, int height, int seed)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                for (int i = 0; i < width * height; i++)
                    writer.Write((ushort)((i + seed) % 1024));
                for (int i = 0; i < width / 2 * (height / 2); i++)
                {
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
                for (int frame = 0; frame < 2; frame++)
                    WriteNv12Frame(Path.Combine(simulator.FullName, "img" + frame + "_IPE_ANR_Output_64_48_PASS0.yuv"), 64, 48, frame);
                YCbCrDCImageReaderInfo info = new YCbCrDCImageReaderInfo(ImageDataFormat.YCbCr420, YCbCrImageReaderInfo.LayoutFormat.Semi_Planar, 64, 48, 10);

                SimulatorData data = new SimulatorOutputReader().Read("ANR", simulator.FullName, "img", target, info, 1, 2);

                ChromatixYuvImage image = data.GetImage(0);
                // One entry per frame, as two frames were written.
                Assert.Equal(2, image.Length);
                // Frame 1 has seed 1, so luma word 5 is (5 + 1) % 1024 = 6, and its second chroma
                // word is 300 + 1 = 301.
                Assert.Equal(6, image[1].Ch0Data[5]);
                Assert.Equal(301, image[1].Ch2Data[0]);

                XElement saved = new XElement("Result");
                // Save adds a SimulatorData element under the given element. ProcessedData reopens
                // it against the same root.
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
        /// The AWB rich API file is written with point decimals; a machine whose culture writes
        /// decimals with a comma reads the same values.
        /// </summary>
        [Fact]
        public void AwbRichApiFileIsReadAlikeUnderACommaDecimalCulture()
        {
            string file = Path.Combine(Path.GetTempPath(), "FrameworkTests_" + Guid.NewGuid().ToString("N") + ".xml");
            // The culture is kept so the finally block can give the thread back its own culture
            // for later tests.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                File.WriteAllText(file, "<AWBExtensionParamData><ExternalInfo><ExternalTriggerData><input>0.25</input></ExternalTriggerData></ExternalInfo>" +
                    "<CustomizedSAInfo><SACount>1</SACount><SAData><confidence>0.5</confidence><weight>0.75</weight>" +
                    "<SAID><moduleID>1</moduleID><subModuleID>2</subModuleID></SAID><decisionPoint><rg>0.625</rg><bg>1.5</bg></decisionPoint></SAData></CustomizedSAInfo></AWBExtensionParamData>");
                // The culture changes only after the file is written, so the file still holds
                // point decimals. The constructor then parses under a comma-decimal culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

                AWBRichAPIWrapper data = new AWBRichAPIWrapper(file);

                // Every expected value is a power-of-two fraction that a float holds exactly, so
                // exact equality is sound.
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
    }
}
