/*
 * Tests that drive the AF, command-line and AWB extension modules from test data files. The PD
 * tests load a pdconfig into a default ParameterSet and wrap it in camxpdafconfig100. They call
 * Compile on an AFPDLibPatternCompiler before reading its output size or writing its hardware
 * patterns into a PD library tree loaded from pdlib.xml. Tests that change an input first copy the
 * AF folder, edit the copy by plain string replacement and delete it in a finally block, so the
 * shared test data stays as it is. The AWB tests copy the embedded configuration template to a
 * temporary file, let a generator write into it, then reload it through the parser factory.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using ChromatixExtension.Modules;
using ChromatixExtension.Modules.InitialTuningV2;
using RalnoZa;
using Xunit;
using ImageData = ChromatixExtension.Modules.InitialTuningV2.ImageData;

namespace Tests
{
    public class ExtensionModuleTests
    {
        /// <summary>
        /// The AF module's PD library job: the sensor's 2PD pattern is compiled and written into
        /// the hardware pattern parameters.
        /// </summary>
        [Fact]
        public void PdPatternCompilesIntoHardwarePatterns()
        {
            // Collects the problems reported by LoadXML below; it is checked empty right after
            // loading, so a malformed library fails there and not in the pattern asserts.
            ErrorList errors = new ErrorList();
            ParameterSet configuration = ParameterSet.GetDefault(ParameterConfig.Default);
            // Load reports success as a bool; asserting it stops the test at a bad input file
            // rather than later at the compiler.
            Assert.True(configuration.Load(new[] { TestData.Path(Path.Combine("AF", "pdconfig.xml")) }));
            AFPDLibPatternCompiler compiler = new AFPDLibPatternCompiler(new camxpdafconfig100(configuration));

            // The output size and the hardware patterns below are only read after this call.
            compiler.Compile();

            uint width, height;
            compiler.GetOutputValues(out width, out height);
            // Comparing both values as one array checks width 8 and height 6 together and shows
            // both on a failure.
            Assert.Equal(new uint[] { 8, 6 }, new[] { width, height });
            // LoadXML returns an array of top-level parameters; the first one is the library tree
            // that the patterns are written into.
            Parameter library = ParameterFile.LoadXML(null, TestData.Path(Path.Combine("AF", "pdlib.xml")), null, errors, null)[0];
            Assert.Empty(errors);
            // The patterns are then read back through an afpdlibelements900 binding over the same
            // tree, so the asserts see what this call wrote into it.
            Assert.True(compiler.UpdateHWPatternParameters(library));
            var patterns = new afpdlibelements900(library).PDLibTypeClass;
            Assert.Equal(3u, (uint)patterns.hardwarePatternCount);
            var separator = patterns.hardwarePattern[0].pixelSeparator;
            // Left pixels of the first pattern's separator sit at the even positions 0, 2, 4 and
            // 6, and its first right pixel sits at 1.
            Assert.Equal(new[] { 0u, 2u, 4u, 6u }, new[] { (uint)separator.L_map[0], (uint)separator.L_map[1], (uint)separator.L_map[2], (uint)separator.L_map[3] });
            Assert.Equal(1u, (uint)separator.R_map[0]);
        }

        /// <summary>
        /// The same job on a PD library whose schema has no extension parameters: the library binds
        /// with none and takes the hardware patterns.
        /// </summary>
        [Fact]
        public void PdPatternCompilesIntoALibraryWithoutExtensionParams()
        {
            // CopyFolder gives a fresh copy of the AF data; only the copy is edited, and the
            // finally block removes it.
            string folder = TestData.CopyFolder("AF");
            try
            {
                string xsd = Path.Combine(folder, "pdlib.xsd"), xml = Path.Combine(folder, "pdlib.xml");
                // The element is removed from both the schema and the XML, so the edited library
                // still agrees with its edited schema.
                File.WriteAllText(xsd, File.ReadAllText(xsd).Replace("<xs:element name=\"extensionParam\" type=\"extensionParamType\" minOccurs=\"1\" maxOccurs=\"4\"/>", ""));
                File.WriteAllText(xml, File.ReadAllText(xml).Replace("<extensionParam><data>0</data></extensionParam>", ""));
                ParameterSet configuration = ParameterSet.GetDefault(ParameterConfig.Default);
                Assert.True(configuration.Load(new[] { Path.Combine(folder, "pdconfig.xml") }));
                AFPDLibPatternCompiler compiler = new AFPDLibPatternCompiler(new camxpdafconfig100(configuration));
                compiler.Compile();
                ErrorList errors = new ErrorList();
                // Loaded from the edited copy, not through TestData.Path, so the library binds to
                // the schema without extension parameters.
                Parameter library = ParameterFile.LoadXML(null, xml, null, errors, null)[0];
                Assert.Empty(errors);

                Assert.True(compiler.UpdateHWPatternParameters(library));

                // Find gives null here, which shows the bound library carries no extensionParam at
                // all.
                Assert.Null(library.Find("extensionParam"));
                // The library still receives the same three hardware patterns as the unedited one.
                Assert.Equal(3, library.Find("hardwarePattern").Count);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The same job on a PDType3 mode: the buffer layout is packed from the native block, whose
        /// rows hold left and right pixels side by side (L R L R), so each packed row holds all four.
        /// </summary>
        [Fact]
        public void PdType3BufferPacksLeftAndRightPixelsOfTheSameRow()
        {
            string folder = TestData.CopyFolder("AF");
            try
            {
                string xml = Path.Combine(folder, "pdconfig.xml");
                // Only the PD type changes; the rest of pdconfig stays the same, so any difference
                // in the buffer comes from the type alone.
                File.WriteAllText(xml, File.ReadAllText(xml).Replace("<PDType>PDType2PD</PDType>", "<PDType>PDType3</PDType>"));
                ParameterSet configuration = ParameterSet.GetDefault(ParameterConfig.Default);
                Assert.True(configuration.Load(new[] { xml }));

                // The buffer layout of mode index 0 is read straight from the configuration data,
                // without the compiler.
                BufferPattern buffer = new camxpdafconfig100(configuration).GetBufferPattern(0);

                // A packed buffer 4 wide and 2 high holds four pixels per row, two left and two
                // right.
                Assert.Equal(new uint[] { 4, 2 }, new[] { buffer.Width, buffer.Height });
                // Both rows repeat left X positions 0, 2 and right X positions 1, 3, which is the
                // L R L R order of the native row.
                Assert.Equal(new uint[] { 0, 2, 0, 2 }, buffer.LPixel.ConvertAll(p => p.X).ToArray());
                Assert.Equal(new uint[] { 1, 3, 1, 3 }, buffer.RPixel.ConvertAll(p => p.X).ToArray());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The same job on a pattern whose left columns 1 and 3 resample from right to left over an
        /// even PS width: the last, odd column has no right neighbour and keeps its own value, so
        /// every resampler instruction holds four source points.
        /// </summary>
        [Fact]
        public void PdResamplerGivesTheLastOddColumnItsOwnSourcePoints()
        {
            string folder = TestData.CopyFolder("AF");
            try
            {
                string xml = Path.Combine(folder, "pdconfig.xml");
                // The trailing "<" anchors each match to a whole value, so only the coordinates 5
                // and 6 become 3 and 4, and a value such as 50 stays as it is.
                File.WriteAllText(xml, File.ReadAllText(xml).Replace("<PDXCoordinate>5<", "<PDXCoordinate>3<").Replace("<PDXCoordinate>6<", "<PDXCoordinate>4<"));
                ParameterSet configuration = ParameterSet.GetDefault(ParameterConfig.Default);
                Assert.True(configuration.Load(new[] { xml }));
                camxpdafconfig100 data = new camxpdafconfig100(configuration);
                // The edited pattern must give horizontal resample direction 1 before the
                // resampler output means anything.
                Assert.Equal(1, data.HoriResampleDir);
                AFPDLibPatternCompiler compiler = new AFPDLibPatternCompiler(data);
                compiler.Compile();
                ErrorList errors = new ErrorList();
                Parameter library = ParameterFile.LoadXML(null, Path.Combine(folder, "pdlib.xml"), null, errors, null)[0];

                Assert.True(compiler.UpdateHWPatternParameters(library));

                var resampler = new afpdlibelements900(library).PDLibTypeClass.hardwarePattern[0].resampler;
                Assert.Equal(2, resampler.outputBlockWidth);
                // Instruction 1 carries eight S entries; the next line checks that the first four
                // alternate 1, 0, 1, 0.
                Assert.Equal(8u, (uint)resampler.instructions[1].S.Count);
                Assert.Equal(new[] { 1, 0, 1, 0 }, new int[] { resampler.instructions[1].S[0], resampler.instructions[1].S[1], resampler.instructions[1].S[2], resampler.instructions[1].S[3] });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CommandLineAssistantQuotesPathsAndChecksImageExtensions()
        {
            // Surrounding spaces are trimmed, and a path that contains a space comes back wrapped
            // in double quotes.
            Assert.Equal("\"C:\\a b\\awb.dll\"", CommandLineAssistant.TextBoxUserInputVerifier.CheckForSpaces(" C:\\a b\\awb.dll "));
            // Verify returns without throwing for img.JPEG, so the upper-case JPEG name is
            // accepted for the jpg type.
            CommandLineAssistant.TextBoxUserInputVerifier.Verify(new CommandLineAssistant.TextBoxArgs("img.JPEG", "JPEG Image", "jpg", "no image"));
            // Assert.Throws matches the exact type, so the verifier has to throw a plain Exception
            // and not a subclass.
            Exception error = Assert.Throws<Exception>(() =>
                CommandLineAssistant.TextBoxUserInputVerifier.Verify(new CommandLineAssistant.TextBoxArgs("img.png", "JPEG Image", "jpg", "no image")));
            Assert.Equal("The file specified is not a .jpg file", error.Message);
        }
    
        /// <summary>
        /// The AWB initial tuning's configuration data: generated from the module's tuning into
        /// the version 1.0 template and parsed again.
        /// </summary>
        [Fact]
        public void AwbConfigurationDataIsGeneratedAndParsedAgain()
        {
            ErrorList errors = new ErrorList();
            Parameter awb = ParameterFile.LoadXML(null, TestData.Path(Path.Combine("AWB", "XML", "awb.xml")), null, errors, null)[0];
            // A GUID in the name keeps test runs from sharing or overwriting one another's file.
            string file = Path.Combine(Path.GetTempPath(), "AwbConfig_" + Guid.NewGuid().ToString("N") + ".xml");
            // The embedded template is copied to disk because the generator factory takes a file
            // path and writes into that file.
            using (Stream template = typeof(ConfigDataGeneratorFactory).Assembly.GetManifestResourceStream(Constants.DefaultConfigurationFilePath))
            using (Stream target = File.Create(file))
                template.CopyTo(target);
            try
            {
                IAWBInitialTuningV2ConfigDataGenerator generator = ConfigDataGeneratorFactory.GetInstance(file);
                generator.GenerateDistanceData(awb);
                // The base lux index of 312 is read back through the parser further down.
                generator.UpdateBaseLuxIndex(312f);

                XmlDocument document = new XmlDocument();
                // The file is reloaded from disk, so the parser sees what the generator saved and
                // not the generator's objects in memory.
                document.Load(file);
                IAWBInitialTuningV2Config parsed = ConfigDataParserFactory.GetInstance(document, awb);

                Assert.Equal(312f, parsed.GetBaseLuxIndex());
                Assert.Equal("1.275", document.SelectSingleNode("//distConfigData").FirstChild.InnerText);    // 0.95 * 1.5 - 0.3 * 0.5
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The measured chart patches written into the configuration data (dot decimals, as its
        /// schema's xs:float asks) and parsed again on a machine whose culture writes decimal
        /// commas.
        /// </summary>
        [Fact]
        public void AwbConfigurationSourceDataIsParsedAgainUnderACommaDecimalCulture()
        {
            ErrorList errors = new ErrorList();
            Parameter awb = ParameterFile.LoadXML(null, TestData.Path(Path.Combine("AWB", "XML", "awb.xml")), null, errors, null)[0];
            string file = Path.Combine(Path.GetTempPath(), "AwbConfig_" + Guid.NewGuid().ToString("N") + ".xml");
            using (Stream template = typeof(ConfigDataGeneratorFactory).Assembly.GetManifestResourceStream(Constants.DefaultConfigurationFilePath))
            using (Stream target = File.Create(file))
                template.CopyTo(target);
            // The thread's culture is saved here and restored in finally; otherwise the comma
            // culture would carry over into other tests run on this thread.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE, culture-dependent formatting or parsing turns 0.75 into 0,75, so a
            // wrong conversion shows up in the asserts.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // One ImageData for each SG chart.
                ImageData[] charts = new ImageData[Constants.SGCharts.Length];
                for (int i = 0; i < charts.Length; i++)
                {
                    charts[i] = new ImageData();
                    // Each valid marker gets the same patch, rg 0.75 and bg 0.5 with channels 600,
                    // 800, 400, so any illuminant and patch can be checked against the same
                    // numbers.
                    foreach (int marker in Constants.ValidMarkerIndices)
                    {
                        charts[i].AverageRGBG.Add(new ChromatixExtension.Modules.InitialTuningV2.Point(0.75f, 0.5f));
                        charts[i].ChannelData.Add(new ChannelData(600, 800, 400));
                    }
                }
                ConfigDataGeneratorFactory.GetInstance(file).GenerateSourceData(charts);

                XmlDocument document = new XmlDocument();
                document.Load(file);
                SourceData source = (SourceData)ConfigDataParserFactory.GetInstance(document, awb).GetSourceData();

                // The text in the file keeps a dot even though the thread culture writes commas.
                Assert.Equal("0.75", document.SelectSingleNode("//sourceData//rg").InnerText);
                // Illuminant 6, patch 0 reads back the exact floats 0.75 and 0.5, which both have
                // an exact binary form, so Assert.Equal can compare them without a tolerance.
                Assert.Equal(0.75f, source.Illuminant[6].Patch[0].Point.RG);
                Assert.Equal(0.5f, source.Illuminant[6].Patch[0].Point.BG);
            }
            finally
            {
                // The culture is restored before the file is deleted, so a failed delete cannot
                // leave the comma culture in place.
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
            }
        }
    }
}
