/*
 * Declares what a metadata reader offers its callers: checking or parsing a stream with an option
 * to ignore the version, two sets of version numbers, validity and error flags, the raw buffer,
 * export to binary, text and log files, lookup of parsed objects by path or index, display entries
 * and named user values, plus enumeration and cloning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace RalnoZa
{
    public interface IMetadata : ICloneable, System.Collections.IEnumerable
    {
        bool Validate(Stream stream, bool ignoreVersion = false);
        bool Parse(Stream stream, bool ignoreVersion = false);

        MetadataFormat Format { get; }

        string BlockTag { get; }

        byte Major { get; }
        byte Minor { get; }
        UInt16 Patch { get; }

        UInt16 SWMajor { get; }
        UInt16 SWMinor { get; }
        UInt32 SWPatch { get; }

        bool Valid { get; }

        bool Error { get; }

        byte[] Buffer { get; }

        bool ExportBinary(string fileName);

        bool ExportText(string fileName);

        bool ExportLog(string fileName);

        MetadataObject[] Sections { get; }

        int Count { get; }

        MetadataObject this[string path] { get; }

        MetadataObject this[int index] { get; }

        MetadataObject Find(string path);

        MetadataDisplay[] Displays { get; }

        void SetUserValue(string name, object value);

        object GetUserValue(string name);
    }
}
