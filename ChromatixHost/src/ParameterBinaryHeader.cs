using System;
using System.IO;

namespace RalnoZa
{
    /// <summary>
    /// The header of a parameter binary file, laid out as ParameterBinaryFileFormat reads it:
    /// version (major 2, minor 2, patch 4 bytes, packed), tool and, from TagVersion on, tag
    /// (TypeLen characters each), then, from the mode-tree version on, the mode count, and the
    /// entry count (fields in the table alignment). The file is valid when its version is
    /// supported and it is long enough for the mode and symbol tables the counts announce.
    /// </summary>
    public class ParameterBinaryHeader
    {
        static readonly VersionStruct ModeTreeVersion = new VersionStruct(ParameterFileSymbolTable.MODE_TREE_MAJOR,
            ParameterFileSymbolTable.MODE_TREE_MINOR, ParameterFileSymbolTable.MODE_TREE_PATCH);

        public ParameterBinaryHeader(string file)
        {
            try
            {
                byte[] buffer = File.ReadAllBytes(file);
                int pos = 0;
                ushort major = Payload.FromBuffer<ushort>(buffer, ref pos, 0, 1);
                ushort minor = Payload.FromBuffer<ushort>(buffer, ref pos, 0, 1);
                uint patch = Payload.FromBuffer<uint>(buffer, ref pos, 0, 1);
                VersionStruct version = new VersionStruct(major, minor, patch);

                ParameterFileSymbolTable table = new ParameterFileSymbolTable(version, null, null);
                if (table.IsSupported)
                {
                    Payload.FromBuffer(buffer, ref pos, "", (int)table.TypeLen, table.Alignment);
                    if (version >= ParameterFileSymbolTable.TagVersion)
                        Payload.FromBuffer(buffer, ref pos, "", (int)table.TypeLen, table.Alignment);

                    uint modeCount = 0;
                    if (version >= ModeTreeVersion)
                        modeCount = Payload.FromBuffer<uint>(buffer, ref pos, 0, table.Alignment);
                    uint entryCount = Payload.FromBuffer<uint>(buffer, ref pos, 0, table.Alignment);

                    long tableEnd = pos + (long)modeCount * table.ModeTableEntrySize + (long)entryCount * table.SymbolTableEntrySize;
                    IsValid = (pos <= buffer.Length) && (tableEnd <= buffer.Length);
                }
            }
            catch (Exception)
            {
                IsValid = false;
            }
        }

        public bool IsValid { get; private set; }
    }
}
