/*
 * Holds a parsed tagged metadata block as a tree of sections and offers path lookup, display
 * selection and text or binary export. Candidate header formats are registered with Add. Parse
 * keeps the first one whose header parses, requires its version to be 1.0 or 1.1 with patch 0, and
 * then appends further stream blocks until the declared size is reached. It adds a root section
 * for the tag and version fields, then walks the remaining records. Type definitions go into a
 * table that GetType expands, and other records become sections through
 * SpectraMetadataObject.ParseTag. Valid, Error and Log report the outcome.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;

namespace RalnoZa
{
  [Serializable()]
  public class SpectraMetadata: CloneBase<SpectraMetadata>, IMetadata
  {
    [NonSerialized]
    private SpectraMetadataLog m_log;            //!< Log for metadata parsing

    private List<SpectraMetadataObject> m_sections;   //!< List of the metadata sections
    /// <summary>
    /// Starts with the block tag and header bytes returned by SpectraFormat.Parse, followed by
    /// continuation blocks with their repeated tag stripped. MetadataSize is compared against its
    /// full length.
    /// </summary>
    private byte[] m_buffer;                 //!< Entire buffer of metadata, excluding headers
    /// <summary>
    /// Starts at the end of the header and is moved forward by ParseType and ParseTag as records
    /// are consumed.
    /// </summary>
    private int m_pos;                       //!< Position in the metadata buffer
    private bool m_valid;                    //!< Indicates whether metadata was successfully loaded and parsed
    /// <summary>
    /// Set by duplicate type definitions, duplicate field definitions and sections whose ID
    /// repeats. Unlike m_valid, it does not stop parsing.
    /// </summary>
    private bool m_error;                    //!< Additional errors indicated by signal protocol (invalid data)
    /// <summary>
    /// Format that matched in Parse. It is null before that, which is why the version getters fall
    /// back to 0 or an empty string.
    /// </summary>
    private SpectraFormat m_header;
    private List<SpectraFormat> m_headers;
    /// <summary>
    /// Filled by ParseType with one row per field, keyed by TagID and FieldID; GetType reads the
    /// rows back.
    /// </summary>
    MetadataDataSet m_dataSet;

    public SpectraMetadata()
    {
      m_buffer = null;
      m_pos = 0;
      m_sections = new List<SpectraMetadataObject>();
      m_error = false;

      m_headers = new List<SpectraFormat>();

      m_dataSet = new MetadataDataSet();
    }

    static public string NodeName
    {
      get
      {
        return "MetadataTagIDConfig";
      }
    }

    /// <summary>
    /// Formats are tried in the order added, so an earlier one that matches wins.
    /// </summary>
    public void Add(string headerFile)
    {
      m_headers.Add(new SpectraFormat(headerFile));
    }

    public MetadataFormat Format
    {
      get
      {
        return MetadataFormat.Spectra;
      }
    }

    public SpectraFormat Header
    {
      get
      {
        return m_header;
      }
    }

    public string BlockTag
    {
      get
      {
        if (m_header == null)
          return "";
        return m_header.BlockTag;
      }
    }

    public byte Major
    {
      get
      {
        if (m_header == null)
          return 0;
        return m_header.Major;
      }
    }

    public byte Minor
    {
      get
      {
        if (m_header == null)
          return 0;
        return m_header.Minor;
      }
    }

    public UInt16 Patch
    {
      get
      {
        if (m_header == null)
          return 0;
        return m_header.Patch;
      }
    }

    public UInt16 SWMajor
    {
      get
      {
        if (m_header == null)
          return 0;
        return m_header.SWMajor;
      }
    }

    public UInt16 SWMinor
    {
      get
      {
        if (m_header == null)
          return 0;
        return m_header.SWMinor;
      }
    }

    public UInt32 SWPatch
    {
      get
      {
        if (m_header == null)
          return 0;
        return m_header.SWPatch;
      }
    }

    public string SWFeature
    {
      get
      {
        if (m_header == null)
          return "";
        return m_header.SWFeature;
      }
    }

    public bool Valid
    {
      get
      {
        return m_valid;
      }
    }

    public bool Error
    {
      get
      {
        return m_error;
      }
    }

    public byte[] Buffer
    {
      get
      {
        return m_buffer;
      }
    }

    public MetadataObject[] Sections
    {
      get
      {
        // Returns a copy of the list, so callers cannot add or remove sections through it.
        return m_sections.ToArray();
      }
    }

    public MetadataObject this[int index]
    {
      get
      {
        return m_sections[index];
      }
    }

    /// <summary>
    /// Unlike Find, which returns null, this throws KeyNotFoundException for an unknown path.
    /// </summary>
    public MetadataObject this[string path]
    {
      get
      {
        MetadataObject mdo = Find(path);
        if (mdo == null)
          throw new KeyNotFoundException("Path: \"" + path + "\" not found in Metadata");
        return mdo;
      }
    }

    public int Count
    {
      get
      {
        return m_sections.Count;
      }
    }

    /// <summary>
    /// Resolves a dotted path whose first part may carry up to two bracket indices. For
    /// "Foo[2][3].Bar", idxes is Foo, 2, 3: the first top-level section named Foo is found, then
    /// its child "[2]", then that child's "[3]", and "Bar" is resolved below the result. Indices
    /// past the second are ignored. The result is null at the first step that is not found.
    /// </summary>
    public MetadataObject Find(string path)
    {
      MetadataObject mdo = null;
      string[] sections = path.Split(new char[] { '.' });

      if (sections.Length > 0)
      {
        string[] idxes = sections[0].Split(new char[] { '[', ']' },
                                           StringSplitOptions.RemoveEmptyEntries);
        string search = (idxes.Length > 1) ? idxes[0] : sections[0];

        if (mdo == null)
          mdo = m_sections.Find(x => x.Name == search);
        else
          mdo = mdo.Find(search);

        if ((mdo != null) && (idxes.Length > 1))
        {
          // Runs at most once, for the first index; the second index is applied separately below.
          for (int i = 1; i < Math.Min(idxes.Length, 2); i++)
          {
            string idx = "[" + idxes[i] + "]";

            mdo = mdo.Find(idx);
          }
          if ((mdo != null) && (idxes.Length > 2))
          {
            string idx = "[" + idxes[2] + "]";

            mdo = mdo.Find(idx);
          }
        }

        if ((mdo != null) && (sections.Length > 1))
          mdo = mdo.Find(MetadataObject.SubJoin(".", sections, 1));
      }

      return mdo;
    }

    /// <summary>
    /// Reads a type record at pos: UInt16 tag ID, UInt16 count and a UInt32 used as the number of
    /// field records. Each field record is a byte field ID, a UInt16 type and a UInt16 dim1. For a
    /// fixed-length-string field a second triple follows, and its field ID, type and last value (as
    /// dim2) replace the first. pos moves past the record only when count is 1.
    /// </summary>
    private void ParseType(byte[] buffer, ref int pos)
    {
      UInt16 tagID = 0;
      UInt16 count = 0;
      UInt32 totalTypeSize = 0;
      int p = pos;

      p = Payload.FromBuffer<UInt16>(ref tagID, buffer, p, false);
      p = Payload.FromBuffer<UInt16>(ref count, buffer, p, false);
      p = Payload.FromBuffer<UInt32>(ref totalTypeSize, buffer, p, false);

      System.Data.DataRow[] rows = m_dataSet.SpectraTypeTable.Select("TagID=" + tagID);

      // A repeated type ID is only logged. Its fields are still read so p keeps moving through the
      // record, and each clashing field is rejected below.
      if ((rows != null) && (rows.Length > 0))
      {
        m_log.Add(pos, tagID, count, totalTypeSize, 0, -1, "Error: Duplicate type definition");
        m_error = true;
      }
      else
      {
        m_log.Add(pos, tagID, count, totalTypeSize, 0, -1);
      }

      if (count == 1)
      {
        UInt32 memSize = totalTypeSize;

        for (int i = 0; i < memSize; i++)
        {
          Byte fieldID = 0;
          UInt16 type = 0;
          UInt16 dim1 = 0;
          UInt16 dim2 = 0;
          // Start of this field record, used as the offset in the log.
          int pt = p;

          p = Payload.FromBuffer<Byte>(ref fieldID, buffer, p, false);
          p = Payload.FromBuffer<UInt16>(ref type, buffer, p, false);
          p = Payload.FromBuffer<UInt16>(ref dim1, buffer, p, false);

          if (type == (UInt16)SpectraMetadataObject.SpectraType.FixedLengthString)
          {
            p = Payload.FromBuffer<Byte>(ref fieldID, buffer, p, false);
            p = Payload.FromBuffer<UInt16>(ref type, buffer, p, false);
            p = Payload.FromBuffer<UInt16>(ref dim2, buffer, p, false);
          }

          MetadataDataSet.SpectraTypeTableRow dr = m_dataSet.SpectraTypeTable.NewSpectraTypeTableRow();

          dr.ItemArray = new object[] { tagID, fieldID, type, dim1, dim2 };

          rows = m_dataSet.SpectraTypeTable.Select("TagID=" + tagID + " AND FieldID=" + fieldID);
          if ((rows != null) && (rows.Length > 0))
          {
            m_log.Add(pt, fieldID, type, dim1, dim2, tagID, "Error: Duplicate field definition");
            m_error = true;
          }
          else
          {
            m_dataSet.SpectraTypeTable.AddSpectraTypeTableRow(dr);

            m_log.Add(pt, fieldID, type, dim1, dim2, tagID, null);
          }
        }

        pos = p;
      }
    }

    /// <summary>
    /// All the description lookups below return null until Parse has chosen a header.
    /// </summary>
    public TagDescription GetTagDescription(UInt16 tagID)
    {
      TagDescription tag = null;

      if (m_header != null)
        tag = m_header.TagDefinitions.Find(tagID);

      return tag;
    }

    public TagDescription GetTypeDescription(UInt16 typeID)
    {
      TagDescription type = null;

      if ((m_header != null) && (m_header.TagDefinitions.Types.Contains(typeID)))
        type = m_header.TagDefinitions.Types[typeID];

      return type;
    }

    public TagDescription GetFieldDescription(UInt16 typeID, Byte fieldID)
    {
      TagDescription field = null;

      if ((m_header != null) && (m_header.TagDefinitions.Types.Contains(typeID)))
      {
        TagDescription type = m_header.TagDefinitions.Types[typeID];
        if (type != null)
          field = type.Find(fieldID);
      }

      return field;
    }

    /// <summary>
    /// Gives the same result as GetFieldDescription, reached through GetTypeDescription.
    /// </summary>
    public TagDescription GetTypeDescription(UInt16 typeID, Byte fieldID)
    {
      TagDescription field = null;

      TagDescription type = GetTypeDescription(typeID);
      if (type != null)
        field = type.Find(fieldID);

      return field;
    }

    /// <summary>
    /// Builds a structure object for a defined type from its table rows in FieldID order. Fields
    /// of a defined type (above TagStart) are expanded recursively. Any exception yields null or a
    /// partial object.
    /// </summary>
    public SpectraMetadataObject GetType(UInt16 typeID, TagDescription tagDescription)
    {
      SpectraMetadataObject mdo = null;
      try
      {
        System.Data.DataRow[] drs = m_dataSet.SpectraTypeTable.Select("TagID = " + (int)typeID, "FieldID ASC");

        if (drs.Length > 0)
        {
          TagDescription typeDescription = GetTypeDescription(typeID);
          TagDescription description = new TagDescription(tagDescription, typeDescription);

          mdo = new SpectraMetadataObject(this, typeID, description, typeID,
                                          MetadataObject.ObjectType.Structure);

          foreach (MetadataDataSet.SpectraTypeTableRow dr in drs)
          {
            SpectraMetadataObject mdoField = null;

            // For a string field Dim1 is its character size, not an array length, so strings are
            // never expanded into elements below.
            bool stringType = dr.Type == 2;
            UInt32 strSize = SpectraMetadataObject.GetSize((SpectraMetadataObject.SpectraType)dr.Type);
            if (stringType)
              strSize = dr.Dim1;

            TagDescription fieldDescription = GetFieldDescription(typeID, dr.FieldID);

            // A field whose type equals the enclosing type is skipped, so a direct self-reference
            // does not recurse.
            if (dr.Type != typeID)
            {
              if (dr.Type > (int)SpectraMetadataObject.SpectraType.TagStart)
              {
                mdoField = GetType(dr.Type,        // recursive call
                                   fieldDescription);
                // Replaces the ID of the recursively built object with this field's ID.
                mdoField.ID = dr.FieldID;
              }
              else
              {
                mdoField = new SpectraMetadataObject(this, (UInt16)dr.FieldID, fieldDescription, dr.Type,
                                                     SpectraMetadataObject.GetType((SpectraMetadataObject.SpectraType)dr.Type),
                                                     null, false, strSize);
              }
            }

            if (mdoField != null)
            {
              // Example: Dim1 3 and Dim2 2 give children [0] to [2], each an array holding [0] and
              // [1], which is six template clones in all. Dim1 1 and Dim2 4 give one [0] holding
              // four elements. The field itself becomes an empty array container of Size 0.
              if ((dr.Dim1 > 1) || (dr.Dim2 > 1))
              {
                if (stringType == false)
                {
                  // Convert Dim1 into array objects

                  SpectraMetadataObject mdoTmpl = (SpectraMetadataObject)mdoField.Clone();
                  mdoField.Clear();
                  mdoField.IsArray = true;  // otherwise 0 dimension array will be just that
                  mdoField.Size = 0;

                  for (int i = 0; i < dr.Dim1; i++)
                  {
                    SpectraMetadataObject mdoX = (SpectraMetadataObject)mdoTmpl.Clone();

                    mdoX.Name = "[" + i.ToString() + "]";
                    mdoX.IsArray = (dr.Dim2 > 1);
                    mdoField.Add(mdoX);

                    if (dr.Dim2 > 1)
                    {
                      mdoX.Clear();

                      for (int j = 0; j < dr.Dim2; j++)
                      {
                        SpectraMetadataObject mdoY = (SpectraMetadataObject)mdoTmpl.Clone();

                        mdoY.Name = "[" + j.ToString() + "]";
                        mdoY.IsArray = false;
                        mdoX.Add(mdoY);
                      }
                    }
                  }
                }
              }

              mdo.Add(mdoField);
            }
          }
        }
      }
      catch
      {
      }

      return mdo;
    }

    /// <summary>
    /// Each read builds fresh clones of the registered Spectra displays, binds them to this object
    /// and keeps only those that EvaluateCondition accepts.
    /// </summary>
    public MetadataDisplay[] Displays
    {
      get
      {
        List<MetadataDisplay> displays = new List<MetadataDisplay>();

        MetadataDisplay[] mds = MetadataManager.Instance.GetDisplays(MetadataDisplayObject.MetadataTypes.Spectra);

        if (mds.Length > 0)
        {
          foreach (MetadataDisplay md in mds)
          {
            MetadataDisplay mdi = (MetadataDisplay)md.Clone(md.Parent);
            mdi.Metadata = this;

            if (EvaluateCondition(mdi))
              displays.Add(mdi);
          }
        }

        return displays.ToArray();
      }
    }

    /// <summary>
    /// True if any registered format finds its tag. Unlike Parse, this makes no version check.
    /// </summary>
    public bool Validate(Stream stream, bool ignoreVersion = false)
    {
      bool valid = false;

      foreach (SpectraFormat sf in m_headers)
      {
        if (sf.Validate(stream))
        {
          valid = true;
          break;
        }
      }

      return valid;
    }

    public bool Parse(Stream stream, bool ignoreVersion = false)
    {
      m_valid = false;

      // Each SpectraFormat.Parse rewinds through Validate, so a failed candidate leaves the stream
      // usable for the next one. Only the first format that parses is checked for version; a wrong
      // version ends the search with m_valid false.
      foreach (SpectraFormat sf in m_headers)
      {
        if (sf.Parse(stream, out m_buffer, out m_pos))
        {
          m_header = sf;
          // Accepts versions 1.0.0 and 1.1.0 only.
          m_valid = (sf.Major == 1) && (sf.Minor <= 1) && (sf.Patch == 0);
          break;
        }
      }

      if (m_valid)
      {
        byte[] blockBuffer;

        // Example: MetadataSize 100 and a 60-byte first block. A next block of 50 bytes starting
        // with a 4-byte tag adds 46, giving 106 and ending the loop. At least one more block is
        // requested even when the first is already long enough, and blocks without the tag are
        // appended whole.
        do
        {
          blockBuffer = EXIFUtils.GetNextBlock(stream);
          if (blockBuffer != null)
          {
            int tagSize = 0;
            if (m_header.CheckTag(blockBuffer))
              tagSize = m_header.BlockTagSize;
            int oldLen = m_buffer.Length;
            Array.Resize(ref m_buffer, m_buffer.Length + blockBuffer.Length - tagSize);
            Array.Copy(blockBuffer, tagSize, m_buffer, oldLen, blockBuffer.Length - tagSize);
          }
        } while ((blockBuffer != null) && (m_buffer.Length < m_header.MetadataSize));

        m_log = new SpectraMetadataLog(m_header, this);
        // The log is created only on this path, so Log is null and ExportLog writes nothing when
        // no header matched or the version is not supported.
        m_valid = m_buffer.Length >= m_header.MetadataSize;
        if (m_buffer.Length < m_header.MetadataSize)
          m_log.Add(0, 0, 0, 0, 0, -1, "Metadata buffer too small:  Metadata Size: " + m_header.MetadataSize +
                    "; Buffer Size: " + m_buffer.Length);
      }

      if (m_valid)
      {
        // Skips the tag and the UInt32 size, so the version children read their bytes from Major
        // onward in tag.Buffer.
        int pos = m_header.BlockTagSize + 4;

        SpectraMetadataObject tag = new SpectraMetadataObject(this, 0,
                                                              new TagDescription(0, m_header.BlockTag),
                                                              0,
                                                              MetadataObject.ObjectType.Structure);

        // The root section's bytes are the header only, since m_pos is the offset just after it.
        tag.Buffer = m_buffer.Take(m_pos).ToArray();

        SpectraMetadataObject version = new SpectraMetadataObject(this, "Version", "Metadata and Software Version", SpectraMetadataObject.SpectraType.Structure, null,
                                                                  tag.Buffer, ref pos);

        version.Add(new SpectraMetadataObject(this, "Major", "Major metadata version", SpectraMetadataObject.SpectraType.UInt8, m_header.Major,
                                              tag.Buffer, ref pos));
        version.Add(new SpectraMetadataObject(this, "Minor", "Minor metadata version", SpectraMetadataObject.SpectraType.UInt8, m_header.Minor,
                                              tag.Buffer, ref pos));
        version.Add(new SpectraMetadataObject(this, "Patch", "Patch metadata version", SpectraMetadataObject.SpectraType.UInt16, m_header.Patch,
                                              tag.Buffer, ref pos));

        version.Add(new SpectraMetadataObject(this, "SW Major", "Major metadata software version", SpectraMetadataObject.SpectraType.UInt16, m_header.SWMajor,
                                              tag.Buffer, ref pos));
        version.Add(new SpectraMetadataObject(this, "SW Minor", "Minor metadata software version", SpectraMetadataObject.SpectraType.UInt16, m_header.SWMinor,
                                              tag.Buffer, ref pos));
        version.Add(new SpectraMetadataObject(this, "SW Patch", "Patch metadata software version", SpectraMetadataObject.SpectraType.UInt32, m_header.SWPatch,
                                              tag.Buffer, ref pos));
        version.Add(new SpectraMetadataObject(this, "SW Feature", "Software Feature", SpectraMetadataObject.SpectraType.Char, m_header.SWFeature,
                                              tag.Buffer, ref pos, SpectraFormat.FEATURE_LEN));

        tag.Add(version);
        tag.Size = m_pos;

        m_sections.Add(tag);

        try
        {
          while ((m_valid) && (m_pos < m_header.MetadataSize))
          {
            // A record needs at least 5 bytes. For example, MetadataSize 100 with m_pos 97 leaves
            // 3 bytes, which are logged as extra data; the parse then fails and m_pos jumps to the
            // end.
            if (m_pos + 5 <= m_header.MetadataSize)
            {
              int p = m_pos;
              UInt16 tagID = 0;
              UInt16 tagType = 0;

              // Both values are only peeked into p, and m_pos stays at the record start for
              // ParseType or ParseTag. A second value of 1 marks a type definition, where
              // ParseType reads that value as its count.
              p = Payload.FromBuffer<UInt16>(ref tagID, m_buffer, p, false);
              p = Payload.FromBuffer<UInt16>(ref tagType, m_buffer, p, false);

              if (tagType == 1)
              {
                // With count 1, ParseType always advances m_pos, so continue never repeats the
                // same record.
                ParseType(m_buffer, ref m_pos);
                continue;
              }

              bool error = false;
              tag = SpectraMetadataObject.ParseTag(this, m_buffer, ref m_pos, out error, m_sections);

              // An error from ParseTag ends the loop, but a returned section is still kept.
              m_valid = !error;

              if (tag != null)
              {
                // A repeated ID sets Error, but the section is added anyway.
                if (m_sections.Exists(x => x.ID == tag.ID))
                  m_error = true;
                m_sections.Add(tag);
              }
            }
            else
            {
              m_valid = false;
              m_log.Add(m_pos, 0, 0, 0, 0, -1, (m_header.MetadataSize - m_pos) +
                        " bytes extra data found at end of metdata buffer");
              m_pos = (int)m_header.MetadataSize;
            }
          }
        }
        catch
        {
          // Any exception while walking records marks the metadata invalid; the sections read so
          // far remain.
          m_valid = false;
        }
      }

      return m_valid;
    }

    /// <summary>
    /// Writes the raw m_buffer, tag and header included. Returns false when nothing was parsed or
    /// the file cannot be created; the latter is also reported through Message.Show.
    /// </summary>
    public bool ExportBinary(string file)
    {
      bool status = false;

      if (Buffer != null)
      {
        FileStream raw = null;
        try
        {
          raw = new FileStream(file, FileMode.Create);
        }
        catch (Exception ex)
        {
          Message.Show("Unable to open file " + file + ": " + ex.Message);
        }

        if (raw != null)
        {
          // The private overload closes its BinaryWriter, which closes raw as well.
          ExportBinary(raw);
          status = true;
          raw.Close();
        }
      }

      return status;
    }

    /// <summary>
    /// Same file handling as ExportBinary, but writes the section tree as text.
    /// </summary>
    public bool ExportText(string file)
    {
      bool status = false;

      if (Buffer != null)
      {
        FileStream stream = null;
        try
        {
          stream = new FileStream(file, FileMode.Create);
        }
        catch (Exception ex)
        {
          Message.Show("Unable to open file " + file + ": " + ex.Message);
        }

        if (stream != null)
        {
          ExportText(stream);
          status = true;
          stream.Close();
        }
      }

      return status;
    }
    
    /// <summary>
    /// Writes the log to a file; false when no log was made (see Parse).
    /// </summary>
    public bool ExportLog(string fileName)
    {
      return m_log != null && m_log.Save(fileName);
    }

    private void ExportBinary(FileStream stream)
    {
      BinaryWriter bw = new BinaryWriter(stream);
      bw.Write(Buffer);

      bw.Close();
    }

    /// <summary>
    /// Indents two spaces per level. A first-dimension array element prints as "name = text" when
    /// simple, or else as its name followed by its children. Arrays and structures print a
    /// bracketed path header, structures add a Size line, and their children go one level deeper.
    /// Anything else prints "name = text".
    /// </summary>
    private void WriteMetadataObject(StreamWriter file, SpectraMetadataObject mo, int level)
    {
      string pad = "";

      for (int j = 0; j < level; j++)
        pad += "  ";

      if ((mo.IsArrayElement == true) && (mo.IsDimension2 == false))
      {
        if (mo.IsSimpleType)
          file.WriteLine(pad + mo.Name + " = " + mo.Text);
        else
        {
          file.WriteLine(pad + mo.Name);

          foreach (SpectraMetadataObject x in mo)
            WriteMetadataObject(file, x, level + 1);
        }
      }
      else if ((mo.IsArray == true) || (mo.IsStructure == true))
      {
        file.WriteLine(pad + "[" + mo.Path + "]");

        if (mo.IsStructure)
          file.WriteLine(pad + "  " + mo.Path + " Size = " + mo.Size);

        foreach (SpectraMetadataObject x in mo)
          WriteMetadataObject(file, x, level + 1);
      }
      else
        file.WriteLine(pad + mo.Name + " = " + mo.Text);
    }
    private void ExportText(FileStream stream)
    {
      StreamWriter file = new StreamWriter(stream);

      // Sections without a Buffer are skipped, and each written section is followed by a blank
      // line.
      foreach (SpectraMetadataObject mo in m_sections)
      {
        if (mo.Buffer != null)
        {
          WriteMetadataObject(file, mo, 0);

          file.WriteLine();
        }
      }

      file.Close();
    }

    public object GetUserValue(string name)
    {
      return null;
    }

    public void SetUserValue(string name, object value)
    {
    }

    public SpectraMetadataLog Log
    {
      get
      {
        return m_log;

      }
    }

    /// <summary>
    /// Enumerates the sections through the int indexer, reading the live list rather than a copy.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      return new Enumerator(this);
    }

    /// <summary>
    /// Determine whether the condition in the display node is true
    /// </summary>
    private bool EvaluateCondition(MetadataDisplay display)
    {
      // A display that names a section that is not present is dropped before its Condition is
      // consulted.
      if ((display.SectionStr != null) && (display.Section == null))
        return false;

      return display.Condition;
    }

    /// <summary>
    /// Position starts at -1 so the first MoveNext lands on index 0. Reading Current before that,
    /// or after the end, makes the List indexer throw ArgumentOutOfRangeException.
    /// </summary>
    public class Enumerator : IEnumerator
    {
      private SpectraMetadata m_enumerable;

      private int m_position;

      public Enumerator(SpectraMetadata enumerable)
      {
        m_enumerable = enumerable;
        Reset();
      }

      public object Current
      {
        get
        {
          return m_enumerable[m_position];
        }
      }

      public bool MoveNext()
      {
        m_position++;
        return (m_position < m_enumerable.Count);
      }

      public void Reset()
      {
        m_position = -1;
      }
    }
  }
}
