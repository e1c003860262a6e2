using System;
using System.IO;
using System.Text;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class MetadataTests : IDisposable
    {
        readonly string m_config = Path.Combine(Path.GetTempPath(), "MetadataTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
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
    }
}
