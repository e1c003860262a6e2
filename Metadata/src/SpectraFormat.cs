/*
 * Locates and reads the fixed header of a tagged metadata block, either inside a stream of
 * marker-delimited segments or in a stream that holds the block alone. The constructor loads tag
 * definitions from a file under the 3AConfig folder next to the running assembly. Those
 * definitions supply the block tag text and its byte size. Validate only looks for the tag and
 * leaves a non-null stream at position 0. Parse runs Validate, reads again, decodes the size and
 * version fields after the tag and keeps a copy of the first HeaderSize bytes. The version
 * properties stay zero until Parse succeeds.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;

namespace RalnoZa
{
  [Serializable()]
  public class SpectraFormat: CloneBase<SpectraFormat>
  {
    /// <summary>
    /// Parse, HeaderSize and the version section built in SpectraMetadata all read this many bytes
    /// for the feature string.
    /// </summary>
    public const int FEATURE_LEN = 2;

    private TagDefinitions m_tagDefinitions;
    private string m_blockTag;
    private int m_blockTagSize;
    /// <summary>
    /// Copy of the first HeaderSize bytes of the matched block. It is null until Parse succeeds,
    /// and Length then reports 0.
    /// </summary>
    private byte[] m_buffer;
    private UInt32 m_metadataSize;
    private Byte m_major, m_minor;
    private UInt16 m_patch;
    private UInt16 m_swMajor, m_swMinor;
    private UInt32 m_swPatch;
    private string m_swFeature;
    private int m_pos;

    public SpectraFormat(string idResource)
    {
      string basePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

      m_tagDefinitions = new TagDefinitions(Path.Combine(basePath, @"3AConfig", idResource));
      m_blockTag = m_tagDefinitions.Name;
      m_blockTagSize = m_tagDefinitions.TagSize;

      m_buffer = null;
      m_metadataSize = 0;
      m_major = m_minor = 0;
      m_patch = 0;
      m_swMajor = m_swMinor = 0;
      m_swPatch = 0;
      m_swFeature = "";
      m_pos = 0;
    }

    /// <summary>
    /// True when the buffer starts with the ASCII bytes of the block tag. SpectraMetadata uses it
    /// to spot continuation blocks that repeat the tag.
    /// </summary>
    public bool CheckTag(byte[] buffer)
    {
      byte[] header = ASCIIEncoding.ASCII.GetBytes(BlockTag);

      return EXIFUtils.ArrayCompare(buffer, 0, header) == true;
    }

    public bool Validate(Stream stream)
    {
      bool valid = false;

      if (stream != null)
      {
        // A first byte of 0xFF and a second byte whose high nibble is E or D selects segment
        // scanning. For example, 0xFF 0xE1 passes, while 0xFF 0xC0 gives 0xC0 after the mask and
        // goes to the whole-stream branch.
        byte START_MARKER_1 = 0xff;
        byte APP0_MARKER_1 = (byte)(0xf0);
        byte MARKER_1E = (byte)(0xE0);
        byte MARKER_1D = (byte)(0xD0);

        byte[] buffer;
        stream.Position = 0;

        buffer = new byte[2];
        stream.Read(buffer, 0, 2);
        stream.Position = 0;

        if ((buffer[0] == START_MARKER_1) &&
             ((buffer[1] & APP0_MARKER_1) == MARKER_1E || (buffer[1] & APP0_MARKER_1) == MARKER_1D))
        {

          byte[] header = ASCIIEncoding.ASCII.GetBytes(BlockTag);

          // Walks segments until one is long enough to hold the header and starts with the tag. A
          // null block means the stream ran out, and validation below then fails.
          do
          {
            buffer = EXIFUtils.GetNextBlock(stream);
            if (buffer == null)
              break;
          } while ((buffer.Length < HeaderSize) || (EXIFUtils.ArrayCompare(buffer, 0, header) == false));
        }
        else
        {
          // The whole stream is read as the block. The array is at least HeaderSize long, so in
          // this branch only the tag comparison decides.
          buffer = new byte[Math.Max(stream.Length, HeaderSize)];
          stream.Read(buffer, 0, (int)stream.Length);
        }

        stream.Position = 0;

        valid = (buffer != null) && (buffer.Length >= HeaderSize) && (EXIFUtils.ArrayCompare(buffer, 0, BlockTag));
      }

      return valid;
    }

    public bool Parse(Stream stream, out byte[] buffer, out int pos)
    {
      // Validate rewinds the stream, so the reads below start again from byte 0.
      bool valid = Validate(stream);

      buffer = null;
      if (valid == true)
      {
        byte START_MARKER_1 = 0xff;
        byte APP0_MARKER_1 = (byte)(0xf0);
        byte MARKER_1E = (byte)(0xE0);
        byte MARKER_1D = (byte)(0xD0);

        buffer = new byte[2];
        stream.Read(buffer, 0, 2);
        stream.Position = 0;

        if ((buffer[0] == START_MARKER_1) &&
             ((buffer[1] & APP0_MARKER_1) == MARKER_1E || (buffer[1] & APP0_MARKER_1) == MARKER_1D))
        {

          byte[] header = ASCIIEncoding.ASCII.GetBytes(BlockTag);

          // Same scan as Validate. It leaves the stream just past the matched block, where
          // SpectraMetadata.Parse goes on reading continuation blocks.
          do
          {
            buffer = EXIFUtils.GetNextBlock(stream);
            if (buffer == null)
              break;
          } while ((buffer.Length < HeaderSize) || (EXIFUtils.ArrayCompare(buffer, 0, header) == false));
        }
        else
        {
          buffer = new byte[stream.Length];
          stream.Read(buffer, 0, (int)stream.Length);

          // Only the local reference is cleared; the caller's stream object is not affected.
          stream = null;
        }

        // Each call returns the offset after the field it read, so the fields must be read in this
        // exact order starting at the end of the tag.
        m_pos = Payload.FromBuffer<UInt32>(ref m_metadataSize, buffer, BlockTagSize);
        m_pos = Payload.FromBuffer<Byte>(ref m_major, buffer, m_pos);             
        m_pos = Payload.FromBuffer<Byte>(ref m_minor, buffer, m_pos);
        m_pos = Payload.FromBuffer<UInt16>(ref m_patch, buffer, m_pos);
        m_pos = Payload.FromBuffer<UInt16>(ref m_swMajor, buffer, m_pos);
        m_pos = Payload.FromBuffer<UInt16>(ref m_swMinor, buffer, m_pos);
        m_pos = Payload.FromBuffer<UInt32>(ref m_swPatch, buffer, m_pos);
        m_pos = Payload.FromBuffer(ref m_swFeature, buffer, m_pos, FEATURE_LEN);

        // Keeps only the header bytes; the caller receives the full block through buffer.
        m_buffer = new byte[HeaderSize];
        Payload.FromBuffer(m_buffer, buffer, 0);
      }

      pos = m_pos;

      return valid;
    }

    public TagDefinitions TagDefinitions
    {
      get
      {
        return m_tagDefinitions;
      }
    }

    public string BlockTag
    {
      get
      {
        return m_blockTag;
      }
    }

    public int BlockTagSize
    {
      get
      {
        return m_blockTagSize;
      }
    }

    /// <summary>
    /// Byte count of the tag plus the fixed version fields. SW major, minor and patch are counted
    /// as 2, 2 and 4 bytes, as Parse reads them. With a 4-byte tag this gives
    /// 4+4+1+1+2+2+2+4+2 = 22.
    /// </summary>
    public int HeaderSize
    {
      get
      {
        return m_blockTagSize + 
               sizeof(UInt32) +   // Metadata size
               sizeof(Byte) +     // Metadata major
               sizeof(Byte) +     // Metadata minor
               sizeof(UInt16) +   // Metadata Patch
               sizeof(UInt16) +   // Metadata SW Major
               sizeof(UInt16) +   // Metadata SW Minor
               sizeof(UInt32) +   // Metadata SW Patch
               FEATURE_LEN;      // Metadata SW Feature
      }
    }

    public UInt32 MetadataSize
    {
      get
      {
        return m_metadataSize;
      }
    }

    public byte Major
    {
      get
      {
        return m_major;
      }
    }

    public byte Minor
    {
      get
      {
        return m_minor;
      }
    }

    public UInt16 Patch
    {
      get
      {
        return m_patch;
      }
    }

    public UInt16 SWMajor
    {
      get
      {
        return m_swMajor;
      }
    }

    public UInt16 SWMinor
    {
      get
      {
        return m_swMinor;
      }
    }

    public UInt32 SWPatch
    {
      get
      {
        return m_swPatch;
      }
    }

    public string SWFeature
    {
      get
      {
        return m_swFeature;
      }
    }

    public byte[] Buffer
    {
      get
      {
        return m_buffer;
      }
    }

    public int Length
    {
      get
      {
        if (m_buffer == null)
          return 0;

        return m_buffer.Length;
      }
    }
  }
}
