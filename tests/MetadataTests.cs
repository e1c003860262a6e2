using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ChromatixFramework.AWBSimulation;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class MetadataTests : IDisposable
    {
        readonly string m_config = Path.Combine(Path.GetTempPath(), "MetadataTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(m_config))
                Directory.Delete(m_config, true);
        }

        /// <summary>
        /// A Spectra metadata block: the tag, its size and version header, then one record per
        /// (id, type, value) with 32-bit values.
        /// </summary>
        static byte[] SpectraBlock(string tag, params uint[] records)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(Encoding.ASCII.GetBytes(tag + "\0"));
            writer.Write(0u);                                   // size, set below
            writer.Write((byte)1); writer.Write((byte)0); writer.Write((ushort)0);            // metadata 1.0.0
            writer.Write((ushort)2); writer.Write((ushort)5); writer.Write(7u);              // software 2.5.7
            writer.Write(Encoding.ASCII.GetBytes("AB"));
            for (int i = 0; i < records.Length; i += 3)
            {
                writer.Write((ushort)records[i]); writer.Write((ushort)records[i + 1]); writer.Write(1u);
                writer.Write(records[i + 2]);
            }
            byte[] block = stream.ToArray();
            BitConverter.GetBytes((uint)block.Length).CopyTo(block, tag.Length + 1);
            return block;
        }

        /// <summary>
        /// A "SPECTRA" block with the shipped definitions' types AWB Point (0x41: two floats) and AWB
        /// Decision (0x4D: a point and a float CCT), the section AWB CurFrameDecision (0x000A) of
        /// three decisions and then AWB LuxIndex (0x0003, a float).
        /// </summary>
        static byte[] AwbDecisionBlock()
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(SpectraBlock("SPECTRA"));
            const ushort Float = 0x10;
            foreach (ushort[] type in new[] { new ushort[] { 0x41, Float, Float }, new ushort[] { 0x4D, 0x41, Float } })
            {
                writer.Write(type[0]); writer.Write((ushort)1); writer.Write((uint)(type.Length - 1));
                for (int field = 1; field < type.Length; field++)
                {
                    writer.Write((byte)(field - 1)); writer.Write(type[field]); writer.Write((ushort)1);
                }
            }
            writer.Write((ushort)0x000A); writer.Write((ushort)0x4D); writer.Write(3u);
            foreach (float value in new[] { 0.60f, 0.72f, 4500f, 0.58f, 0.71f, 4800f, 0.55f, 0.70f, 4900f })
                writer.Write(value);
            writer.Write((ushort)0x0003); writer.Write(Float); writer.Write(1u); writer.Write(321.5f);
            byte[] block = stream.ToArray();
            BitConverter.GetBytes((uint)block.Length).CopyTo(block, 8);
            return block;
        }

        static void LoadShippedDefinitions()
        {
            MetadataManager.Instance.Load(new[] { Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(MetadataTests).Assembly.Location),
                                                  "..", "..", "..", "..", "ChromatixHost", "bin", "Debug", "net48", "3AConfig")) });
        }

        [Fact]
        public void LoadedConfigurationNamesTheTagsOfAParsedBlock()
        {
            Directory.CreateDirectory(m_config);
            File.WriteAllText(Path.Combine(m_config, "Tags.xml"),
                "<MetadataTagIDConfig Tag=\"TESTMETA\" TagSize=\"9\">" +
                "  <TagID ID=\"0x0010\" Name=\"ExposureIndex\" Description=\"exposure index\"/>" +
                "  <TagID ID=\"0x0011\" Name=\"FlashMode\"><Enumeration Value=\"0\" Name=\"Off\"/><Enumeration Value=\"1\" Name=\"On\"/></TagID>" +
                "</MetadataTagIDConfig>");

            MetadataManager.Instance.Load(new[] { m_config });
            const uint UInt32Type = 6;
            IMetadata metadata = MetadataManager.Instance.Parse(SpectraBlock("TESTMETA", 0x10, UInt32Type, 345, 0x11, UInt32Type, 1));

            Assert.NotNull(metadata);
            Assert.Equal(345, metadata.Find("ExposureIndex").IntValue);
            Assert.Equal("On", metadata.Find("FlashMode").Text);
        }

        /// <summary>
        /// A block of metadata version 2.0.0 has a known tag but a version the parser does not read:
        /// it is kept unparsed, and asking for its diagnostic log writes none.
        /// </summary>
        [Fact]
        public void UnsupportedVersionBlockExportsNoLog()
        {
            Directory.CreateDirectory(m_config);
            File.WriteAllText(Path.Combine(m_config, "Tags.xml"), "<MetadataTagIDConfig Tag=\"TESTMETA\" TagSize=\"9\"/>");
            MetadataManager.Instance.Load(new[] { m_config });
            byte[] block = SpectraBlock("TESTMETA");
            block[13] = 2;                                      // major version

            IMetadata metadata = MetadataManager.Instance.Parse(block);

            Assert.False(metadata.ExportLog(Path.Combine(m_config, "log.csv")));
        }

        /// <summary>
        /// An unused tag (ID 0) of two-dimensional array type (element type, then both dimensions)
        /// is skipped whole, so the tag after it is read: its element is found by both indexes.
        /// </summary>
        [Fact]
        public void TagAfterAnUnusedTwoDimensionalTagIsRead()
        {
            Directory.CreateDirectory(m_config);
            File.WriteAllText(Path.Combine(m_config, "Tags.xml"),
                "<MetadataTagIDConfig Tag=\"GRIDMETA\" TagSize=\"9\"><TagID ID=\"0x0010\" Name=\"GridGains\"/></MetadataTagIDConfig>");
            MetadataManager.Instance.Load(new[] { m_config });
            const ushort Array2D = 0x12, UInt8Type = 4, UInt32Type = 6;
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(SpectraBlock("GRIDMETA"));
            writer.Write((ushort)0x0000); writer.Write(Array2D); writer.Write(0u);
            writer.Write(UInt8Type); writer.Write((ushort)2); writer.Write((ushort)3);
            writer.Write(new byte[] { 1, 2, 3, 4, 5, 6 });
            writer.Write((ushort)0x0010); writer.Write(Array2D); writer.Write(0u);
            writer.Write(UInt32Type); writer.Write((ushort)2); writer.Write((ushort)3);
            for (uint value = 100; value < 106; value++)
                writer.Write(value);
            byte[] block = stream.ToArray();
            BitConverter.GetBytes((uint)block.Length).CopyTo(block, 9);

            IMetadata metadata = MetadataManager.Instance.Parse(block);

            Assert.Equal(105, metadata.Find("GridGains[1][2]").IntValue);
        }

        /// <summary>
        /// A display variable's formula is read from left to right, each operator taking the one
        /// operand after it: Lux*2-3-4 with Lux 10 gives 13.
        /// </summary>
        [Fact]
        public void DisplayVariableFormulaChainsOperatorsFromLeftToRight()
        {
            IMetadata metadata = MetadataManager.Instance.Parse(Encoding.UTF8.GetBytes(
                "<XMLMetadata Format=\"XML\"><Section Name=\"Lux\" Value=\"10\"/></XMLMetadata>"));
            MetadataVariable variable = new MetadataVariable(null, "(Lux*2-3-4)");
            variable.Metadata = metadata;

            Assert.Equal(13, variable.GetValue(0, 0));
        }

        /// <summary>
        /// The AWB decision a camera records, named by the definitions the host ships in 3AConfig,
        /// read the way the JPEG simulation takes its source white balance.
        /// </summary>
        [Fact]
        public void ShippedDefinitionsNameTheAwbDecisionSection()
        {
            LoadShippedDefinitions();

            IMetadata metadata = MetadataManager.Instance.Parse(AwbDecisionBlock());

            MetadataObject decision = Array.Find(metadata.Sections, x => x.Name == "AWB CurFrameDecision");
            Assert.Equal(3, decision.Count);
            Assert.Equal(0.55f, float.Parse(decision[2]["Point"]["R/G Ratio"].Value.ToString()));
            Assert.Equal(4800f, float.Parse(decision[1]["CCT"].Value.ToString()));
        }

        /// <summary>
        /// A JPEG whose metadata block continues over three application segments, each after the
        /// first starting with the block tag again: the image loader yields the whole block.
        /// </summary>
        [Fact]
        public void JpegMetadataOverSeveralSegmentsIsReadWhole()
        {
            LoadShippedDefinitions();
            MemoryStream jpeg = new MemoryStream();
            using (Bitmap bitmap = new Bitmap(8, 8))
                bitmap.Save(jpeg, ImageFormat.Jpeg);
            byte[] block = AwbDecisionBlock();
            MemoryStream file = new MemoryStream();
            file.Write(jpeg.ToArray(), 0, 2);
            for (int start = 0; start < block.Length; start += 40)
            {
                byte[] payload = (start > 0 ? Encoding.ASCII.GetBytes("SPECTRA\0") : new byte[0]).Concat(block.Skip(start).Take(40)).ToArray();
                file.Write(new byte[] { 0xFF, 0xE7, (byte)((payload.Length + 2) >> 8), (byte)(payload.Length + 2) }, 0, 4);
                file.Write(payload, 0, payload.Length);
            }
            file.Write(jpeg.ToArray(), 2, (int)jpeg.Length - 2);
            Directory.CreateDirectory(m_config);
            string path = Path.Combine(m_config, "three segments.jpg");
            File.WriteAllBytes(path, file.ToArray());

            IMetadata metadata = ChromatixImage.Load(path, null, ImageDataFormat.RawImage, true).GetFirstChromatixImageData().Metadata;

            Assert.Equal(321.5f, Array.Find(metadata.Sections, x => x.Name == "AWB LuxIndex").FloatValue);
        }

        /// <summary>
        /// The AWB simulation's debug data, an XML metadata document, as the info dump reads it;
        /// the root's Format names the AWB statistics formats.
        /// </summary>
        [Fact]
        public void AwbDebugDataXmlIsReadByTheInfoDump()
        {
            string decision = "<Item><Field Name=\"Point\"><Field Name=\"R/G Ratio\" Value=\"0.55\"/><Field Name=\"B/G Ratio\" Value=\"0.7\"/></Field>" +
                              "<Field Name=\"CCT\" Value=\"4900\"/></Item>";
            string document = "<XMLMetadata Format=\"{0}\"><Section Name=\"AWB LuxIndex\" Value=\"321.5\"/>" +
                              "<Section Name=\"AWB CurFrameDecision\">" + decision + decision + decision + "</Section>" +
                              "<Section Name=\"AWB TriangleGainAdjust\"><Field Name=\"Adjusted Gain\"><Field Name=\"Red\" Value=\"1.818\"/>" +
                              "<Field Name=\"Green\" Value=\"1\"/><Field Name=\"Blue\" Value=\"1.429\"/></Field><Field Name=\"Triangle Index\" Value=\"4\"/></Section></XMLMetadata>";
            AWBInfoDumpHelper dump = new AWBInfoDumpHelper { AWBDebugData = Encoding.UTF8.GetBytes(string.Format(document, "XML")) };

            string text = dump.GetAWBInfoDisplayText();

            Assert.Contains("Lux Index:                    " + 321.5f, text);
            Assert.Contains("After Gain Adjust:            " + 0.55f.ToString().PadRight(10) + 0.7f.ToString().PadRight(10) + 4900f, text);
            Assert.Contains("Adjust Gain:                  " + 1.818f.ToString().PadRight(10) + 1f.ToString().PadRight(10) + 1.429f, text);
            Assert.Contains("Triangle Index:               4", text);
            Assert.Equal(MetadataFormat.AWBBayerGridStats, MetadataManager.Instance.Parse(Encoding.UTF8.GetBytes(string.Format(document, "AWBBayerGridStats"))).Format);
        }

        /// <summary>Keeps what is posted to it, so a background expand stays busy.</summary>
        class HeldContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { }
        }

        /// <summary>
        /// The metadata tree's expand-all asked for a second row while the first still expands in
        /// the background opens that row too.
        /// </summary>
        [Fact]
        public void SecondExpandAllWhileTheFirstRunsOpensItsRow()
        {
            Type context = typeof(MetadataTreeViewRow).Assembly.GetType("RalnoZa.MetadataTreeViewDataContext");
            object tree = Activator.CreateInstance(context);
            MetadataTreeViewRow first = new MetadataTreeViewRow("First", null), second = new MetadataTreeViewRow("Second", null);
            second.Children.Add(new MetadataTreeViewRow("Field", second));
            SynchronizationContext saved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new HeldContext());
            try
            {
                context.GetMethod("ExpandTree").Invoke(tree, new object[] { first, true });
                context.GetMethod("ExpandTree").Invoke(tree, new object[] { second, true });
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(saved);
            }

            Assert.True(second.IsExpanded && second.Children[0].IsVisible);
        }
    }
}
